using UnityEngine;
using System.Collections;

/// <summary>
/// Loads additiveLevelName[0] to [18] additively, strictly one after another. Both arrays need at
/// least 19 entries once the chain reaches the end.
/// </summary>
public class loadAdditionlLevel : MonoBehaviour {
	
	/* Level loader
	 Names of all the levels
	 Size should be same as levelsToLoad
	*/
	public string[] additiveLevelName;
	//if user wants to load level then this should be true
	public bool[] levelsToLoad;
	// reference to the async operations
	private AsyncOperation async; 
	/// <summary>
	/// Becomes true only after the load for index 18 completes, and is never reset.
	/// </summary>
	public bool allLevelsAreLoaded;
	
	/// <summary>
	/// Holds the instance whose Awake ran last.
	/// </summary>
	public static loadAdditionlLevel _scriptAccess;
	void Awake(){
		
		_scriptAccess = this;
	}
	
	// Use this for initialization
	IEnumerator Start () {
		/* works with coroutines - we can call the function at desired 
		 * point in the game and then check when it's done, which doesn't block game execution
		 NOTE : this makes loading bit slower, but helps avoid any jerks in the game play.
		*/
		
		async = Application.LoadLevelAdditiveAsync(additiveLevelName[0]);
		// Resumes once scene 0 is loaded. Update drives the rest of the chain, and async stays
		// null until this runs, so no branch fires before that.
		yield return async;
		Debug.Log("Loading complete");
	}
	
	// Update is called once per frame
	void Update () {
		//level loading for level 1 start
		if (async != null && levelsToLoad[0] == true){
			// levelsToLoad[i] being true means the current load is scene i. Only the lowest true
			// flag is acted on, and when its load completes, scene i+1 starts. levelsToLoad[0]
			// must start true for every scene to load in order. Example: with only levelsToLoad[3]
			// set, scene 4 follows scene 0, and scenes 1 to 3 are never loaded.
			if(async.progress == 1){
				// The next load starts only after progress reaches 1, so a single additive load
				// runs at a time.
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[1]);
				levelsToLoad[0] = false;
				levelsToLoad[1] = true;
			}
		}else if (async != null && levelsToLoad[1] == true){//level loading for level 1 end
			//level loading for level 2 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[2]);
				levelsToLoad[1] = false;
				levelsToLoad[2] = true;
			}
		}else if (async != null && levelsToLoad[2] == true){//level loading for level 2 end
			//level loading for level 3 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[3]);
				levelsToLoad[2] = false;
				levelsToLoad[3] = true;
			}
		}else if (async != null && levelsToLoad[3] == true){//level loading for level 3 end
			//level loading for level 4 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[4]);
				levelsToLoad[3] = false;
				levelsToLoad[4] = true;
			}
		}else if (async != null && levelsToLoad[4] == true){//level loading for level 4 end
			//level loading for level 5 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[5]);
				levelsToLoad[4] = false;
				levelsToLoad[5] = true;
			}
		}else if (async != null && levelsToLoad[5] == true){//level loading for level 5 end
			//level loading for level 6 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[6]);
				levelsToLoad[5] = false;
				levelsToLoad[6] = true;
			}
		}else if (async != null && levelsToLoad[6] == true){//level loading for level 6 end
			//level loading for level 7 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[7]);
				levelsToLoad[6] = false;
				levelsToLoad[7] = true;
			}
		}else if (async != null && levelsToLoad[7] == true){//level loading for level 7 end
			//level loading for level 8 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[8]);
				levelsToLoad[7] = false;
				levelsToLoad[8] = true;
			}
		}else if (async != null && levelsToLoad[8] == true){//level loading for level 8 end
			//level loading for level 9 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[9]);
				levelsToLoad[8] = false;
				levelsToLoad[9] = true;
			}
		}else if (async != null && levelsToLoad[9] == true){//level loading for level 9 end
			//level loading for level 10 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[10]);
				levelsToLoad[9] = false;
				levelsToLoad[10] = true;
			}
		}else if (async != null && levelsToLoad[10] == true){//level loading for level 10 end
			//level loading for level 11 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[11]);
				levelsToLoad[10] = false;
				levelsToLoad[11] = true;
			}
		}else if (async != null && levelsToLoad[11] == true){//level loading for level 11 end
			//level loading for level 12 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[12]);
				levelsToLoad[11] = false;
				levelsToLoad[12] = true;
			}
		}else if (async != null && levelsToLoad[12] == true){//level loading for level 12 end
			//level loading for level 13 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[13]);
				levelsToLoad[12] = false;
				levelsToLoad[13] = true;
			}
		}else if (async != null && levelsToLoad[13] == true){//level loading for level 13 end
			//level loading for level 14 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[14]);
				levelsToLoad[13] = false;
				levelsToLoad[14] = true;
			}
		}else if (async != null && levelsToLoad[14] == true){//level loading for level 14 end
			//level loading for level 15 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[15]);
				levelsToLoad[14] = false;
				levelsToLoad[15] = true;
			}
		}else if (async != null && levelsToLoad[15] == true){//level loading for level 15 end
			//level loading for level 16 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[16]);
				levelsToLoad[15] = false;
				levelsToLoad[16] = true;
			}
		}else if (async != null && levelsToLoad[16] == true){//level loading for level 16 end
			//level loading for level 17 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[17]);
				levelsToLoad[16] = false;
				levelsToLoad[17] = true;
			}
		}else if (async != null && levelsToLoad[17] == true){//level loading for level 17 end
			//level loading for level 18 start
			if(async.progress == 1){
				async = Application.LoadLevelAdditiveAsync(additiveLevelName[18]);
				levelsToLoad[17] = false;
				levelsToLoad[18] = true;
			}
		}else if (async != null && levelsToLoad[18] == true){//level loading for level 18 end
			// This is the last scene, so no further load starts; only the completion flag is set.
			if(async.progress == 1){
				levelsToLoad[18] = false;
				allLevelsAreLoaded = true;
			}
		}
		// Runs every frame so that Story objects from each newly loaded scene end up under WORLD.
		// If WORLD is absent, Find returns null, the exception is swallowed, and parenting is
		// tried again next frame. With no Story objects, WORLD is not looked up at all.
		try{
		GameObject[] storyObjects = GameObject.FindGameObjectsWithTag("Story");
		foreach(GameObject story in storyObjects){
			story.GetComponent<Transform>().parent = GameObject.Find("WORLD").GetComponent<Transform>();
		}
		}catch(System.Exception){}
	}
}

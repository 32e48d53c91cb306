/*
 * Tracks which game is picked, through static flags and the static `_scriptAccess` reference, and
 * shows or hides every object tagged "locks" depending on `globals.FULL_VERSION_PACK_ENABLED`. It
 * also plays selection sounds on one shared AudioSource. It pauses and resumes play by toggling
 * `Time.timeScale` and remembering each AudioSource that was playing. `initiatePurchase` hands the
 * item id to `inappInitializeAndVerify` and starts a coroutine that checks the unlock flag once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AccessAllGames : MonoBehaviour {
	public static bool singAsongSelected;
	public static bool quizSelected;
	public static bool dressupSelected;
	public static bool colouringSelected;
	public static bool puzzleSelected;
	
	public static int selectedPuzzle;
	public static int selectedImageNo = 0;
	public static bool gameSelectedFromActivityHome;

	private RaycastHit hit;
	private Ray ray;

	private static AccessAllGames instance;

	private ActivitySelection scriptActivitySelection;
	
	public GameObject ActivitySelectionGObj; 
	public AudioClip clipGameSelection;
	public AudioSource aSourceGameSelection;

	public bool playPause;
	private List<AudioSource> pausedSources = new List<AudioSource>();

	public GameObject inAppPopUpGO;

	public int unlockedColouringImage1;
	public int unlockedColouringImage2=1;

	public int unlockedPuzzleImage1;
	public int unlockedPuzzleImage2=1;

	void Awake()
	{
		// The last instance to run Awake is the one other scripts reach through `_scriptAccess`.
		_scriptAccess = this;
		scriptActivitySelection = ActivitySelectionGObj.GetComponent<ActivitySelection>();
		// The objects are gathered once here, so anything tagged "locks" that is inactive at Awake
		// is never shown or hidden.
		locks = GameObject.FindGameObjectsWithTag("locks");
	}


	void Start () {
		// This relies on Awake having already fetched `scriptActivitySelection`, and on
		// `gameSelectionEffects` having at least one entry.
		scriptActivitySelection.gameSelectionEffects[0].SetActive(true);
	}

	public static AccessAllGames _scriptAccess;

	public GameObject[] locks;
	protected virtual void OnEnable()
	{
		// Locks are refreshed only on enable, so an unlock takes effect the next time this object
		// is enabled.
		if(! globals.FULL_VERSION_PACK_ENABLED)
		{
			foreach(GameObject go in locks)
			{
				go.SetActive(true);
			}
		}
		else
		{
			foreach(GameObject go in locks)
			{
				go.SetActive(false);
			}
		}
	}

	public void playAudio(AudioClip _clip)
	{
		aSourceGameSelection.Stop();
		aSourceGameSelection.clip = _clip;
		aSourceGameSelection.Play();
	}
	 bool checkForInappPurchase()
	{

		if(!globals.FULL_VERSION_PACK_ENABLED)
		{

			// In the Story scene, play is toggled (normally into pause) before the pop-up opens.
			if(Application.loadedLevelName == "Story")
				playPauseGameplay();

			inAppPopUpGO.SetActive(true);
			return true;
		}


		return false;

	}
	
	public void initiatePurchase(string itemId)
	{
		FindObjectOfType<inappInitializeAndVerify>().triggerPurchase(itemId);
		// The coroutine reads the unlock flag in the same frame that the purchase is triggered.
		StartCoroutine(checkForPurchaseCallBack(itemId));
	}

	IEnumerator checkForPurchaseCallBack(string itemId)
	{
		bool check = false;
		// Only "FULL_VERSION_PACK" is recognised; any other id leaves `check` false, so nothing
		// happens.
		switch(itemId)
		{
		case "FULL_VERSION_PACK":
			if(globals.FULL_VERSION_PACK_ENABLED)
				check = true;
			break;
		}

		if(check)
		{
			playPauseGameplay();
			inAppPopUpGO.SetActive(true);
			yield break;
		}
		else
			yield return null;
	}
	[ContextMenu("play/pause")]
	public void playPauseGameplay()
	{
		// `playPause` makes this a toggle: the first call pauses and the next call resumes.
		if(!playPause)
		{
			Time.timeScale = 0;		//Pause the game

			var audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

			foreach (var audioSource in audioSources)
			{
				if (audioSource.isPlaying)
				{
					audioSource.Pause();
					// Only sources that are playing at pause time are recorded, so only those are
					// restarted on resume.
					pausedSources.Add(audioSource);
				}
			}

			playPause = true;
		}
		else if(playPause)
		{
			Time.timeScale = 1;
			
			foreach (var pausedSource in pausedSources)
			{
				pausedSource.Play();
			}
			
			// The list is emptied so the next pause starts with a fresh list.
			pausedSources.Clear();
			
		playPause = false;
		}
	}
}

/*
 * Plays an intro GAF animation in stages. NextStage moves the particle marker and resumes the
 * clip, and Update pauses the clip at the stage's stop frame and shows the particles. Tapping the
 * marker calls NextStage again.
 */
using UnityEngine;
using System.Collections;
using GAF.Core;

public class IntroController : MonoBehaviour 
{
	[System.Serializable]
	public class VideoBookStage
	{
		public Vector2 buttonPosition;
		public uint frameToStop;
	}

	public GAFMovieClip _clip;
	public VideoBookStage[] VideoStage;
	public VideoBookStage currentVideoStage = null;
	
	public static IntroController _main;
	
	public ParticleSystem partButton1;
	private int currentStage = 1;


	void Start () 
	{
		_main = this;
		currentStage = 1;
		NextStage();
	}


	public void NextStage()
	{
		HideParticles();
		currentVideoStage = null;
		// Indexing starts at 1, so VideoStage needs entries up to index 22. After stage 22 the
		// counter becomes 23, the Home scene is queued and the counter resets to 1.
		currentVideoStage = VideoStage[currentStage];
		RelocateButton();
		currentStage++;

		if(currentStage > 22)
		{
			GoToMainMenu();
			currentStage = 1;
		}
		
		_clip.play();
	}

	void Update()
	{
		if(currentVideoStage != null && _clip.isPlaying())
		{	
			if(_clip.currentFrameNumber >= currentVideoStage.frameToStop)
			{
				ShowParticles();
				_clip.pause();
			}
		}
	}


	void HideParticles()
	{
		partButton1.Stop();
	}


	void ShowParticles()
	{
		partButton1.Play();
	}


	void RelocateButton()
	{
		partButton1.gameObject.transform.position = new Vector3(currentVideoStage.buttonPosition.x, currentVideoStage.buttonPosition.y, -2);
	}


	public void GoToMainMenu()
	{
		StartCoroutine(LoadScenesAfterPlayingSelectionAudio("Home"));
	}

	private IEnumerator LoadScenesAfterPlayingSelectionAudio(string sceneToLoad)
	{
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel(sceneToLoad);
	}
}

/*
 * Plays a bird song from a story scene with everything else held still. Playing pauses every
 * playing AudioSource, stops the story animation, plays the chosen clip and shows a freeze overlay
 * after 0.2 s; stopping resumes those sources and the animation and hides the overlay after 0.2 s.
 * songSelected keeps a second play or stop from running twice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class SongController : MonoBehaviour
{

	public AudioSource playSongASource;
	public AudioClip[] audioClipOfBird;

	public bool songSelected;
	public GameObject screenFreezeGObj;
	public static SongController _main;

	List<AudioSource> pausedSources = new List<AudioSource>();
	
	// Use this for initialization
	void Awake ()
	{
		_main=this;
	}
	
	public void playSongFromStory(int _clipCount)
	{
		if(songSelected == false)
		{
			AudioSource[] _allPlayingSource = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

			foreach(AudioSource srcPlaying in _allPlayingSource)
			{
				if(srcPlaying.isPlaying)
				{
					srcPlaying.Pause();
					pausedSources.Add(srcPlaying);
				}
			}

			StoryController._main._anim.speed = 0;
			// An index outside the clip array still freezes the story, but no song plays.
			if(_clipCount < audioClipOfBird.Length)
			{
				// Keeps the song playing while the app is out of focus; stopSongFromStory turns
				// this off again.
				Application.runInBackground = true;
				playSongASource.Stop();
				playSongASource.clip = audioClipOfBird[_clipCount];
				playSongASource.Play();
			}
			songSelected = true;
			StartCoroutine(setDelayForFreezeScreen());
		}
	}

	IEnumerator setDelayForFreezeScreen()
	{
		yield return new WaitForSeconds(0.2f);
		screenFreezeGObj.SetActive(true);
	}

	public void stopSongFromStory()
	{
		if(songSelected == true)
		{
            foreach (AudioSource srcPlaying in pausedSources)
			{
				srcPlaying.Play() ;
			}

            pausedSources.Clear();

			StoryController._main._anim.speed = 1;
			Application.runInBackground = false;
			playSongASource.Stop();
			songSelected = false;
			StartCoroutine(setDelayForResumeStory());
		}
	}

	IEnumerator setDelayForResumeStory()
	{
		yield return new WaitForSeconds(0.2f);
		screenFreezeGObj.SetActive(false);
	}

}

/*
 * Stops and then plays the movie clip on each enable, and stops it on disable.
 */
using UnityEngine;
using GAF.Core;
using GAF.Asset;
using GAF;

public class GAFanimCtrl :  MonoBehaviour
{
	
	public GAFMovieClip _clip ;
	
	void OnEnable()
	{
		_clip.stop();
		_clip.play();                             
	}

	
	void  OnDisable()
	{
		_clip.stop();
	}
}

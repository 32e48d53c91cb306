/*
 * Plays this cow's sound and animation while a touch is over it, at most once per half second.
 * canPlay blocks repeats until ReactivateCanPlay, invoked by name 0.5 s later, sets it back.
 */
using UnityEngine;

public class CowButton : MonoBehaviour {
	public AudioSource _audio;
	public Animator _animator;
	public string clipNameValue;
	public bool canPlay;

	// Use this for initialization
	void Start () 
	{
		canPlay = true;
		_animator = gameObject.GetComponent<Animator>();
		_audio = gameObject.GetComponent<AudioSource>();
	}

	void ReactivateCanPlay()
	{
		canPlay = true;
	}

	void OnMouseOver()
	{
		if( canPlay &&
		    Input.touchCount > 0 && 
		    !SingSongController._main.saveResumeAndExit &&
		    !SingSongController._main.helpOpened)
		{
			canPlay = false;
			_animator.Play("Cow");
			_audio.volume = 0.4f;
			_audio.Play();
			
			Invoke("ReactivateCanPlay", 0.5f);
		}
	}
}

/*
 * Plays a particle effect and sound when the object is clicked, but only when no chapter, pause,
 * glossary or moral panel is active. With interactivityAtLeftEnd set, revealed panel text also
 * blocks it. Two gates limit repeats: CanPlay reopens one second after a click via Invoke, and
 * canPlayParticle reopens after delay seconds, when setDelay also hides the particle object. The
 * optional indicator is hidden on enable and on a click, and shown again on disable when
 * enableDisableParticle is set.
 */
using UnityEngine;
using System.Collections;

public class ParticleIntractivity : MonoBehaviour {

	public GameObject _particleGObj;
	bool CanPlay;

	public bool canPlayParticle = true;
	public bool effectAtMousePosition;
	public bool enableParticle;
	public AudioSource _aSource;
	public AudioClip _clip;
	public float delay;

	public GameObject interactivityIndicatorGObj;
	public ParticleSystem interactivityIndicatorParticle;

	public Color interactvityColor = Color.white;
	public float partcleStartSize = 0.2f;
	public float particleShapeRadius = 1f;

	public bool enableDisableParticle = true;

	public bool interactivityAtLeftEnd;

	// Use this for initialization
	void Start () {
		if(_aSource==null){
			// Falls back to the AudioSource on the scene object named "AudioEffects".
			_aSource = GameObject.Find("AudioEffects").GetComponent<AudioSource>();
		}
		CanPlay = true;
		canPlayParticle = true;

		if(interactivityIndicatorParticle != null)
		{
			interactivityIndicatorParticle.startColor = interactvityColor;
			interactivityIndicatorParticle.startSize = partcleStartSize;
			// The radius is applied as a uniform scale on the indicator object.
			interactivityIndicatorGObj.GetComponent<Transform>().localScale = new Vector3(particleShapeRadius,particleShapeRadius,particleShapeRadius);
		}
	}

	void ResetCanPlay()
	{
		CanPlay = true;
	}

	void OnDisable()
	{
		// Hides the particle object so a re-enabled component starts without a leftover effect.
		_particleGObj.SetActive(false);
		if(interactivityIndicatorGObj != null && enableDisableParticle)
		{
			interactivityIndicatorGObj.SetActive(true);
		}
	}

	void OnEnable()
	{
		_particleGObj.SetActive(false);
		CanPlay = true;
		canPlayParticle = true;
		if(interactivityIndicatorGObj != null)
		{
			interactivityIndicatorGObj.SetActive(false);
		}
	}

	void OnMouseDown()
	{
		if(interactivityAtLeftEnd)
		{
			if(!StoryController.showChapter && !StoryController._main.playPause && !StoryController._main.glossaryOpened && !StoryController._main.moralOpened && !StoryController._main.panelTextRevealed)
			{
				if(CanPlay && _particleGObj != null){
					if(effectAtMousePosition){
						// The z passed is the camera-to-object distance, so the effect appears
						// under the cursor at the object's depth.
						Instantiate(_particleGObj, Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.position.z - Camera.main.transform.position.z)), transform.rotation);
					}
					else if(enableParticle){
						// Reuses the existing particle object instead of cloning it; setDelay
						// deactivates it again.
						_particleGObj.SetActive(true);
					}
					else{
						Instantiate(_particleGObj, transform.position, transform.rotation);
					}
					CanPlay = false;
					Invoke("ResetCanPlay",1);
					// Sound and setDelay run only after the previous delay has elapsed; with delay
					// 3, a second click at 1.5 s spawns the effect silently.
					if(canPlayParticle){
						playAudioClip(_clip);
						StartCoroutine(setDelay(delay));
						canPlayParticle = false;
					}
				}
				// Hidden after any click that passes the story check, even during the cooldown.
				if(interactivityIndicatorGObj != null)
				{
					interactivityIndicatorGObj.SetActive(false);
				}
			}
		}
		else{
			if(!StoryController.showChapter && !StoryController._main.playPause && !StoryController._main.glossaryOpened && !StoryController._main.moralOpened)
			{
				if(CanPlay && _particleGObj != null){
					if(effectAtMousePosition){
						Instantiate(_particleGObj, Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.position.z - Camera.main.transform.position.z)), transform.rotation);
					}
					else if(enableParticle){
						_particleGObj.SetActive(true);
					}
					else{
						Instantiate(_particleGObj, transform.position, transform.rotation);
					}
					CanPlay = false;
					Invoke("ResetCanPlay",1);
					if(canPlayParticle){
						playAudioClip(_clip);
						StartCoroutine(setDelay(delay));
						canPlayParticle = false;
					}
				}
				if(interactivityIndicatorGObj != null)
				{
					interactivityIndicatorGObj.SetActive(false);
				}
			}
		}
	}

	void playAudioClip(AudioClip _clip){
		if(_clip!=null){
			_aSource.Stop();
			_aSource.clip=_clip;
			_aSource.Play();
		}
	}

	IEnumerator setDelay(float delayBy){
		yield return new WaitForSeconds(delayBy);
		_particleGObj.SetActive(false);
		canPlayParticle = true;
	}
}

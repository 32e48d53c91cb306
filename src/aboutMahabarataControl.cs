/*
 * Runs a page-by-page animated presentation in which each page is an Animator state named "page"
 * plus its number. Start loads the first page's ambient clip, and Update plays the page's voice
 * clip once the animator reaches idle. Arrow keys, vertical swipes and pageSelection change pages;
 * each change stops the voice and sets canCheckAudio again, so the next page's voice plays once.
 */
using UnityEngine;
using Lean;

public class aboutMahabarataControl : MonoBehaviour {

	int idleHash = Animator.StringToHash("idle");

	public AudioSource audioAmbient,audioVoice;

	public int currentScene;

	private Animator _animator;

	public bool canCheckAudio;

	public int totalAnimClips;

	public TouchGesture.GestureSettings GestureSetting;
	TouchGesture touch;
	public AudioSource aSourceClick;
	public AudioClip _clickClip;

	int mainSelectionSceneAnimNo = 6;

	void Start (){

		_animator = gameObject.GetComponent<Animator>();

		canCheckAudio = true;

		currentScene = 1;

		CheckForAudioAmbient ();

		_animator.Play ("page"+currentScene);

	}

	void CheckForAudioAmbient(){
		AudioClip ambClip = Resources.Load<AudioClip> ("HistoryMB/Ambient/"+currentScene);
		if(ambClip != null){
			audioAmbient.clip = ambClip;
			audioAmbient.Play ();
		}
	}

	void CheckForAudioVoice(){
		// On the selection page nothing loads and canCheckAudio stays true, so this check repeats
		// on every idle frame until the page changes.
		if (currentScene!=mainSelectionSceneAnimNo) {
			AudioClip voiceClip = Resources.Load<AudioClip> ("HistoryMB/Voice/" + currentScene);
			if (voiceClip != null) {
				audioVoice.clip = voiceClip;
				audioVoice.Play ();
			}
			// Clearing the flag makes the voice play once per page; while it stays set, Update
			// would restart the clip on every idle frame.
			canCheckAudio = false;
		}
	}

	void Update(){
		if (canCheckAudio) {
			// The voice waits until the page's entry animation reaches the idle state on layer 0.
			if (_animator.GetCurrentAnimatorStateInfo (0).IsName ("idle")) {
				CheckForAudioVoice ();
			}
		}

		// These bounds keep currentScene within 1 to totalAnimClips; pageSelection has no such
		// check.
		if (Input.GetKeyUp (KeyCode.DownArrow) && currentScene<totalAnimClips) {
			NextScreen ();
		}
		if (Input.GetKeyUp (KeyCode.UpArrow) && currentScene>1) {
			PreviousScreen ();
		}
	}

	public void NextScreen(){

		audioVoice.Stop ();
		canCheckAudio = true;
		currentScene ++;
		_animator.Play ("page"+currentScene);

	}

	public void PreviousScreen(){

		audioVoice.Stop ();
		canCheckAudio = true;
		currentScene --;
		_animator.Play ("page"+currentScene);
	}

	public void pageSelection(int sceneNo){
		audioVoice.Stop ();
		playClickAudio ();
		canCheckAudio = true;
		currentScene = sceneNo;
		_animator.Play ("page"+sceneNo);
	}

	public void intoParvaWheel(){
		audioVoice.Stop ();
		pageSelection (mainSelectionSceneAnimNo);
	}

	protected virtual void OnEnable()
	{
		// Hook into the OnFingerSwipe event
		LeanTouch.OnFingerSwipe += OnFingerSwipe;
	}
	
	protected virtual void OnDisable()
	{
		// Unhook into the OnFingerSwipe event
		LeanTouch.OnFingerSwipe -= OnFingerSwipe;
	}

	// Called by the OnFingerSwipe event and passes the swipe data
	public void OnFingerSwipe(LeanFinger finger)
	{

		// Get the fingers total swipe screen delta
		Vector2 swipeDelta = finger.SwipeDelta;

		// Only mostly vertical swipes count: a delta of (10, -50) goes back a page, while (60,
		// -50) is ignored.
		if (swipeDelta.y < -Mathf.Abs (swipeDelta.x) && currentScene>1) {
			PreviousScreen ();
		}

		if (swipeDelta.y > Mathf.Abs (swipeDelta.x) && currentScene<totalAnimClips) {
			NextScreen ();
		}
	}
	public void playClickAudio(){
		aSourceClick.Stop ();
		aSourceClick.clip = _clickClip;
		aSourceClick.Play ();
	}
}

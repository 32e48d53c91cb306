/*
 * Runs a scene with two modes: a cow sound board, and a sing-along mode where the user picks a
 * bird track or a singer, sings into the microphone over it, hears the take back and saves it as a
 * WAV file. Three sources share the audio: aud plays the backing track, recorderSource holds and
 * replays the looping microphone clip, and audioSource plays clicks and cow sounds.
 * selectedSongCount, from 1 to 12, ties the chosen song to its lyric resources and layout tables.
 * A take usually runs SetMainMusic, PreLoadTrack and PlayTracks, then StartRecording,
 * StopRecording and ExportToWav. Pause, help and purchase screens freeze play through the global
 * Time.timeScale and AudioListener.pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Xml.Serialization;

public class SingSongController : MonoBehaviour
{	
	
	public enum GAME_MODES
	{
		COWS,
		SINGSONG
	}
	
	/// <summary>
	/// Set in Start, so other scripts reach the live controller only once this one has started.
	/// </summary>
	public static SingSongController _main;
	
	/// <summary>
	/// Static, so the mode outlives a scene reload; Start presets it before toggling through
	/// GoToSingmode.
	/// </summary>
	public static GAME_MODES gameMode;

	/// <summary>
	/// Each cow button's own source gets its clip swapped by ChangeCowSound.
	/// </summary>
	public CowButton[] cowsAudioSources;

	/// <summary>
	/// Backing track for the sing-along. A singer pick sets it to null in StartRecording, so
	/// PlaySelectedMusic then starts no backing track and aud keeps its old clip.
	/// </summary>
	public AudioClip selectedMusicAc;
	/// <summary>
	/// Holds the looping microphone clip; a null clip tells PlayTracks there is no take to play
	/// back.
	/// </summary>
	public AudioSource recorderSource;	
	/// <summary>
	/// Backing-track player, taken from this GameObject in Start.
	/// </summary>
	AudioSource aud;

	public GameObject bRecord, bStopRecord, textRecording, bMergePlay, bStopPlaying, bSaveClip;
	public GameObject SingSongPanel;

	/// <summary>
	/// True from the end of StartRecording until StopRecording; singer switches and SetMainMusic do
	/// nothing while it is set.
	/// </summary>
	public bool _isRecording;
	
	public GameObject ElementsCows, ElementsBirds, bMale, bFemale;
    public Text lyricText;
    public TextAsset lyricTextFile;
    /// <summary>
    /// The four lyric layout tables are indexed by selectedSongCount - 1, so they need one entry
    /// for each song from 1 to 12; for song 3 the plain lyrics sit at y -875 with height 1690.
    /// </summary>
    public float[] LyricsTextPosY = new float[] { -933f, -1574f, -875f, -690f, -932f, -1045f, -848f, -1364f, -1468f, -592f, -1358f, -690f };
    public float[] LyricsTextHeight = new float[] { 1806f, 3088f, 1690f, 1321f, 1804f, 2030f, 1636f, 2669f, 2878f, 1126f, 2658f, 1321f };
    public float[] LyricsTextMeaningPosY = new float[] { -2562f, -3101f, -1346f,-861f,-1660f,-2234f,-1515f,-1608f,-2019f,-801f,-1961f,-1051f };
    public float[] LyricsTextMeaningHeight = new float[] { 5065f, 6142f, 2632f, 1661f, 3260f, 4408f, 2970f, 3156f,3980f,1544f,3864f,2043f };
    public float initialLyricTextY;
	public GameObject lyricsPanel, lyricsPanelFold, screenLoading;
	public Slider seekBar;
	public TextAsset[] AlllyricTextFiles;
	/// <summary>
	/// Song number from 1 to 12, as StartRecording assigns it: 1 to 8 are the bird tracks, 9 the
	/// white lady, 10 the orange lady, 11 and 12 the two male singers.
	/// </summary>
	public int selectedSongCount;
	public bool showMeaning=false;
	public Color songColor;
	public Color songMeaningColor;
	public GameObject _meaningGObj;
	
	
	public bool orangeLadySelected;
	public bool whiteLadySelected;
	
	public bool male1Selected;
	public bool male2Selected;

	
	/// <summary>
	/// Only entries 0 to 7 are read when a track is picked, and the first true entry wins.
	/// </summary>
	public bool[] selectedBird;

    public AudioClip[] audioTracks;

    /* TOP BUTTONS PANEL */
    public GameObject resumeSelection;
    /// <summary>
    /// True while the pause menu is up; ResumeGameplay branches on it.
    /// </summary>
    public bool saveResumeAndExit;

    /* AUDIO SOURCE FOR PLAYING CLIP */
    public AudioSource audioSource;
    public AudioClip aClipObjectSelection;

    /* HELP PANEL */
    public GameObject helpCow;
    public GameObject helpSingSong;

    /* RESUME CHECK */
    public bool helpOpened = false;
    public bool inSingSongMode=false;
    public bool inCowMode = true;
    public GameObject cowHelpIcon;
    public GameObject singSongHelpIcon;

    /* SING A SONG AS BIRD */
    public static bool loadSingASongBirdMode = false;

    /// <summary>
    /// Set at the very start of StartRecording, before StopPlaying runs, so StopPlaying keeps the
    /// merge-play button hidden during a take.
    /// </summary>
    public bool recordStarted;
    public GameObject freezeScreen;
    public bool playRecorderAudio;

    /* MESSAGING BEFORE PLAYING */
    public AudioClip Female1Song;
    public AudioClip Female2Song;
    public AudioClip Male1Song;
    public AudioClip Male2Song;

    /// <summary>
    /// False until PlayTracks first loads the chosen song's lyrics; ResetValues clears it again.
    /// </summary>
    public bool playWhenGameStart;
    public AudioClip defaultSongClip;
    
	// Use this for initialization
	void Start ()
	{
		// The listener pause is global, so it is cleared before any sound starts here.
		AudioListener.pause=false;
		iPhoneSpeaker.ForceToSpeaker();
        lyricText.color = songColor;
		_meaningGObj.SetActive(false);
		_main=this;
		aud=GetComponent<AudioSource>();
		_isRecording=false;
		
		bStopRecord.SetActive(false);
		bStopPlaying.SetActive(false);
		textRecording.SetActive(false);
		bSaveClip.SetActive(false);
		
		SingSongPanel.SetActive(false);
		ElementsBirds.SetActive(false);
		
		lyricsPanel.SetActive(false);
		seekBar.gameObject.SetActive(false);
		screenLoading.SetActive(false);
		
		bFemale.SetActive(false);
		bMale.SetActive(false);

        // Only logs the available input devices; recording uses the default one (deviceName null).
        foreach (string microphoneDevice in Microphone.devices)
        {
            Debug.Log("opa: "+microphoneDevice);
        }
        initialLyricTextY = lyricText.transform.localPosition.y;
        lyricText.text = lyricTextFile.text;
        // GoToSingmode toggles away from the current mode, so the mode is preset to the opposite
        // of the one wanted: COWS here ends in sing-song mode, SINGSONG ends in cow mode.
        if(loadSingASongBirdMode)
        {
            gameMode = GAME_MODES.COWS; GoToSingmode();
        }
        else { gameMode = GAME_MODES.SINGSONG; GoToSingmode(); }
		// Merge-play starts hidden; ResetValues, StopPlaying and Update are what turn it back on.
		bMergePlay.SetActive(false);
	}
	
	/// <summary>
	/// Shows the lock overlays while the full pack is not bought; Update repeats this every frame,
	/// so a purchase shows at once.
	/// </summary>
	void OnEnable()
	{
		if(!globals.FULL_VERSION_PACK_ENABLED)
		{
			foreach (GameObject obj in locks)
			{
				obj.SetActive(true);
			}
		}
		else
		{
			foreach (GameObject obj in locks)
			{
				obj.SetActive(false);
			}
		}
	}

    /// <summary>
    /// Returns the sing-along to its first state: recording ended, sources stopped, no singer or
    /// bird chosen, the default song selected, and the lyric colour and meaning marker reset.
    /// </summary>
    public void ResetValues()
    {
        AudioListener.pause = false;
        // Called first because it ends the microphone; recorderSource is stopped and its clip
        // cleared only afterwards, so the next PlayTracks finds no take.
        StopRecording();
        recorderSource.Stop();
        recorderSource.clip = null;
        // StopRecording plays the track again; a reset leaves no music playing.
        aud.Stop();
        playRecorderAudio = false;

        orangeLadySelected=false;
		whiteLadySelected=false;
		
		male1Selected=false;
		male2Selected=false;
		
		for(int i=0;i<selectedBird.Length;i++)
		{
			selectedBird[i]=false;
		}

        // Also gives the microphone length and sample rate in StartRecording when no singer is
        // chosen.
        selectedMusicAc = defaultSongClip;
        lyricText.color = songColor;
        _meaningGObj.SetActive(false);
		_isRecording=false;
        recordStarted = false;
        playWhenGameStart = false;
		
		bRecord.SetActive(true);
		bMergePlay.SetActive(true);
		bStopRecord.SetActive(false);
		bStopPlaying.SetActive(false);
		textRecording.SetActive(false);
		bSaveClip.SetActive(false);
		
		SingSongPanel.SetActive(false);
		ElementsBirds.SetActive(false);
		
		lyricsPanel.SetActive(false);
		seekBar.gameObject.SetActive(false);
		screenLoading.SetActive(false);
		
		bFemale.SetActive(false);
		bMale.SetActive(false);
		
        initialLyricTextY = lyricText.transform.localPosition.y;
        lyricText.text = lyricTextFile.text;
	}

    public void GoToMainMenu()
    {
        Application.LoadLevel("MenuGames");
    }

	/// <summary>
	/// Flips between the two modes, so each call lands in the mode that gameMode was not in; the
	/// backing track is stopped first in either case.
	/// </summary>
	public void GoToSingmode()
	{
		aud.Stop();
		if(gameMode==GAME_MODES.COWS)
		{
            inCowMode = false; inSingSongMode = true;
            singSongHelpIcon.SetActive(true);
            cowHelpIcon.SetActive(false);
			gameMode=GAME_MODES.SINGSONG;
			SingSongPanel.SetActive(true);
			ElementsBirds.SetActive(true);
			ElementsCows.SetActive(false);
			lyricsPanel.SetActive(false);
			lyricsPanelFold.SetActive(true);
			// Entering sing-along switches to the female singers, unless a take is recording.
			SwitchToSingerFemale();
		}
		else
		{
            inCowMode = true; inSingSongMode = false;
            singSongHelpIcon.SetActive(false);
            cowHelpIcon.SetActive(true);
            // The cows' clips are reloaded from the first sound set each time cow mode is entered.
            ChangeCowSound(1);
			gameMode=GAME_MODES.COWS;
			SingSongPanel.SetActive(false);
			ElementsBirds.SetActive(false);
			ElementsCows.SetActive(true);
			lyricsPanel.SetActive(false);
			
			bFemale.SetActive(false);
			bMale.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the male singers and hides the ladies, setting every singer to its idle sprite;
	/// bFemale is shown so the user can switch back. Nothing happens while recording, so the singer
	/// cannot change mid-take.
	/// </summary>
	public void SwitchToSingerMale()
	{
		if(!_isRecording)
		{
			foreach(GameObject lad in ladies)
			{
				lad.BroadcastMessage("SetIdleSprite", SendMessageOptions.DontRequireReceiver);
				lad.SetActive(false);
			}		
			
			foreach(GameObject male in males)
			{
				male.BroadcastMessage("SetIdleSprite", SendMessageOptions.DontRequireReceiver);
				male.SetActive(true);
			}
			
			bFemale.SetActive(true);
			bMale.SetActive(false);
			
			StopPlaying();
		}
	}
	/// <summary>
	/// Mirror of SwitchToSingerMale for the female singers.
	/// </summary>
	public void SwitchToSingerFemale()
	{
		if(!_isRecording)
		{
			foreach(GameObject lad in ladies)
			{
				lad.BroadcastMessage("SetIdleSprite", SendMessageOptions.DontRequireReceiver);
				lad.SetActive(true);
			}		
			
			foreach(GameObject male in males)
			{
				male.BroadcastMessage("SetIdleSprite", SendMessageOptions.DontRequireReceiver);
				male.SetActive(false);
			}
			
			bFemale.SetActive(false);
			bMale.SetActive(true);

			StopPlaying();
		}
	}

	/// <summary>
	/// Loads sound set idSound for every cow from Resources; for example, idSound 2 and a clip name
	/// of moo give the path SingSong/Sounds/cow2/moo.
	/// </summary>
	public void ChangeCowSound(int idSound)
	{
        foreach(CowButton cow in cowsAudioSources)
		{
			cow._audio.clip=(AudioClip)Resources.Load("SingSong/Sounds/cow"+idSound+"/"+cow.clipNameValue);

            // Each call replaces the clip on the single audioSource and restarts it, so after the
            // loop that source holds the last cow's clip.
            playAudioClip(cow._audio.clip, false);
		}
	}
	
	/// <summary>
	/// Starts a take: it hides record and merge-play, shows stop and the recording label, opens the
	/// microphone, picks the song and plays its backing track with the lyrics.
	/// </summary>
	public void StartRecording()
	{
        playRecorderAudio = false;
        recordStarted = true;
		StopPlaying();
		
		bStopRecord.SetActive(true);
		bRecord.SetActive(false);
		
		bMergePlay.SetActive(false);
		
		textRecording.SetActive(true);
		
		bSaveClip.SetActive(false);

        try
        {
            // Cleared first, so a failed Microphone.Start leaves no earlier take behind; the
            // exception is only printed and the method carries on.
            recorderSource.clip = null;

            // The microphone clip takes the chosen song's length, rounded to whole seconds, and
            // its sample rate. It loops, so singing past that length writes over the start of the
            // clip.
            if (orangeLadySelected)

                recorderSource.clip = Microphone.Start(deviceName, true, Convert.ToInt16(Female1Song.length), Female1Song.frequency);
            else if (whiteLadySelected)

                recorderSource.clip = Microphone.Start(deviceName, true, Convert.ToInt16(Female2Song.length), Female2Song.frequency);
            else if (male1Selected)

                recorderSource.clip = Microphone.Start(deviceName, true, Convert.ToInt16(Male1Song.length), Male1Song.frequency);
            else if (male2Selected)

                recorderSource.clip = Microphone.Start(deviceName, true, Convert.ToInt16(Male2Song.length), Male2Song.frequency);
            else
                recorderSource.clip = Microphone.Start(deviceName, true, Convert.ToInt16(selectedMusicAc.length), selectedMusicAc.frequency);

        }
        catch (Exception e)
        { print(e); }

        // Picks the song in a fixed priority: orange lady, white lady, male 1, male 2, then the
        // first chosen bird, else bird track 1. Singers get no backing track, only their lyrics;
        // for example, male 2 gives song 12 and the lyrics resource song12.
        if (orangeLadySelected)
        {
            selectedMusicAc = null;
            selectedSongCount = 10;
        }
        else
            if (whiteLadySelected)
            {
                selectedMusicAc = null;
                selectedSongCount = 9;
            }
            else
                if (male1Selected)
                {
                    selectedMusicAc = null;
                    selectedSongCount = 11;
                }
                else
                    if (male2Selected)
                    {
                        selectedMusicAc = null;
                        selectedSongCount = 12;
                    }
                    else
                        if (selectedBird[0])
                        {
                            selectedMusicAc = audioTracks[0];
                            selectedSongCount = 1;
                        }
                        else
                            if (selectedBird[1])
                            {
                                selectedMusicAc = audioTracks[1];
                                selectedSongCount = 2;
                            }

                            else
                                if (selectedBird[2])
                                {
                                    selectedMusicAc = audioTracks[2];
                                    selectedSongCount = 3;
                                }
                                else
                                    if (selectedBird[3])
                                    {
                                        selectedMusicAc = audioTracks[3];
                                        selectedSongCount = 4;
                                    }
                                    else
                                        if (selectedBird[4])
                                        {
                                            selectedMusicAc = audioTracks[4];
                                            selectedSongCount = 5;
                                        }
                                        else
                                            if (selectedBird[5])
                                            {
                                                selectedMusicAc = audioTracks[5];
                                                selectedSongCount = 6;
                                            }
                                            else
                                                if (selectedBird[6])
                                                {
                                                    selectedMusicAc = audioTracks[6];
                                                    selectedSongCount = 7;
                                                }
                                                else
                                                    if (selectedBird[7])
                                                    {
                                                        selectedMusicAc = audioTracks[7];
                                                        selectedSongCount = 8;
                                                    }
                                                    else
                                                    {
                                                        selectedMusicAc = audioTracks[0];
                                                        selectedSongCount = 1;
                                                    }

		

		// Plays the backing track from the start and lays out the lyrics for the song number
		// chosen above.
		PlaySelectedMusic();
		
		
		_isRecording=true;
        lyricsPanel.SetActive(true);
	}	
	

	/// <summary>
	/// Coroutine form of StartRecording. It first waits for the user's answer to the microphone
	/// permission prompt, then opens the microphone at the current selectedMusicAc's length and
	/// rate, and plays the microphone clip at once. The song choice after that matches
	/// StartRecording, but no buttons are changed here.
	/// </summary>
	IEnumerator CheckForMicrophone()
	{
		yield return Application.RequestUserAuthorization(UserAuthorization.Microphone);
		
		try
		{
			recorderSource.clip = null;
			recorderSource.clip=Microphone.Start(deviceName, true, Convert.ToInt16(selectedMusicAc.length), selectedMusicAc.frequency);
			recorderSource.Play();		
		}
		catch(System.Exception e)
		{ print(e); }
		
		
		if(orangeLadySelected)
		{
            selectedMusicAc = null;
			selectedSongCount=10;

		}
		else
		if(whiteLadySelected)
		{
            selectedMusicAc = null;
			selectedSongCount=9;

		}
		else
		if(male1Selected)
		{
            selectedMusicAc = null;
			selectedSongCount=11;

		}
		else
		if(male2Selected)
		{
            selectedMusicAc = null;
			selectedSongCount=12;

		}		
		else
		if(selectedBird[0])
		{
			selectedMusicAc=audioTracks[0];
			selectedSongCount=1;
		}
		else
		if(selectedBird[1])
		{
			selectedMusicAc=audioTracks[1];
			selectedSongCount=2;
		}
		else
		if(selectedBird[2])
		{
			selectedMusicAc=audioTracks[2];
			selectedSongCount=3;
		}
		else
		if(selectedBird[3])
		{
			selectedMusicAc=audioTracks[3];
			selectedSongCount=4;
		}
		else
		if(selectedBird[4])
		{
			selectedMusicAc=audioTracks[4];
			selectedSongCount=5;
		}			
		else
		if(selectedBird[5])
		{
			selectedMusicAc=audioTracks[5];
			selectedSongCount=6;
		}
		else
		if(selectedBird[6])
		{
			selectedMusicAc=audioTracks[6];
			selectedSongCount=7;
		}
		else
		if(selectedBird[7])
		{
			selectedMusicAc=audioTracks[7];
			selectedSongCount=8;
		}
		else
		{
			selectedMusicAc=audioTracks[0];
			selectedSongCount=1;
		}
		
		PlaySelectedMusic();	
		
		_isRecording=true;
		iPhoneSpeaker.ForceToSpeaker();
        lyricsPanel.SetActive(true);
	}
	
	/// <summary>
	/// Ends a take and plays it back: recorderSource still holds the microphone clip, so PlayTracks
	/// takes its playback branch. With no clip held, PlayTracks starts the backing track instead.
	/// </summary>
	public void StopRecording()
	{
        recordStarted = false; 
		
		textRecording.SetActive(false);
		
		bStopRecord.SetActive(false);
		bRecord.SetActive(true);
		
		Microphone.End(deviceName);
		recorderSource.Stop();

		PlayTracks();
		
		iPhoneSpeaker.ForceToSpeaker();
		_isRecording=false;
	}
	
	/// <summary>
	/// Stops both sources, folds the lyrics away and returns every singer to its idle sprite.
	/// </summary>
	public void StopPlaying()
	{
		aud.Stop();
		recorderSource.Stop();
		
		bStopPlaying.SetActive(false);
        // During a take the merge-play button stays hidden; StartRecording sets recordStarted
        // before calling here for this reason.
        if (!recordStarted) { bMergePlay.SetActive(true); }
		
		lyricsPanelFold.SetActive(true);
		lyricsPanel.SetActive(false);
		seekBar.gameObject.SetActive(false);

		foreach(GameObject lad in ladies)
		{
			lad.BroadcastMessage("SetIdleSprite", SendMessageOptions.DontRequireReceiver);
		}		
		
		foreach(GameObject male in males)
			{
				male.BroadcastMessage("SetIdleSprite", SendMessageOptions.DontRequireReceiver);
			}
	}
	
	/// <summary>
	/// Takes a song's clip and number. The number is stored at once, while PreLoadTrack loads and
	/// plays the clip. Nothing happens while recording.
	/// </summary>
	public void SetMainMusic(AudioClip audioClip, int selectedSong)
	{
		foreach(GameObject lad in ladies)
		{
			lad.BroadcastMessage("SetIdleSprite", SendMessageOptions.DontRequireReceiver);
		}
		
		foreach(GameObject male in males)
		{
			male.BroadcastMessage("SetIdleSprite", SendMessageOptions.DontRequireReceiver);
		}
		
		if(_isRecording == false)
		{
			selectedSongCount = selectedSong;
			StartCoroutine("PreLoadTrack",audioClip);		
		}	
	}
	
	/// <summary>
	/// Waits 0.1 s, asks the clip to load its audio data, then makes it the backing track and plays
	/// it. Yielding the bool result only waits one more frame. Clearing recorderSource's clip drops
	/// any earlier take, so PlayTracks plays the new backing track rather than the old recording.
	/// </summary>
	public IEnumerator PreLoadTrack(AudioClip audioClip)
	{
		bool check = true;
		yield return new WaitForSeconds(.1f);
		yield return audioClip.LoadAudioData() == check;
		selectedMusicAc = audioClip; recorderSource.clip = null; PlayTracks(); iPhoneSpeaker.ForceToSpeaker();
		screenLoading.SetActive(false);
	}

	/// <summary>
	/// Restarts the backing track when one is set, then lays out the plain or meaning text for
	/// selectedSongCount with the position and height from the matching table and a fixed width of
	/// 331. Song 1 puts plain lyrics at y -933 with height 1806, and the meaning at y -2562 with
	/// height 5065. A failure, such as a missing lyric resource or a number outside 1 to 12, is
	/// logged, and the rest of the layout is skipped.
	/// </summary>
	public void PlaySelectedMusic()
	{
		try
		{
			aud.time = 0;
			if(selectedMusicAc!=null)
			{
				aud.clip=selectedMusicAc;
				aud.Stop();
				aud.Play();
			}

            playRecorderAudio = false;
			if (!showMeaning)
			{
                TextAsset textAsset = Resources.Load<TextAsset>("SingSong/Lyrics/song" + selectedSongCount);
                lyricText.text = textAsset.text;
                lyricText.transform.localPosition = new Vector3(lyricText.transform.localPosition.x, LyricsTextPosY[selectedSongCount-1], 0f);
                lyricText.GetComponent<RectTransform>().sizeDelta = new Vector2(331f, LyricsTextHeight[selectedSongCount - 1]);
						
			}
			else
			{
                TextAsset textAsset = Resources.Load<TextAsset>("SingSong/Lyrics/meaning_song" + selectedSongCount);
                lyricText.text = textAsset.text;
				lyricText.transform.localPosition = new Vector3(lyricText.transform.localPosition.x, LyricsTextMeaningPosY[selectedSongCount-1], 0f);
                lyricText.GetComponent<RectTransform>().sizeDelta = new Vector2(331f, LyricsTextMeaningHeight[selectedSongCount - 1]);
			}
			lyricsPanel.SetActive(true);
			seekBar.gameObject.SetActive(true);
		}
		catch(Exception e)
		{Debug.Log(e);}
	}

    /// <summary>
    /// Toggles between the lyrics and their meaning for the current song. Text, table position and
    /// size, colour and the meaning marker all change together, keeping them in step with
    /// showMeaning.
    /// </summary>
    public void ShowSongLyricMeaning()
    {
        if (showMeaning == false)
        {
            TextAsset textAsset = Resources.Load<TextAsset>("SingSong/Lyrics/meaning_song" + selectedSongCount);

            lyricText.transform.localPosition = new Vector3(lyricText.transform.localPosition.x, LyricsTextMeaningPosY[selectedSongCount-1], 0f);
            lyricText.GetComponent<RectTransform>().sizeDelta = new Vector2(331f, LyricsTextMeaningHeight[selectedSongCount - 1]);
            lyricText.text = textAsset.text;
            lyricText.color = songMeaningColor;
            showMeaning = true;
            _meaningGObj.SetActive(true);
        }
        else if (showMeaning == true)
        {
            TextAsset textAsset = Resources.Load<TextAsset>("SingSong/Lyrics/song" + selectedSongCount);

            lyricText.transform.localPosition = new Vector3(lyricText.transform.localPosition.x, LyricsTextPosY[selectedSongCount-1], 0f);
            lyricText.GetComponent<RectTransform>().sizeDelta = new Vector2(331f, LyricsTextHeight[selectedSongCount - 1]);
            lyricText.text = textAsset.text;
            lyricText.color = songColor;
            showMeaning = false;
            _meaningGObj.SetActive(false);
        }
    }
	
	/// <summary>
	/// Plays the last take, or the backing track when no take is held. The selected singer shows
	/// its playing sprite for the backing track and goes back to idle when the take is played
	/// instead; either way, stop replaces merge-play.
	/// </summary>
	public void PlayTracks()
	{
		// Read before anything else; null means there is no recording to play.
		AudioClip acc=recorderSource.clip;

		// These branches read ladies[0], ladies[1], males[0] and males[1], so both arrays need at
		// least two entries that carry a LadySingerButton.
		if(orangeLadySelected)
		{
			ladies[0].GetComponent<LadySingerButton>().SetPlaySprite();
		}
		else
		if(whiteLadySelected)
		{
			ladies[1].GetComponent<LadySingerButton>().SetPlaySprite(); 	
		}
		else
		if(male1Selected)
		{
			males[0].GetComponent<LadySingerButton>().SetPlaySprite();	
		}
		else
		if(male2Selected)
		{
			males[1].GetComponent<LadySingerButton>().SetPlaySprite();
		}

        // On the first play after start or ResetValues the chosen song's lyrics are loaded.
        if (playWhenGameStart == false) {

                if (!showMeaning)
                {
                    TextAsset textAsset = Resources.Load<TextAsset>("SingSong/Lyrics/song" + selectedSongCount);
                    lyricText.text = textAsset.text;
                    lyricText.transform.localPosition = new Vector3(lyricText.transform.localPosition.x, LyricsTextPosY[selectedSongCount-1], 0f);
                    lyricText.GetComponent<RectTransform>().sizeDelta = new Vector2(331f, LyricsTextHeight[selectedSongCount - 1]);
						
                }
                else
                {
                    TextAsset textAsset = Resources.Load<TextAsset>("SingSong/Lyrics/meaning_song" + selectedSongCount);
                    lyricText.text = textAsset.text;
                    lyricText.transform.localPosition = new Vector3(lyricText.transform.localPosition.x, LyricsTextMeaningPosY[selectedSongCount-1], 0f);
                    lyricText.GetComponent<RectTransform>().sizeDelta = new Vector2(331f, LyricsTextMeaningHeight[selectedSongCount - 1]);
                }
                lyricsPanel.SetActive(true);
                seekBar.gameObject.SetActive(true);
		      playWhenGameStart = true;
        }

		if(acc == null) 
		{
			PlaySelectedMusic();
			bStopPlaying.SetActive(true);
			bMergePlay.SetActive(false);
			
			return;
		}
        recorderSource.Play();
        playRecorderAudio = true;

		if(orangeLadySelected)
		{
			ladies[0].GetComponent<LadySingerButton>().SetIdleSprite();
		}
		else
		if(whiteLadySelected)
		{
			ladies[1].GetComponent<LadySingerButton>().SetIdleSprite();
		}
		else
		if(male1Selected)
		{
			males[0].GetComponent<LadySingerButton>().SetIdleSprite();
		}
		else
		if(male2Selected)
		{
			males[1].GetComponent<LadySingerButton>().SetIdleSprite();
		}

		// Stops the backing track so the take is heard on its own.
		aud.Stop();
		bStopPlaying.SetActive(true);
		bMergePlay.SetActive(false);		
	}
	
	/// <summary>
	/// Defers the save by half a second with Invoke, which runs on scaled time and so does not fire
	/// while Time.timeScale is 0.
	/// </summary>
	public void ExportToWav()
	{
        Invoke("ExportToWavInvoke", .5f);
	}

    public void ExportToWavInvoke()
    {
        DateTime now = DateTime.Now; 

        // The name carries the date and the time to the second. The clip saved is the recording.
        if (SavWav.Save("Record_" + now.ToString("yyyy-MM-dd_HH-mm-ss"), recorderSource.clip))
        {
            // The loading screen is hidden whether the save succeeded or not.
            screenLoading.SetActive(false);
        }
		else
		{
            screenLoading.SetActive(false);
		}
    }

    /// <summary>
    /// Seeks the backing track to the slider's fraction of the clip; a value of 0.25 on a 120 s
    /// clip jumps to 30 s. aud must hold a clip.
    /// </summary>
    public void SetAudioPlayTime()
    {
        float _timeClip = aud.clip.length * seekBar.value;
        aud.time = _timeClip;
    }
	
	/// <summary>
	/// Runs every frame: it keeps the locks matched to the purchase state, hides the lyric fold in
	/// cow mode, resets the play buttons once all audio has stopped, and moves the seek bar with
	/// the backing track.
	/// </summary>
	void Update()
	{
		if(!globals.FULL_VERSION_PACK_ENABLED)
        {
           foreach (GameObject obj in locks)
			{
				obj.SetActive(true);
			} 
        }
		else
		{
			foreach (GameObject obj in locks)
			{
				obj.SetActive(false);
			}
		}

        if (ElementsCows.activeSelf) { lyricsPanelFold.SetActive(false); } else { lyricsPanelFold.SetActive(true); }
		// Once neither the song, the recording nor the microphone is running, the stop button is
		// swapped back for the merge-play button.
		if(!aud.isPlaying && !recorderSource.isPlaying && !Microphone.IsRecording(deviceName)){bStopPlaying.SetActive(false);bMergePlay.SetActive(true);}
		
		// Skipped while the primary mouse button is held, so a drag on the slider is not
		// overwritten before SetAudioPlayTime reads it.
		if(aud.isPlaying && !Input.GetMouseButton(0))
		{
			if(!seekBar.gameObject.activeSelf) seekBar.gameObject.SetActive(true);
			
			// Fraction of the clip played: 30 s of a 120 s clip gives 25, then 0.25 for the
			// slider.
			float _value = aud.time * 100f / aud.clip.length;
			_value/=100;
			seekBar.value = _value;
		}
    }

    /* RESUME AND REPLAY */
    #region RESUME-AND-REPLAY

    public void ResumeGameplay()
    {
        // The first call shows the pause menu and pauses after 0.2 s; the next call hides it and
        // resumes. The delay lets the click sound start before AudioListener.pause silences every
        // source.
        if (!saveResumeAndExit)
        {
            playAudioClip(aClipObjectSelection, false);
            resumeSelection.SetActive(true);
            saveResumeAndExit = true;

            StartCoroutine(setDelyToPause());
        }
        else if (saveResumeAndExit)
        {
            resumeSelection.SetActive(false);
            // Time.timeScale goes back to 1 before the coroutine starts, because WaitForSeconds
            // runs on scaled time and would never finish at 0.
            Time.timeScale = 1;

            StartCoroutine(setDelyToResume());
        }
    }

    IEnumerator setDelyToPause()
    {
        yield return new WaitForSeconds(0.2f);

        AudioListener.pause = true;
        Time.timeScale = 0;
    }

    IEnumerator setDelyToResume()
    {
        yield return new WaitForSeconds(0.2f);

        AudioListener.pause = false;
        Time.timeScale = 1;

        // Cleared only after the delay, so a tap within those 0.2 s still takes the resume branch.
        saveResumeAndExit = false;

        playAudioClip(aClipObjectSelection, false);
    }


    public void playAudioClip(AudioClip aClip, bool loopAudio)
    {
        audioSource.clip = aClip;
        audioSource.loop = loopAudio;
        audioSource.Play();
    }

    /// <summary>
    /// Restores the global time scale and listener pause before leaving, since both outlive the
    /// scene, and marks sing-a-song as the game chosen in the menu flags.
    /// </summary>
    public void ExitGameplay()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
        AccessAllGames.gameSelectedFromActivityHome = false;

        AccessAllGames.singAsongSelected = true;
        AccessAllGames.quizSelected = false;
        AccessAllGames.dressupSelected = false;
        AccessAllGames.colouringSelected = false;
        AccessAllGames.puzzleSelected = false;

        playAudioClip(aClipObjectSelection, false);
        Application.LoadLevel("MenuGames");
    }

    #endregion

    /// <summary>
    /// Plays the click, then after 0.2 s shows the cow help over a freeze overlay and pauses time
    /// and all audio; CloseHelp undoes this.
    /// </summary>
    public void OpenCowHelp()
    {
        helpOpened = true;

        playAudioClip(aClipObjectSelection, false);

        StartCoroutine(SetDelayInCowHelp());
    }

    IEnumerator SetDelayInCowHelp()
    {
        yield return new WaitForSeconds(0.2f);

        helpCow.SetActive(true);
        helpSingSong.SetActive(false);
        freezeScreen.SetActive(true);

        AudioListener.pause = true;
        Time.timeScale = 0;
    }

    /// <summary>
    /// Same as OpenCowHelp, but shows the sing-along help.
    /// </summary>
    public void OpenSingSongHelp()
    {
        helpOpened = true;

        playAudioClip(aClipObjectSelection, false);

        StartCoroutine(SetDelayInSingSongHelp());
    }

    IEnumerator SetDelayInSingSongHelp()
    {
        yield return new WaitForSeconds(0.2f);

        helpCow.SetActive(false);
        helpSingSong.SetActive(true);
        freezeScreen.SetActive(true);

        AudioListener.pause = true;
        Time.timeScale = 0;
    }

    /// <summary>
    /// Closes either help screen at once and sets the time scale back directly, with no coroutine,
    /// so nothing waits on scaled time.
    /// </summary>
    public void CloseHelp()
    {
        helpCow.SetActive(false);
        helpSingSong.SetActive(false);
        freezeScreen.SetActive(false);

        AudioListener.pause = false;
        Time.timeScale = 1;

        playAudioClip(aClipObjectSelection, false);
        helpOpened = false;
    }

    #region InAppPurchasing

    public GameObject inAppPopUpGO;
    
    public GameObject[] locks;
    public GameObject[] ladies;
    public GameObject[] males;

    public AudioClip temporalTestClip;

    public Text consoleText;

    /// <summary>
    /// Returns true, after showing the purchase popup, while the full pack is still locked; false
    /// means it is unlocked.
    /// </summary>
    public bool checkForInappPurchase()
    {
        if (!globals.FULL_VERSION_PACK_ENABLED)
        {
            inAppPopUpGO.SetActive(true);
            return true;
        }
        else
        {
            return false;
        }

    }

    /// <summary>
    /// Triggers the purchase on the first inappInitializeAndVerify found in the scene, then checks
    /// the result.
    /// </summary>
    public void initiatePurchase(string itemId)
    {
        FindObjectOfType<inappInitializeAndVerify>().triggerPurchase(itemId);
        StartCoroutine(checkForPurchaseCallBack(itemId));
    }

    /// <summary>
    /// The check runs in the same frame as triggerPurchase, before any yield, so it sees the flag
    /// as it stands right after that call. Only FULL_VERSION_PACK is handled; when it is enabled,
    /// gameplay is paused and the popup is shown.
    /// </summary>
    IEnumerator checkForPurchaseCallBack(string itemId)
    {
        bool check = false;
        switch (itemId)
        {
            case "FULL_VERSION_PACK":
                if (globals.FULL_VERSION_PACK_ENABLED)
                {
                    check = true;
                }

                break;
            default: break;
        }

        if (check)
        {
            playPauseGameplay();
            inAppPopUpGO.SetActive(true);
            yield break;
        }
        yield return null;
    }

    public bool playPause;

    List<AudioSource> pausedSources = new List<AudioSource>();

    /// <summary>
    /// Toggles a full pause. Pausing freezes time and pauses every playing AudioSource in the
    /// scene, keeping them in pausedSources; resuming plays that same list again and empties it, so
    /// sources that were already silent stay silent.
    /// </summary>
    public void playPauseGameplay()
    {
        if (!playPause)
        {
            Time.timeScale = 0;
            AudioSource[] _allPlayingSource = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

            foreach (AudioSource srcPlaying in _allPlayingSource)
            {
                if (srcPlaying.isPlaying)
                {
                    srcPlaying.Pause();
                    pausedSources.Add(srcPlaying);
                }
            }
            playPause = true;
        }
        else if (playPause)
        {
            Time.timeScale = 1;
            foreach (AudioSource srcPlaying in pausedSources)
            {
                srcPlaying.Play();
            }

            pausedSources.Clear();
            playPause = false;
        }
    }


    #endregion

    int samplerate = 44100;
    float frequency = 440;

    string deviceName = null;
}

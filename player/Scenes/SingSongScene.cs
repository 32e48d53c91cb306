using GAF.Core;
using UnityEngine;
using UnityEngine.UI;

/// "SingSong": cows with their instrument button, the mode button, eight birds and four singers,
/// the particle manager, the lyrics, the seek bar (dragged along the bottom of the screen) and the
/// panels and buttons the controller names (uGUI buttons: `send SingSong METHOD`) and the store check.
public static class SingSongScene
{
	static GameObject Off(GameObject go) { go.SetActive(false); return go; }

	public static void Build()
	{
		Make.Camera();
		Make.Obj("StoreCheck").AddComponent<inappInitializeAndVerify>();
		GameObject main = Make.Obj("SingSong");
		Make.Source(main);
		SingSongController song = main.AddComponent<SingSongController>();
		SingSongParticleManager particles = Make.Obj("BirdParticles").AddComponent<SingSongParticleManager>();
		particles.partBird = particles.gameObject.AddComponent<ParticleSystem>();

		song.recorderSource = Make.Source(Make.Obj("Recorder"));
		song.audioSource = Make.Source(Make.Obj("ButtonAudio"));
		song.aClipObjectSelection = Make.Clip("ObjectSelection", 0.3f);
		foreach (string name in new[] { "bRecord", "bStopRecord", "textRecording", "bMergePlay", "bStopPlaying", "bSaveClip", "SingSongPanel", "bMale", "bFemale", "lyricsPanel", "lyricsPanelFold", "screenLoading", "_meaningGObj", "resumeSelection", "helpCow", "helpSingSong", "cowHelpIcon", "singSongHelpIcon", "freezeScreen", "inAppPopUpGO" })
			typeof(SingSongController).GetField(name).SetValue(song, Make.Obj(name));
		foreach (GameObject go in new[] { song.resumeSelection, song.helpCow, song.helpSingSong, song.freezeScreen, song.inAppPopUpGO }) go.SetActive(false);
		song.lyricText = Make.Obj("Lyrics", 0, 0, song.lyricsPanel).AddComponent<Text>();
		song.lyricText.gameObject.AddComponent<RectTransform>();
		song.lyricTextFile = new TextAsset("Choose a bird or a singer") { name = "lyrics" };
		song.selectedSongCount = 1;
		song.songColor = Color.white;
		song.songMeaningColor = Color.green;
		song.seekBar = Make.Obj("SeekBar").AddComponent<Slider>();
		song.seekBar.screenRect = new Rect(112, 0, 800, 40);
		song.seekBar.onValueChanged.AddListener(v => song.SetAudioPlayTime());

		song.ElementsCows = Make.Obj("ElementsCows");
		song.cowsAudioSources = new CowButton[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject cow = Make.Button("Cow" + (i + 1), -4 + 4 * i, -1, 2, 2, song.ElementsCows);
			cow.AddComponent<Animator>().AddState("idle", 1);
			cow.GetComponent<Animator>().AddState("Cow", 0.5f, "idle");
			song.cowsAudioSources[i] = cow.AddComponent<CowButton>();
			song.cowsAudioSources[i]._audio = Make.Source(cow);
			song.cowsAudioSources[i].clipNameValue = "moo" + (i + 1);
		}
		GameObject bells = Make.Button("Bells", -6, -4.3f, 1, 1, song.ElementsCows);
		bells.AddComponent<Animator>().AddState("idle", 1);
		bells.AddComponent<ButtonChangeInstrument>().instrumentId = 2;
		Make.Button("ModeButton", 6, -4.3f).AddComponent<ButtonToogleGameMode>();

		song.ElementsBirds = Make.Obj("ElementsBirds");
		song.audioTracks = new AudioClip[8];
		song.selectedBird = new bool[8];
		song.locks = new GameObject[6];
		for (int i = 0; i < 8; i++)
		{
			GameObject bird = Make.Button("Bird" + (i + 1), -5.5f + 1.5f * i, 3.5f, 1.2f, 1.2f, song.ElementsBirds);
			bird.AddComponent<Animator>().AddState("idle", 1);
			bird.GetComponent<Animator>().AddState("Bird", 1, "idle");
			BirdButton button = bird.AddComponent<BirdButton>();
			typeof(BirdButton).GetField("bird" + (i + 1)).SetValue(button, true);
			button.orderOfSong = i + 1;
			button.audioClip = song.audioTracks[i] = Make.Clip("BirdSong" + (i + 1), 20.3f);
			if (i > 1) song.locks[i - 2] = Make.Obj("Lock" + (i + 1), 0.4f, -0.4f, bird);
		}
		song.defaultSongClip = song.audioTracks[0];
		song.Female1Song = Make.Clip("OrangeLadySong", 12);
		song.Female2Song = Make.Clip("WhiteLadySong", 12);
		song.Male1Song = Make.Clip("Male1Song", 12);
		song.Male2Song = Make.Clip("Male2Song", 12);
		song.ladies = new[] { Singer("OrangeLady", -3, song.Female1Song, 10, "orangeLady", song), Singer("WhiteLady", -1, song.Female2Song, 9, "whiteLady", song) };
		song.males = new[] { Singer("Male1", 1, song.Male1Song, 11, "male1", song), Singer("Male2", 3, song.Male2Song, 12, "male2", song) };
	}

	static GameObject Singer(string name, float x, AudioClip clip, int order, string flag, SingSongController song)
	{
		GameObject singer = Make.Button(name, x, -1, 1.5f, 3, song.ElementsBirds);
		LadySingerButton button = singer.AddComponent<LadySingerButton>();
		button.gafClip = singer.AddComponent<GAFMovieClip>();
		button.audioClip = clip;
		button.orderOfSong = order;
		typeof(LadySingerButton).GetField(flag).SetValue(button, true);
		return singer;
	}
}

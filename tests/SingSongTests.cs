/*
 * Drives the SingSong scene opened from the MenuGames entries, checking cow mode, sing-song mode
 * with birds and singers, the seek bar and lyrics, microphone recording with WAV export, and the
 * pause, help and exit messages. Open starts the menu, sends the given entry, waits 1.1 s and
 * checks that the scene switched.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SingSongTests
{
	static SingSongController Song { get { return SingSongController._main; } }

	static void Open(string entry)
	{
		Game.Start("MenuGames");
		Game.Do("send MenuGames " + entry, "wait 1.1");
		Assert.Equal("SingSong", Application.loadedLevelName);
	}

	[Fact]
	public void CowModeCowsPlayTwiceASecondAndTheInstrumentSwitchesTheirSounds()
	{
		Open("OpenSingSongBird");
		// Going back to the menu and in again through OpenSingSong lands in cow mode, even after a
		// bird entry.
		Game.Do("send SingSong GoToMainMenu", "send MenuGames OpenSingSong", "wait 1.1");
		Assert.True(Song.inCowMode);
		Assert.True(Song.ElementsCows.activeSelf);
		Assert.False(Song.ElementsBirds.activeSelf);
		// Holding a cow repeats its sound: one moo at the press and a second by 0.6 s. Nothing
		// plays from Cow2 because the finger was lifted before moving over it.
		Game.Do("down 205 307", "wait 0.3");
		Assert.Equal(1, Game.Count("sound: moo1 (Cow1)"));
		Assert.Equal("Cow", GameObject.Find("Cow1").GetComponent<Animator>().currentState);
		Game.Do("wait 0.3", "up");
		Assert.Equal(2, Game.Count("sound: moo1 (Cow1)"));
		Game.Do("move 512 307", "wait 0.5");
		Assert.Equal(0, Game.Count("(Cow2)"));

		// The instrument button swaps each cow's clip for the clip of the same name under the cow2
		// sound folder.
		Game.Do("tap 51 54");
		Assert.True(Game.Logged("animation: Bells plays Bells"));
		foreach (CowButton cow in Song.cowsAudioSources)
			Assert.Same(Resources.Load<AudioClip>("SingSong/Sounds/cow2/" + cow.clipNameValue), cow._audio.clip);

		// The same button toggles between the two modes.
		Game.Do("tap 973 54");
		Assert.True(Song.inSingSongMode);
		Assert.True(Song.ElementsBirds.activeSelf);
		Assert.True(Song.ladies[0].activeSelf);
		Assert.True(Song.bMale.activeSelf);
		Game.Do("tap 973 54");
		Assert.True(Song.inCowMode);
		Assert.False(Song.ElementsBirds.activeSelf);
	}

	[Theory]
	[InlineData("OpenSingSongBird")]
	[InlineData("OpenSingHuman")]
	public void TheBirdAndSingerEntriesOpenSingSongMode(string entry)
	{
		Open(entry);
		Assert.True(Song.inSingSongMode);
		Assert.True(Song.ElementsBirds.activeSelf);
		Assert.False(Song.ElementsCows.activeSelf);
	}

	[Fact]
	public void BirdsAndSingersPlayTheirTracksWithTheirLyricsAndPaidOnesOpenThePopUp()
	{
		Open("OpenSingSongBird");
		// Tapping the second bird plays its animation, five particles, its track and its lyrics.
		Game.Do("tap 205 652.8", "wait 0.2");
		Assert.True(Game.Logged("animation: Bird2 plays Bird"));
		Assert.True(Game.Logged("particles: BirdParticles emits 5"));
		Assert.True(Game.Logged("sound: BirdSong2 (SingSong)"));
		Assert.StartsWith("Song 2", Song.lyricText.text);
		Game.Do("wait 2");
		// The seek bar shows elapsed time over the 20.3 s track, so 2 s in it reads about 2 / 20.3
		// ≈ 0.099.
		Assert.InRange(Song.seekBar.value, 2 / 20.3f, 2.3f / 20.3f);
		// A press at x 512 on the bar moves playback to about 10.15 s, half of 20.3.
		Game.Do("down 512 20", "up");
		Assert.InRange(Song.GetComponent<AudioSource>().time, 10.1f, 10.2f);
		Game.Do("send SingSong ShowSongLyricMeaning");
		Assert.StartsWith("Meaning of song 2", Song.lyricText.text);
		Game.Do("send SingSong ShowSongLyricMeaning");
		Assert.StartsWith("Song 2", Song.lyricText.text);

		Game.Do("tap 89.6 652.8", "wait 0.2");
		Assert.StartsWith("Song 1", Song.lyricText.text);
		// A singer plays its clip, its own track and lyrics, and marks itself selected.
		Game.Do("down 282 307", "up", "wait 0.2");
		Assert.True(Song.orangeLadySelected);
		Assert.True(Song.ladies[0].GetComponent<GAF.Core.GAFMovieClip>().isPlaying());
		Assert.True(Game.Logged("sound: OrangeLadySong (SingSong)"));
		Assert.StartsWith("Song 10", Song.lyricText.text);

		// A paid bird opens the pop-up, freezes time and audio, and is not marked selected.
		Game.Do("tap 550 652.8");
		Assert.True(Song.inAppPopUpGO.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.False(Song.selectedBird[4]);
	}

	[Fact]
	public void ARecordingOverTheSongPlaysBackAndSavesAsAWavOfItsLengthAndRate()
	{
		Open("OpenSingSongBird");
		Game.Do("tap 205 652.8", "wait 0.2", "send SingSong StartRecording", "wait 2");
		Assert.True(Song._isRecording);
		Assert.True(Microphone.IsRecording("Built-in Microphone"));
		Assert.StartsWith("Song 2", Song.lyricText.text);
		Assert.True(Song.GetComponent<AudioSource>().isPlaying);
		// Stopping the recording plays the take back through recorderSource and stops the song
		// track.
		Game.Do("send SingSong StopRecording");
		Assert.True(Song.recorderSource.isPlaying);
		Assert.False(Song.GetComponent<AudioSource>().isPlaying);
		Game.Do("send SingSong ExportToWav", "wait 0.4");
		// The save finishes between 0.4 s and 0.6 s after the message; until then no path is set.
		Assert.Null(SavWav.LastPath);
		Game.Do("wait 0.2");
		byte[] wav = File.ReadAllBytes(SavWav.LastPath);
		// In the WAV header, bytes 24 hold the sample rate and bytes 40 the data size: 20 s × 8000
		// samples × 2 bytes = 320000.
		Assert.Equal(8000, BitConverter.ToInt32(wav, 24));
		Assert.Equal(20 * 8000 * 2, BitConverter.ToInt32(wav, 40));
		// A save a second later is a file of its own.
		System.Threading.Thread.Sleep(1000);
		Game.Do("send SingSong ExportToWav", "wait 0.6");
		Assert.Equal(2, Directory.GetFiles(Application.persistentDataPath, "*.wav").Length);
		Game.Do("send SingSong StopPlaying");
		Assert.False(Song.GetComponent<AudioSource>().isPlaying);
		Assert.False(Song.recorderSource.isPlaying);
		// A new bird tap plays the song, not the recording.
		Game.Do("tap 205 652.8", "wait 0.2");
		Assert.False(Song.recorderSource.isPlaying);
		Assert.True(Song.GetComponent<AudioSource>().isPlaying);
		Game.Do("send SingSong ResetValues");
		Assert.False(Song.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void PauseHelpAndExit()
	{
		Open("OpenSingSong");
		// ResumeGameplay toggles: the first call pauses time and audio and shows the resume panel,
		// and the second undoes both.
		Game.Do("send SingSong ResumeGameplay", "wait 0.3");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(Song.resumeSelection.activeSelf);
		Game.Do("send SingSong ResumeGameplay", "wait 0.3");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(Song.saveResumeAndExit);
		// Help panels pause time, and CloseHelp hides them and restarts it; exit returns to
		// MenuGames with the sing-song flag set.
		Game.Do("send SingSong OpenSingSongHelp", "wait 0.3");
		Assert.True(Song.helpSingSong.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Game.Do("send SingSong CloseHelp");
		Assert.False(Song.helpSingSong.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Game.Do("send SingSong OpenCowHelp", "wait 0.3");
		Assert.True(Song.helpCow.activeSelf);
		Game.Do("send SingSong CloseHelp", "send SingSong ExitGameplay");
		Assert.Equal("MenuGames", Application.loadedLevelName);
		Assert.True(AccessAllGames.singAsongSelected);
	}
}

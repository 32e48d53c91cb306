/*
 * Exercises the games hub: choosing a character, the dressup screen and its home icon, lighting
 * and loading an activity by dragging, the count of finger-down handlers, and the lock and pause
 * controls. Checks read active flags, spawned effect clones, the log and the loaded level name
 * after set waits.
 */
using System;
using System.Reflection;
using Lean;
using UnityEngine;
using Xunit;

public class HubTests
{
	static GameObject O(string name) { return GameObject.Find(name); }

	[Fact]
	public void ACharacterOpensTheDressupScreenWhoseHomeIconBringsTheHubBackWhole()
	{
		Game.Start("MenuGames");
		ActivitySelectionAndPlay hub = Game.Find<ActivitySelectionAndPlay>();
		// After a character is tapped, every character and activity hides, a selection effect
		// spawns and its sound is logged. The dressup character appears between 1.5 and 1.8
		// seconds, the effect is gone by 3.1 and the hub is inactive by 3.4.
		Game.Do("tap 1 1", "tap 204.8 537.6");
		Assert.False(hub.characterObjects[0].activeSelf);
		Assert.False(hub.characterObjects[1].activeSelf);
		Assert.All(hub.activitySelectionObjects, a => Assert.False(a.activeSelf));
		Assert.NotNull(O("CharacterSelectionEffect(Clone)"));
		Assert.True(Game.Logged("sound: CharacterSelection (HubAudio)"));
		Game.Do("wait 1.5");
		Assert.False(hub.DressupCharacterGameObject.activeSelf);
		Game.Do("wait 0.3");
		Assert.True(hub.DressupCharacterGameObject.activeSelf);
		Game.Do("wait 1.3");
		Assert.Null(O("CharacterSelectionEffect(Clone)"));
		Game.Do("wait 0.3");
		Assert.False(hub.gameObject.activeSelf);
		DressupCharacter screen = Game.Find<DressupCharacter>();
		// A home tap before the dressup background has faded in spawns no icon effect; once its
		// alpha reaches 1 the same tap does.
		Game.Do("tap 934 706");
		Assert.Null(O("IconSelectionEffect(Clone)"));
		Game.Do("wait 1.5");
		Assert.Equal(1, screen.gameBGSpriteRenderer.color.a);
		Game.Do("tap 934 706");
		Assert.NotNull(O("IconSelectionEffect(Clone)"));
		// The home icon brings the hub back with every character and activity active, and the
		// dressup screen turns itself off within two more seconds.
		Game.Do("tap 90 706", "wait 1.7");
		Assert.Equal("MenuGames", Application.loadedLevelName);
		Assert.True(hub.gameObject.activeSelf);
		Assert.True(hub.homeBGgameObject.activeSelf);
		Assert.All(hub.characterObjects, c => Assert.True(c.activeSelf));
		Assert.All(hub.activitySelectionObjects, a => Assert.True(a.activeSelf));
		Game.Do("wait 2");
		Assert.False(screen.gameObject.activeSelf);

		// Holding an activity for 0.6 seconds loads its scene.
		Game.Do("hold 742.4 460.8 0.6");
		Assert.Equal("ArjunaQuiz", Application.loadedLevelName);
	}

	[Fact]
	public void TheMainMenuIconLoadsHome()
	{
		Game.Start("MenuGames");
		Game.Do("tap 204.8 230", "wait 5.5", "hold 90 706 0.6");
		Assert.Equal("Home", Application.loadedLevelName);
	}

	[Fact]
	public void DraggingLightsTheActivityUnderTheFingerAndLoadsItAfterTwoThirdsOfASecond()
	{
		Game.Start("MenuGames");
		ActivitySelectionAndPlay hub = Game.Find<ActivitySelectionAndPlay>();
		// The highlight follows the finger: the first activity lights after 0.55 seconds, and
		// moving down to y 307.2 lights the third and clears the first. Its scene loads between
		// 0.5 and 0.7 seconds after the highlight moved.
		Game.Do("down 742.4 614.4", "move 742.4 600", "wait 0.55");
		Assert.True(hub.activityHighlightSpriteObjects[0].activeSelf);
		Game.Do("move 742.4 307.2", "wait 0.5");
		Assert.True(hub.activityHighlightSpriteObjects[2].activeSelf);
		Assert.False(hub.activityHighlightSpriteObjects[0].activeSelf);
		Assert.Equal("MenuGames", Application.loadedLevelName);
		Game.Do("wait 0.2");
		Assert.Equal("ArjunaColouring", Application.loadedLevelName);
	}

	[Fact]
	public void EnteringAnActivityRestartsTheCount()
	{
		Game.Start("MenuGames");
		ActivitySelectionAndPlay hub = Game.Find<ActivitySelectionAndPlay>();
		// Moving onto an activity sets the highlight time back to zero even when 1.5 seconds had
		// built up.
		hub.activityHighlightedSince = 1.5f;
		Game.Do("move 742.4 614.4");
		Assert.Equal(0, hub.activityHighlightedSince);
	}

	static int FingerDownHandlers()
	{
		// Reads the private static event field by reflection and counts its delegates, with null
		// meaning no handler at all.
		Delegate d = (Delegate)typeof(LeanTouch).GetField("OnFingerDown", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		return d == null ? 0 : d.GetInvocationList().Length;
	}

	[Fact]
	public void DraggingAddsNoFingerDownHandlerAndDisablingRemovesIt()
	{
		Game.Start("MenuGames");
		int before = FingerDownHandlers();
		// A drag must not subscribe the hub again, and turning the hub off removes exactly one
		// handler.
		Game.Do("drag 400 700 500 650");
		Assert.Equal(before, FingerDownHandlers());
		Game.Find<ActivitySelectionAndPlay>().gameObject.SetActive(false);
		Assert.Equal(before - 1, FingerDownHandlers());
	}

	[Fact]
	public void LocksShowUnpaidAndPlayPauseFreezesAndResumesThePlayingSounds()
	{
		Game.Start("MenuGames");
		Assert.True(O("LockArjunaQuiz").activeSelf);
		Assert.True(O("GameSelectionEffect1").activeSelf);
		AccessAllGames access = Game.Find<AccessAllGames>();
		AudioSource hubAudio = Game.Find<ActivitySelectionAndPlay>().audioSource;
		// Pausing sets the time scale to 0 and stops the selection sound; resuming sets it back to
		// 1 and restarts that sound, while the hub source whose clip was swapped meanwhile stays
		// silent.
		access.playAudio(access.clipGameSelection);
		access.playPauseGameplay();
		Assert.Equal(0, Time.timeScale);
		Assert.False(access.aSourceGameSelection.isPlaying);
		hubAudio.clip = Make.Clip("Other");
		access.playPauseGameplay();
		Assert.Equal(1, Time.timeScale);
		Assert.True(access.aSourceGameSelection.isPlaying);
		Assert.False(hubAudio.isPlaying);
	}
}

/*
 * Plays the Story and StoryLoader scenes, checking how pages advance, how a bird song interrupts
 * the story, the tap-effect gates, the additive loading of the story parts, animated pieces
 * following their objects, and the chapter list's locks and parallax.
 */
using System.Linq;
using GAF.Core;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoryPageTests
{
	[Fact]
	public void PagesRunToTheEndByWaitsTapsAndTheSpaceKey()
	{
		// Page 2 has no parent object of its own, which the pages allow; its objects are kept out
		// of the way.
		Game.Start("Story", () =>
		{
			StoryAnimatorController.StoryPage page2 = Game.Find<StoryAnimatorController>().pages[1];
			page2.pageParent.SetActive(false);
			page2.pageParent = null;
		});
		Assert.True(Game.Logged("animation: Page1Actor plays Page1Phase1"));
		Assert.True(Game.Logged("sound: Page1Phase1Sound (AudioManager)"));
		Assert.True(GameObject.Find("Page1Actor").GetComponent<GAFMovieClip>().isPlaying());
		// A tap in the first phase starts nothing at once; the second phase's sound is logged only
		// after the next second.
		Game.Do("tap 819 154");
		Assert.False(Game.Logged("Page1Phase2"));
		Game.Do("wait 1");
		Assert.True(Game.Logged("sound: Page1Phase2Sound (AudioManager)"));
		// A tap at the end of page 1 removes its actor and opens page 2.
		Game.Do("tap 819 154");
		Assert.False(GameObject.Find("Page1Actor"));
		Assert.True(Game.Logged("sound: Page2Phase1Sound (AudioManager)"));
		// Page 2 opens with a TIME phase, which moves on by itself.
		Game.Do("wait 1");
		Assert.True(Game.Logged("sound: Page2Phase2Sound (AudioManager)"));
		// Space advances the story the same way a tap does.
		Game.Do("key Space");
		Assert.True(Game.Logged("animation: Page3Actor plays Page3Phase1"));
		// Page 3's first phase does not move on by time; after 1.2 s it still waits for the tap.
		Game.Do("wait 1.2");
		Assert.False(Game.Logged("Page3Phase2"));
		Game.Do("tap 819 154");
		Assert.True(Game.Logged("sound: Page3Phase2Sound (AudioManager)"));
		Game.Do("wait 1");
		// Going past the last page logs a warning each time and leaves page 3 in place.
		Assert.True(Game.Logged("warning: no more pages"));
		Game.Do("key Space");
		Assert.Equal(2, Game.Count("no more pages"));
		Assert.True(GameObject.Find("Page3"));
	}
}

public class StoryAroundThePagesTests
{
	[Fact]
	public void ABirdSongPausesTheStoryAndStoppingItResumes()
	{
		Game.Start("Story");
		AudioSource pageSound = GameObject.Find("AudioManager").GetComponent<AudioSource>();
		// Tapping a bird plays its song, silences the page sound and stops the story animator; the
		// freeze screen appears only 0.2 s later.
		Game.Do("tap 973 691");
		Assert.True(Game.Logged("sound: BirdSong2 (SongController)"));
		Assert.False(pageSound.isPlaying);
		Assert.Equal(0, StoryController._main._anim.speed);
		Assert.False(GameObject.Find("FreezeScreen"));
		Game.Do("wait 0.2");
		Assert.True(GameObject.Find("FreezeScreen"));
		// While a song plays, another bird's tap is ignored.
		Game.Do("tap 51 691");
		Assert.Equal(0, Game.Count("BirdSong1"));
		Game.Do("send SongController stopSongFromStory");
		Assert.True(pageSound.isPlaying);
		Assert.Equal(1, StoryController._main._anim.speed);
		Game.Do("wait 0.2");
		Assert.False(GameObject.Find("FreezeScreen"));

		// Bird taps are also ignored while the panel text is revealed and while the reveal
		// animation runs; a second later the same tap plays.
		StoryController._main.panelTextRevealed = true;
		Game.Do("tap 51 691");
		Assert.Equal(0, Game.Count("BirdSong1"));
		StoryController._main.panelTextRevealed = false;
		StoryController._main._anim.Play("reveal");
		Game.Do("tap 51 691");
		Assert.Equal(0, Game.Count("BirdSong1"));
		Game.Do("wait 1", "tap 51 691");
		Assert.True(Game.Logged("sound: BirdSong1 (SongController)"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ATapEffectFiresOnceASecondAndNotWhilePaused(bool atLeftEnd)
	{
		// The sound's own gate (its delay) set shorter than the one-second gate, so that one shows.
		Game.Start("Story", () =>
		{
			ParticleIntractivity tree = GameObject.Find("Tree").GetComponent<ParticleIntractivity>();
			tree.delay = 0.5f;
			tree.interactivityAtLeftEnd = atLeftEnd;
		});
		// Both values of atLeftEnd give the same results for these taps.
		Assert.Null(GameObject.Find("TreeSparkle"));
		Game.Do("tap 282 154");
		Assert.True(GameObject.Find("TreeSparkle"));
		Assert.Equal(1, Game.Count("sound: TreeRustle (AudioEffects)"));
		// At 0.6 s the sparkle has gone, and a second tap still falls inside the one-second gate,
		// so nothing fires.
		Game.Do("wait 0.6");
		Assert.False(GameObject.Find("TreeSparkle"));
		Game.Do("tap 282 154");
		Assert.False(GameObject.Find("TreeSparkle"));
		Assert.Equal(1, Game.Count("sound: TreeRustle"));
		Game.Do("wait 0.5");
		// At 1.1 s the gate is open, but the tap is ignored while paused; once unpaused, the tap
		// fires the second rustle.
		StoryController._main.playPause = true;
		Game.Do("tap 282 154");
		Assert.Equal(1, Game.Count("sound: TreeRustle"));
		StoryController._main.playPause = false;
		Game.Do("tap 282 154");
		Assert.Equal(2, Game.Count("sound: TreeRustle"));

		// At the tap's place: the screen point turned into the world, at the object's depth.
		GameObject.Find("Tree").GetComponent<ParticleIntractivity>().effectAtMousePosition = true;
		Game.Do("wait 1", "tap 282 154");
		// Single also checks that exactly one clone exists.
		Vector3 burst = Engine.AllObjects().Single(g => g.name == "TreeSparkle(Clone)").transform.position;
		Assert.Equal(-3, burst.x, 1);
		Assert.Equal(-3, burst.y, 1);
		Assert.Equal(0, burst.z, 1);
	}

	[Fact]
	public void TheStoryPartsLoadInOrderUnderWorld()
	{
		Game.Start("Story");
		Game.Do("wait 1");
		// All 19 parts load additively in numeric order within the first second.
		var loads = Engine.LogLines.Where(l => l.StartsWith("scene: StoryPart")).ToList();
		Assert.Equal(Enumerable.Range(1, 19).Select(i => "scene: StoryPart" + i + " (additive) loaded"), loads);
		Assert.True(Game.Find<loadAdditionlLevel>().allLevelsAreLoaded);
		Transform world = GameObject.Find("WORLD").transform;
		Assert.Same(world, GameObject.Find("StoryPart7").transform.parent);
		Assert.Same(world, GameObject.Find("River").transform.parent);
		// No object keeps the name StoryPart1 after loading.
		Assert.Null(GameObject.Find("StoryPart1"));
	}

	[Fact]
	public void AnimatedPiecesFollowTheirObjects()
	{
		Game.Start("Story");
		GAFMovieClip clip = GameObject.Find("Page1Actor").GetComponent<GAFMovieClip>();
		GameObject page = GameObject.Find("Page1");
		// Deactivating the page stops its clip, and reactivating it restarts the clip from frame
		// 1.
		page.SetActive(false);
		Assert.False(clip.isPlaying());
		page.SetActive(true);
		Assert.True(clip.isPlaying());
		Assert.Equal(1u, clip.currentFrameNumber);

		GameObject crown = GameObject.Find("Crown");
		SpriteRenderer head = GameObject.Find("KrishnaHead").GetComponent<SpriteRenderer>();
		// A head sprite named Crown hides the crown object's renderer and its GAF visibility;
		// another sprite shows the crown again.
		head.sprite = Sprite.Create("Crown");
		Game.Do("wait 0.1");
		Assert.False(crown.GetComponent<SpriteRenderer>().enabled);
		Assert.False(crown.GetComponent<GAF.Objects.GAFObject>().serializedProperties.visible);
		head.sprite = Sprite.Create("Head");
		Game.Do("wait 0.1");
		Assert.True(crown.GetComponent<SpriteRenderer>().enabled);
	}
}

public class ChapterListTests
{
	[Fact]
	public void ChaptersAboveTheFreeOnesAreLockedAndADragMovesTheParallaxLayers()
	{
		Game.Start("StoryLoader");
		// Chapter 3 is locked, with an opaque lock and a grey image, while chapter 2 is free.
		Assert.Equal(1, GameObject.Find("Chapter3Lock").GetComponent<Image>().color.a);
		Assert.Equal(Color.grey, GameObject.Find("Chapter3").GetComponent<Image>().color);
		Assert.Equal(0, GameObject.Find("Chapter2Lock").GetComponent<Image>().color.a);
		Assert.Equal(Color.white, GameObject.Find("Chapter2").GetComponent<Image>().color);
		Assert.Equal(-3, GameObject.Find("LoaderLayer").transform.position.x);

		// A 512-pixel drag to the left moves the scroll to 0.5 and shifts Mountains and Clouds by
		// different amounts, while LoaderLayer stays at x -3.
		Game.Do("drag 800 400 288 400");
		Assert.Equal(0.5f, Game.Find<UnityEngine.UI.ScrollRect>().normalizedPosition.x, 3);
		Assert.Equal(2f, GameObject.Find("Mountains").transform.position.x, 3);
		Assert.Equal(1f, GameObject.Find("Clouds").transform.position.x, 3);
		Assert.Equal(-3, GameObject.Find("LoaderLayer").transform.position.x);
	}
}

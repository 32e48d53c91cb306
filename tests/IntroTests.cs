/*
 * Walks the intro through 21 stages: after each 1.1 seconds the clip stops on frame 30 times the
 * stage, and the particle button sits at that stage's position moved by -2 on z. Tapping the
 * button plays the clip on; Home loads between 0.9 and 1.1 seconds after the last tap.
 */
using GAF.Core;
using UnityEngine;
using Xunit;

public class IntroTests
{
	[Fact]
	public void TheParticleLeadsStageByStageAndHomeLoadsASecondAfterStage22()
	{
		Game.Start("Intro");
		GAFMovieClip clip = Object.FindObjectOfType<GAFMovieClip>();
		GameObject button = GameObject.Find("TapButton");
		for (int stage = 1; stage <= 21; stage++)
		{
			Game.Do("wait 1.1");
			Assert.Equal((uint)(30 * stage), clip.currentFrameNumber);
			Assert.False(clip.isPlaying());
			Assert.True(button.GetComponent<ParticleSystem>().isPlaying);
			Assert.Equal((Vector3)IntroScene.StagePosition(stage) + new Vector3(0, 0, -2), button.transform.position);
			if (stage == 1)
			{
				// A tap away from the button leaves the clip stopped.
				Game.Do("tap 1000 10");
				Assert.False(clip.isPlaying());
			}
			Game.Do("tap " + Game.At(button));
			Assert.True(clip.isPlaying());
		}
		Game.Do("wait 0.9");
		Assert.Equal("Intro", Application.loadedLevelName);
		Game.Do("wait 0.2");
		Assert.Equal("Home", Application.loadedLevelName);
		Assert.True(Game.Logged("scene: Home loaded"));
	}
}

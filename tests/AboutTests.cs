/*
 * Drives the About scene with keys, vertical drags, a wheel message and a tap, and checks the page
 * number and the sounds in the log. Ambient sound starts at once, while a page's narration starts
 * only after about two seconds without input.
 */
using UnityEngine;
using Xunit;

public class AboutTests
{
	[Fact]
	public void PagesTurnByKeysAndSwipesWithNarrationOnceIdleAndTheWheelJumps()
	{
		Game.Start("AboutMahabharata");
		aboutMahabarataControl about = Game.Find<aboutMahabarataControl>();
		Assert.True(Game.Logged("sound: 1 (Ambient)"));
		Assert.False(Game.Logged("(Narration)"));
		Game.Do("wait 2.1");
		Assert.Equal(1, Game.Count("sound: 1 (Narration)"));
		// UpArrow on the first page leaves it at page 1, and the second wait adds no second
		// narration of page 1.
		Game.Do("key UpArrow", "wait 2.1");
		Assert.Equal(1, about.currentScene);
		Assert.Equal(1, Game.Count("sound: 1 (Narration)"));

		Game.Do("key DownArrow");
		Assert.Equal(2, about.currentScene);
		Assert.False(about.audioVoice.isPlaying);
		Assert.True(Game.Logged("animation: AboutControl plays page2"));
		// A drag upward from y 200 to 500 turns forward one page, the reverse drag turns back one,
		// and a sideways drag turns none.
		Game.Do("wait 2.1", "drag 300 200 300 500");
		Assert.True(Game.Logged("sound: 2 (Narration)"));
		Assert.Equal(3, about.currentScene);
		Game.Do("drag 300 500 300 200");
		Assert.Equal(2, about.currentScene);
		Game.Do("drag 200 600 600 600");
		Assert.Equal(2, about.currentScene);

		// From page 8, neither DownArrow nor an upward drag goes further.
		about.currentScene = 8;
		Game.Do("key DownArrow", "drag 300 200 300 500");
		Assert.Equal(8, about.currentScene);

		// The wheel lands on page 6 with a click but no page 6 narration; the tap at 666 230 then
		// picks page 4 with a second click, and its narration follows after the idle wait.
		Game.Do("send AboutControl intoParvaWheel", "wait 2.5");
		Assert.Equal(6, about.currentScene);
		Assert.True(Game.Logged("sound: WheelClick (Click)"));
		Assert.False(Game.Logged("sound: 6"));
		Game.Do("tap 666 230");
		Assert.Equal(4, about.currentScene);
		Assert.Equal(2, Game.Count("sound: WheelClick (Click)"));
		Game.Do("wait 2.1");
		Assert.True(Game.Logged("sound: 4 (Narration)"));
	}
}

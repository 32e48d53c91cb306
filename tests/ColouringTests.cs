/*
 * Plays the colouring scene by taps and drags at screen points, then reads pixels of the texture
 * being painted and the state of its components. Covers picking a picture, brush strokes with
 * chosen colours and sizes, the fill mode on separate regions, saving a PNG, the exit dialog and
 * the shrinking of buttons under the pointer. C looks up the ColouringLatest object anew on each
 * use, so it stays valid after every Game.Start.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ColouringTests
{
	static ColouringLatest C { get { return Game.Find<ColouringLatest>(); } }
	static Color Pixel(int x, int y) { return C.baseTextureToPaint.GetPixel(x, y); }
	/// <summary>
	/// A stroke made before any colour is chosen paints in entry 7 of ColouringScene.Colors, and
	/// the tap at 397 46 chooses entry 2.
	/// </summary>
	static Color Brown { get { return ColouringScene.Colors[7]; } }
	static Color Blue { get { return ColouringScene.Colors[2]; } }

	[Fact]
	public void PicturesOpenClearedPaintFillSaveAndExit()
	{
		Game.Start("ArjunaColouring");
		Game.Do("tap 819 384");
		Assert.True(C.imageOutlineGObj[2].activeSelf);
		Assert.False(C.imageOutlineGObj[0].activeSelf);
		Assert.Same(C.paintingBaseImg[2], C.baseTextureToPaint);
		Assert.Equal(C.BGColor, Pixel(100, 600));

		// A stroke along y 300 colours pixels 6 above the line but not 12, which bounds the width
		// of the starting brush.
		Game.Do("drag 300 300 400 300");
		Assert.Equal(Brown, Pixel(350, 300));
		Assert.Equal(Brown, Pixel(350, 306));
		Assert.Equal(C.BGColor, Pixel(350, 312));
		// After choosing blue, the tap at 51 538 selects the big brush, whose highlight takes the
		// chosen colour while the medium one is hidden.
		Game.Do("tap 397 46", "tap 51 538");
		Assert.Equal(Blue, C.bigBrushColorSelectionHighlightSpriteR.color);
		Assert.False(C.mediumBrushColorSelectionHighlightSpriteR.enabled);
		Game.Do("drag 300 500 400 500");
		Assert.Equal(Blue, Pixel(350, 512));
		// With the brush at 51 230 the stroke reaches y 651 but not 655, so it is thinner than the
		// big one.
		Game.Do("tap 51 230", "drag 300 650 400 650");
		Assert.Equal(Blue, Pixel(350, 651));
		Assert.Equal(C.BGColor, Pixel(350, 655));
		// A stroke that starts off screen at x -20 paints nothing, even where it later crosses the
		// picture.
		Game.Do("drag -20 200 400 200");
		Assert.Equal(C.BGColor, Pixel(350, 200));

		Game.Do("tap 973 384");
		Assert.True(C.saveResumeAndExit);
		Game.Do("tap 513 461");
		Assert.True(C.colorFill);
		Assert.True(C.separatedImgSpriteRAndColliderPackageGObj[2].activeSelf);
		SpriteRenderer regionA = GameObject.Find("ChariotRegionA").GetComponent<SpriteRenderer>();
		SpriteRenderer regionB = GameObject.Find("ChariotRegionB").GetComponent<SpriteRenderer>();
		// In fill mode a tapped region stays white on the same frame and shows the colour only
		// after 0.1 seconds.
		Game.Do("tap 358.4 460.8");
		Assert.Equal(Color.white, regionA.color);
		Game.Do("wait 0.1");
		Assert.Equal(Blue, regionA.color);
		Game.Do("tap 266.2 46", "tap 665.6 460.8", "wait 0.1");
		Assert.Equal((Color)ColouringScene.Colors[1], regionB.color);

		// Saving logs success, and since each start has a new data folder exactly one PNG is found
		// there.
		Game.Do("tap 973 230");
		Assert.True(Game.Logged("log: Success : "));
		Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png"));

		Game.Do("tap 973 714");
		Assert.True(C.resumeSelection.activeSelf);
		Game.Do("send Colouring ResumeGameplay");
		Assert.False(C.saveResumeAndExit);
		Game.Do("tap 973 714", "tap 514 468");
		Assert.Equal("MenuGames", Application.loadedLevelName);
	}

	[Fact]
	public void LeavingFillModeRebuildsAScreenSizedPictureFromAnUntouchedOriginal()
	{
		Game.Start("ArjunaColouring");
		// Enters fill mode and leaves it, each time confirmed at 513 461; the painted texture
		// comes back at 1024 by 768 while the kept original is still 16 pixels wide, and paint
		// strokes land again.
		Game.Do("tap 205 384", "tap 973 384", "tap 513 461", "tap 973 538", "tap 513 461");
		Assert.False(C.colorFill);
		Assert.Equal(1024, C.baseTextureToPaint.width);
		Assert.Equal(768, C.baseTextureToPaint.height);
		Assert.Equal(16, C.paintingBaseImgOriginal[0].width);
		Game.Do("drag 600 300 700 300");
		Assert.Equal(Brown, Pixel(650, 300));
	}

	[Fact]
	public void WithMixingOnARegionTakesTheMixedColour()
	{
		Game.Start("ArjunaColouring");
		Game.Do("tap 205 384", "tap 973 384", "tap 513 461", "tap 358.4 460.8");
		// With colorMixed set, the region takes mixedColor even though selectedColor is clear.
		C.colorMixed = true;
		C.mixedColor = Color.green;
		C.selectedColor = Color.clear;
		Game.Do("wait 0.1");
		Assert.Equal(Color.green, GameObject.Find("ArjunaRegionA").GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void AButtonShrinksOnlyWhenItWouldActAndNeverUnderTheDialog()
	{
		Game.Start("ArjunaColouring");
		Game.Do("tap 205 384");
		Transform fill = C.fillGObj.transform, paint = C.paintGObj.transform;
		// The paint button keeps full size under the pointer while painting is already on; the
		// fill button shrinks to 0.95 and recovers when the pointer leaves. While the exit dialog
		// is open the save button does not shrink.
		Game.Do("move 973 538");
		Assert.Equal(Vector3.one, paint.localScale);
		Game.Do("move 973 384");
		Assert.Equal(0.95f, fill.localScale.x);
		Game.Do("move 700 700");
		Assert.Equal(Vector3.one, fill.localScale);
		Game.Do("tap 973 714", "move 973 230");
		Assert.Equal(Vector3.one, C.saveGObj.transform.localScale);
		Game.Do("send Colouring ResumeGameplay", "move 700 700", "move 973 230");
		Assert.Equal(0.95f, C.saveGObj.transform.localScale.x);
	}
}

/*
 * Builds ColouringLatest's object graph the way an Inspector would fill it: a home root with three
 * picture tiles, and a gameplay root holding the painting base, brushes, option buttons, colour
 * bowls and each picture's regions. Per-picture arrays share the index 0..2 of nameOfPaintingImg.
 * Gameplay and the dialog start inactive, so the scene opens on the home tiles.
 */
using UnityEngine;

/// "ArjunaColouring": three picture tiles (home), the painting area with brushes, eight colour bowls,
/// paint/fill/close/save buttons, each picture's two fill regions, the dialog's GUISkin and a
/// CaptureAndSave object. The dialog's IMGUI buttons are the switch (paint/fill) and exit.
public static class ColouringScene
{
	/// <summary>
	/// Bowl order: c.colors is this same array, so BowlN uses index N-1, e.g. Bowl3 is (0,0,255).
	/// </summary>
	public static readonly Color32[] Colors = { new Color32(255, 0, 0, 255), new Color32(255, 255, 0, 255), new Color32(0, 0, 255, 255), new Color32(0, 0, 0, 255), new Color32(255, 255, 255, 255), new Color32(0, 255, 0, 255), new Color32(255, 128, 0, 255), new Color32(128, 64, 0, 255) };

	/// <summary>
	/// Gives a button the scaling effect, linked back to the main colouring object.
	/// </summary>
	static ObjectScalingEffectClrLatest Scaling(GameObject go, GameObject main)
	{
		ObjectScalingEffectClrLatest s = go.AddComponent<ObjectScalingEffectClrLatest>();
		s.gObjColouringLatest = main;
		return s;
	}

	public static void Build()
	{
		Make.Camera();
		Make.Obj("LeanTouch").AddComponent<Lean.LeanTouch>();
		Make.Obj("CaptureAndSave").AddComponent<CaptureAndSave>();
		GameObject main = Make.Obj("Colouring");
		ColouringLatest c = main.AddComponent<ColouringLatest>();
		c.homeGObj = Make.Obj("ColouringHome");
		c.gameplayGObj = Make.Obj("ColouringGameplay");
		c.paintingAreaPosition = c.gameplayGObj.transform;
		c.paintingBaseRenderer = Make.Obj("PaintingBase", 0, 0, c.gameplayGObj).AddComponent<MeshRenderer>();
		GameObject renderCamera = Make.Obj("PaintingCamera", 0, 0, c.gameplayGObj);
		c.cameraRenderingPaintingBase = renderCamera.AddComponent<Camera>();
		// The painting camera is created disabled.
		c.cameraRenderingPaintingBase.enabled = false;
		c.audioSource = Make.Source(Make.Obj("ColouringAudio"));
		c.aClipObjectSelection = Make.Clip("ObjectSelection", 0.3f);
		c.aClipColourMixing = Make.Clip("ColourMixing");
		c.aClipPainting = Make.Clip("Painting");
		c.nameOfPaintingImg = new[] { "Arjuna", "Krishna", "Chariot" };
		c.paintingBaseImg = new Texture2D[4];
		c.paintingBaseImgOriginal = new Texture2D[3];
		c.imgHomeSelection = new GameObject[3];
		c.imageOutlineGObj = new GameObject[3];
		c.separatedImgSpriteRAndColliderPackageGObj = new GameObject[3];
		// Four textures of 16x12: the three pictures by name, plus a fourth, "FillBase", that has
		// no original.
		for (int i = 0; i < 4; i++) c.paintingBaseImg[i] = new Texture2D(16, 12) { name = i < 3 ? c.nameOfPaintingImg[i] : "FillBase" };
		for (int i = 0; i < 3; i++)
		{
			c.paintingBaseImgOriginal[i] = new Texture2D(16, 12) { name = c.nameOfPaintingImg[i] + "Original" };
			// Tiles sit at x -4, 0 and 4 with 2x2 colliders.
			c.imgHomeSelection[i] = Make.Button("Tile" + c.nameOfPaintingImg[i], -4 + 4 * i, 0, 2, 2, c.homeGObj);
			c.imageOutlineGObj[i] = Make.Obj("Outline" + c.nameOfPaintingImg[i], 0, 0, c.gameplayGObj);
			GameObject regions = c.separatedImgSpriteRAndColliderPackageGObj[i] = Make.Obj("Regions" + c.nameOfPaintingImg[i], 0, 0, c.gameplayGObj);
			foreach (string r in new[] { "A", "B" })
			{
				// Each picture has region A at x -2 and region B at x 2, both 3x2, and each region
				// fill component points back to main.
				GameObject region = Make.Button(c.nameOfPaintingImg[i] + "Region" + r, r == "A" ? -2 : 2, 1, 3, 2, regions);
				Make.Sprite(region, c.nameOfPaintingImg[i] + "Region" + r);
				region.AddComponent<spriteColorFillLatest>().gObjColouringLatest = main;
			}
		}
		c.bigBrushGObj = Make.Button("BigBrush", -6, 2, 0.8f, 0.8f, c.gameplayGObj);
		c.mediumBrushGObj = Make.Button("MediumBrush", -6, 0, 0.8f, 0.8f, c.gameplayGObj);
		c.smallBrushGObj = Make.Button("SmallBrush", -6, -2, 0.8f, 0.8f, c.gameplayGObj);
		c.bigBrushColorSelectionHighlightSpriteR = Make.Sprite(Make.Obj("BigBrushHighlight", 0, 0, c.bigBrushGObj), "Highlight");
		c.mediumBrushColorSelectionHighlightSpriteR = Make.Sprite(Make.Obj("MediumBrushHighlight", 0, 0, c.mediumBrushGObj), "Highlight");
		c.smallBrushColorSelectionHighlightSpriteR = Make.Sprite(Make.Obj("SmallBrushHighlight", 0, 0, c.smallBrushGObj), "Highlight");
		// The chained assignment disables the big and small highlights, leaving only the medium
		// brush highlighted.
		c.bigBrushColorSelectionHighlightSpriteR.enabled = c.smallBrushColorSelectionHighlightSpriteR.enabled = false;
		// Of the brushes, only the big one gets the scaling effect.
		Scaling(c.bigBrushGObj, main);
		c.paintGObj = Make.Button("Paint", 6, 2, 1, 1, c.gameplayGObj);
		c.fillGObj = Make.Button("Fill", 6, 0, 1, 1, c.gameplayGObj);
		c.closeGObj = Make.Button("Close", 6, 4.3f, 1, 1, c.gameplayGObj);
		c.saveGObj = Make.Button("Save", 6, -2, 1, 1, c.gameplayGObj);
		c.paintOptionSpriteR = Make.Sprite(c.paintGObj, null);
		c.fillOptionSpriteR = Make.Sprite(c.fillGObj, null);
		// These flags are how the paint and fill buttons' scaling components are told apart from
		// the plain close and save ones.
		Scaling(c.paintGObj, main).colorPaintOption = true;
		Scaling(c.fillGObj, main).colorFillObject = true;
		Scaling(c.closeGObj, main);
		Scaling(c.saveGObj, main);
		c.paintOptionSpriteNormal = Sprite.Create("PaintOn");
		c.paintOptionSpriteDisabled = Sprite.Create("PaintOff");
		c.fillOptionSpriteNormal = Sprite.Create("FillOn");
		c.fillOptionSpriteDisabled = Sprite.Create("FillOff");
		c.colors = Colors;
		c.colourBowls = new GameObject[8];
		// Bowls are spaced 1.3 apart, from x -4.5 (Bowl1) to 4.6 (Bowl8), at y -4.3, inside the
		// camera's -5..5 height.
		for (int i = 0; i < 8; i++) c.colourBowls[i] = Make.Button("Bowl" + (i + 1), -4.5f + 1.3f * i, -4.3f, 1, 0.8f, c.gameplayGObj);
		c.BGColor = new Color(1, 0.98f, 0.9f);
		// The four custom styles take indexes 0 to 3 in this order.
		c.colouringGUISkin = new GUISkin { customStyles = new[] { new GUIStyle("style0"), new GUIStyle("style1"), new GUIStyle("exit"), new GUIStyle("switch") } };
		c.modePaint = new Texture2D(4, 4) { name = "ModePaint" };
		c.modeFill = new Texture2D(4, 4) { name = "ModeFill" };
		c.resumeSelection = Make.Obj("Dialog");
		c.resumeSelection.SetActive(false);
		// Both the dialog and gameplay start hidden, so only the home tiles are active at first.
		c.gameplayGObj.SetActive(false);
	}
}

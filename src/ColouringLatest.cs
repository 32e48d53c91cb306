/*
 * Runs a touch colouring screen where a chosen picture slot is copied to screen size, cleared to
 * BGColor and painted by dragging, with Brush and Eraser drawing line segments between successive
 * frame positions into baseTextureToPaint. Taps arrive through LeanTouch in OnFingerDown, which
 * raycasts and compares the hit object with the picture, brush, colour bowl, paint, fill, close
 * and save objects. Fill mode hides the painted renderer, shows a per-picture sprite and collider
 * object and points baseTextureToPaint at the last paintingBaseImg slot. Setting saveResumeAndExit
 * opens an overlay that blocks strokes and tool taps while OnGUI draws either a paint/fill switch
 * or a leave-to-menu button.
 */
using UnityEngine;
using System;
using Lean;
using System.Linq;
using System.IO;

public class ColouringLatest : MonoBehaviour {
	
	public GameObject bigBrushGObj;
	public GameObject mediumBrushGObj;
	public GameObject smallBrushGObj;
	public bool eraserSelected;

	public float brushSize = 10;
	private float brushHardness = 50;
	public float eraserSize = 10;
	private float eraserHardness = 30;
	public float amtOfColorMixed;
	public Color selectedColor = Color.white;
	public Color lastSelectedColor = Color.white;

	
	private Vector2 dragStart = Vector2.zero;
	private Vector2 dragEnd = Vector2.zero;
	private Vector2 preDrag = Vector2.zero;
	
	private Drawing.BezierPoint[] BezierPoints;
	public	Color mixedColor = Color.white;
	/// <summary>
	/// Eraser paints this colour over strokes; it is white and does not follow BGColor.
	/// </summary>
	private Color eraserColor = Color.white;
	
	/// <summary>
	/// Pointer offsets are divided by this and rounded to get texture pixels, so at zoom 2 a press
	/// 300 px from the left edge lands on texture column 150.
	/// </summary>
	public float zoom = 1;
	public Drawing.Samples AntiAlias = Drawing.Samples.Samples4;
	
	private Texture2D tempTex;

	public Texture2D baseTextureToPaint;
	private Rect imgRect;
	private Rect imgRectPaintingScreen;
	public Transform paintingAreaPosition;

	/// <summary>
	/// One slot per home picture, indexed by selectedImgFromHomeCount, plus a final slot that fill
	/// mode draws into; the slots are replaced by screen-sized copies at startup.
	/// </summary>
	public Texture2D[] paintingBaseImg;
	/// <summary>
	/// Parallel to paintingBaseImg by index; ResizingBaseTextureAgain rebuilds a slot from here, so
	/// these are never painted on.
	/// </summary>
	public Texture2D[] paintingBaseImgOriginal;
	
	RaycastHit hit;
	Ray ray;
	
	/// <summary>
	/// Gates every stroke in Update; Start sets it, and so does each colour bowl tap.
	/// </summary>
	public bool colorSelectedForPaint;
	
	public bool multipleColorSelectionForMixing;

	public AudioSource audioSource;
	public AudioClip aClipObjectSelection;
	public AudioClip aClipColourMixing;
	public AudioClip aClipPainting;

	public bool colorPalleteMoveIn;
	public bool colorPalleteMovedIn;
	public bool colorPalleteMoveOut;
	public float colorPalleteMoveInOutSpeed;
	public bool colorMixed;
	/// <summary>
	/// Only the press check in Update reads this, so while it is true a press inside the picture
	/// starts no stroke.
	/// </summary>
	public bool fingerOnColorPallete;

	public Camera cameraRenderingPaintingBase;
	/// <summary>
	/// Index shared by paintingBaseImg, paintingBaseImgOriginal, imageOutlineGObj,
	/// separatedImgSpriteRAndColliderPackageGObj and nameOfPaintingImg.
	/// </summary>
	public int selectedImgFromHomeCount;
	public Renderer paintingBaseRenderer;
	private Texture2D newTex;

	public int imgHeight;
	public int imgWidth;

	public string[] nameOfPaintingImg;
	public string imgFileName;
	public string imgFileSaveLoc;

	public bool colorFill;
	public bool redColorSelected;
	public bool yellowColorSelected;
	public bool blueColorSelected;
	public bool blackColorSelected;
	public bool whiteColorSelected;

	public bool boolColorSelectedForPainting;

	public GameObject paintGObj;
	public GameObject fillGObj;
	public GameObject[] separatedImgSpriteRAndColliderPackageGObj;
	public GameObject[] imageOutlineGObj;

	public bool helpDetails;
	public GUISkin colouringGUISkin;
	public  GameObject closeGObj;
	public GameObject saveGObj;
	public GameObject gameplayGObj;
	public GameObject homeGObj;

	public GameObject[] colourBowls;
	/// <summary>
	/// Indexed by colour bowl position, so it needs at least colourBowls.Length entries, and Start
	/// also reads index 7.
	/// </summary>
	public Color32[] colors;

	public SpriteRenderer bigBrushColorSelectionHighlightSpriteR;
	public SpriteRenderer mediumBrushColorSelectionHighlightSpriteR;
	public SpriteRenderer smallBrushColorSelectionHighlightSpriteR;
	public SpriteRenderer paintOptionSpriteR;
	public SpriteRenderer fillOptionSpriteR;

	public Sprite paintOptionSpriteNormal;
	public Sprite paintOptionSpriteDisabled;
	public Sprite fillOptionSpriteNormal;
	public Sprite fillOptionSpriteDisabled;

	public bool bigBrushSelected;
	public bool mediumBrushSelected;
	public bool smallBrushSelected;

	public Color BGColor;

	public GameObject[] imgHomeSelection;

	/// <summary>
	/// While true, Update starts and continues no strokes, OnFingerDown ignores tool taps and OnGUI
	/// draws the overlay button; home picture taps still go through.
	/// </summary>
	public bool saveResumeAndExit;
	/// <summary>
	/// Chooses which overlay button OnGUI draws: the paint/fill switch when true, the leave-to-menu
	/// button when false.
	/// </summary>
	public bool saveResumeAndExitFromPaintFillOption;
	public GameObject resumeSelection;

	public Texture2D modePaint;
	public Texture2D modeFill;

	CaptureAndSave snapShot;

	public bool resizeColouringScreen;

	/// <summary>
	/// Reading the screen size first makes this ResizingBaseTexture produce screen-sized copies;
	/// Update repeats the resize once on its first frame.
	/// </summary>
	void Awake(){

		imgHeight = Screen.height;
		imgWidth = Screen.width;

		ResizingBaseTexture();
	}

	void Start(){
		// The save button calls into this, so the scene needs a CaptureAndSave component.
		snapShot = (CaptureAndSave)FindObjectOfType(typeof(CaptureAndSave));

		selectedImgFromHomeCount = AccessAllGames.selectedImageNo;

		// Hides every outline and fill package so only the selected picture's ones are shown
		// below.
		ResetImagesToPaintAndFill ();
		imageOutlineGObj[selectedImgFromHomeCount].SetActive(true);

	
		if (colorFill) {
			paintingBaseRenderer.enabled = false;
			separatedImgSpriteRAndColliderPackageGObj [selectedImgFromHomeCount].SetActive (true);
			// Fill mode always draws into the last slot, whatever picture is selected.
			baseTextureToPaint = paintingBaseImg [paintingBaseImg.Length - 1];
			Color[] defTransparent = new Color[1];
			defTransparent [0] = BGColor;
			int miplevels = Mathf.Min (3, baseTextureToPaint.mipmapCount);
			
			// Lerp with t = 1 returns BGColor outright, so every pixel of the first min(3,
			// mipmapCount) mip levels becomes BGColor; a texture with one mip level clears only
			// level 0.
			for (var k = 0; k < miplevels; k++) {
				Color[] cols = baseTextureToPaint.GetPixels (k);
				
				for (var l = 0; l < cols.Length; l++) {
					cols [l] = Color.Lerp (cols [l], defTransparent [0], 1.0f);
				}
				
				baseTextureToPaint.SetPixels (cols, k);
			}
			
			// Apply(false) uploads the edited pixels without rebuilding mip maps, so levels past
			// the third keep their old pixels.
			baseTextureToPaint.Apply (false);
		} else {
			paintingBaseRenderer.enabled = true;
			// Paint mode clears the selected picture's own slot to BGColor in the same way.
			baseTextureToPaint = paintingBaseImg [selectedImgFromHomeCount];
			Color[] defTransparent = new Color[1];
			defTransparent [0] = BGColor;
			int miplevels = Mathf.Min (3, baseTextureToPaint.mipmapCount);
			
			for (var k = 0; k < miplevels; k++) {
				Color[] cols = baseTextureToPaint.GetPixels (k);
				
				for (var l = 0; l < cols.Length; l++) {
					cols [l] = Color.Lerp (cols [l], defTransparent [0], 1.0f);
				}
				
				baseTextureToPaint.SetPixels (cols, k);
			}
			
			baseTextureToPaint.Apply (false);
		}
		paintingBaseRenderer.material.mainTexture = baseTextureToPaint;

		mediumBrushSelected = true;

		mixedColor = Color.clear;
		// Starts on the medium brush, matching its highlight below and its size of 9 from the
		// brush buttons.
		brushSize = 9;
		

		selectedColor = colors [7];
		colorSelectedForPaint = true;
		mediumBrushColorSelectionHighlightSpriteR.enabled = true;
		mediumBrushColorSelectionHighlightSpriteR.color = selectedColor;

		// In paint mode this reassigns the same slot; in fill mode the last slot chosen above
		// stays.
		if (!colorFill) baseTextureToPaint = paintingBaseImg[selectedImgFromHomeCount];
		paintingBaseRenderer.material.mainTexture = baseTextureToPaint;
		imageOutlineGObj [selectedImgFromHomeCount].SetActive (true);

		// The active mode's button gets its normal sprite and the other its disabled one.
		if (colorFill) {
			fillOptionSpriteR.sprite = fillOptionSpriteNormal;
			paintOptionSpriteR.sprite = paintOptionSpriteDisabled;
		} else {
			fillOptionSpriteR.sprite = fillOptionSpriteDisabled;
			paintOptionSpriteR.sprite = paintOptionSpriteNormal;
		}
	}

	void OnGUI(){

		// Rect heights use Screen.width so each button is square; on a 1280 px wide screen the
		// mode button is about 219 px on each side.
		if (saveResumeAndExit) {
			if(saveResumeAndExitFromPaintFillOption){
				if(GUI.Button(new Rect (Screen.width * 0.41526717f,Screen.height * 0.28571427f,Screen.width * 0.17099236f,Screen.width * 0.17099236f), string.Empty,colouringGUISkin.customStyles[3])){
					saveResumeAndExit = false;
					playAudioClip (aClipObjectSelection, false);
					// Leaving fill mode rebuilds the picture's copy from its original at the
					// current screen size, so anything painted on it before is discarded, then
					// clears it to BGColor as Start does.
					if(colorFill){
						imgHeight = Screen.height;
						imgWidth = Screen.width;
						ResizingBaseTextureAgain (selectedImgFromHomeCount);
						baseTextureToPaint = paintingBaseImg [selectedImgFromHomeCount];
						separatedImgSpriteRAndColliderPackageGObj [selectedImgFromHomeCount].SetActive (false);
						paintingBaseRenderer.enabled = true;
						
						colorFill = false;
						playAudioClip (aClipObjectSelection, false);
						
						fillOptionSpriteR.sprite = fillOptionSpriteDisabled;
						paintOptionSpriteR.sprite = paintOptionSpriteNormal;
						
						Color[] defTransparent = new Color[1];
						defTransparent [0] = BGColor;
						int miplevels = Mathf.Min (3, baseTextureToPaint.mipmapCount);
						
						for (var k = 0; k < miplevels; k++) {
							Color[] cols = baseTextureToPaint.GetPixels (k);
							
							for (var l = 0; l < cols.Length; l++) {
								cols [l] = Color.Lerp (cols [l], defTransparent [0], 1.0f);
							}
							
							baseTextureToPaint.SetPixels (cols, k);
						}
						
						baseTextureToPaint.Apply (false);
						
						paintingBaseRenderer.material.mainTexture = baseTextureToPaint;
					}else if(!colorFill){
						baseTextureToPaint = paintingBaseImg [paintingBaseImg.Length - 1];
						separatedImgSpriteRAndColliderPackageGObj [selectedImgFromHomeCount].SetActive (true);
						paintingBaseRenderer.enabled = false;
						fillOptionSpriteR.sprite = fillOptionSpriteNormal;
						paintOptionSpriteR.sprite = paintOptionSpriteDisabled;
						
						colorFill = true;
						playAudioClip (aClipObjectSelection, false);
						paintingBaseRenderer.material.mainTexture = baseTextureToPaint;
					}

					saveResumeAndExitFromPaintFillOption = false;

					resumeSelection.SetActive(false);
				}

				// Set after the button is drawn, so the icon, showing the mode a press would
				// switch to, changes from the next GUI pass.
				if(colorFill){
					colouringGUISkin.customStyles[3].normal.background = modePaint;
				}else{
					colouringGUISkin.customStyles[3].normal.background = modeFill;
				}

			}else{
				// Marks colouring as the selected activity and clears the other flags before
				// loading the menu scene.
				if (GUI.Button (
					new Rect (Screen.width * 0.42977098f, Screen.height * 0.29365078f, Screen.width * 0.14503816f, Screen.width * 0.14503816f), string.Empty, colouringGUISkin.customStyles[2])) {
					saveResumeAndExitFromPaintFillOption = false;
					playAudioClip (aClipObjectSelection, false);
					AccessAllGames.singAsongSelected = false;
					AccessAllGames.quizSelected = false;
					AccessAllGames.dressupSelected = false;
					AccessAllGames.colouringSelected = true;
					AccessAllGames.puzzleSelected = false;
					AccessAllGames.gameSelectedFromActivityHome = false;
					Application.LoadLevel ("MenuGames");
					
				}
			}
		}
	}

	/// <summary>
	/// Paired with OnDisable so a disabled or destroyed screen gets no touch or capture callbacks.
	/// </summary>
	protected virtual void OnEnable()
	{
		LeanTouch.OnFingerDown += OnFingerDown;
		LeanTouch.OnFingerUp += OnFingerUp;
		
		CaptureAndSaveEventListener.onError += OnError;
		CaptureAndSaveEventListener.onSuccess += OnSuccess;
	}
	
	protected virtual void OnDisable()
	{		
		LeanTouch.OnFingerDown -= OnFingerDown;
		LeanTouch.OnFingerUp -= OnFingerUp;

		CaptureAndSaveEventListener.onError -= OnError;
		CaptureAndSaveEventListener.onSuccess -= OnSuccess;
	}
	
	void OnError(string error)
	{
		Debug.Log("Error : "+ error);
	}
	
	void  OnSuccess(string msg)
	{
		Debug.Log("Success : " + msg);
	}

	/// <summary>
	/// A tap whose ray hits no collider does nothing.
	/// </summary>
	public void OnFingerDown(LeanFinger finger)
	{
		// Main Camera in front of objects to be clicked
		ray = finger.GetRay();
		if (Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			// Checked before the helpDetails and overlay gates; a new picture reruns the Start
			// setup for its index but keeps the current brush and colour.
			for(int i = 0;i < imgHomeSelection.Length;i++){
				if(hit.collider.gameObject == imgHomeSelection[i]){
					gameplayGObj.SetActive(true);
					homeGObj.SetActive(false);
					
					selectedImgFromHomeCount = i;
					
					ResetImagesToPaintAndFill();
					imageOutlineGObj [selectedImgFromHomeCount].SetActive (true);
					
					if(colorFill){
						paintingBaseRenderer.enabled = false;
						separatedImgSpriteRAndColliderPackageGObj [selectedImgFromHomeCount].SetActive (true);
						baseTextureToPaint = paintingBaseImg [paintingBaseImg.Length-1];
						Color[] defTransparent = new Color[1];
						defTransparent [0] = BGColor;
						int miplevels = Mathf.Min (3, baseTextureToPaint.mipmapCount);
						
						for (var k = 0; k < miplevels; k++) {
							Color[] cols = baseTextureToPaint.GetPixels (k);
							
							for (var l = 0; l < cols.Length; l++) {
								cols [l] = Color.Lerp (cols [l], defTransparent [0], 1.0f);
							}
							
							baseTextureToPaint.SetPixels (cols, k);
						}
						
						baseTextureToPaint.Apply (false);
					}else{
						paintingBaseRenderer.enabled = true;
						baseTextureToPaint = paintingBaseImg [selectedImgFromHomeCount];
						Color[] defTransparent = new Color[1];
						defTransparent [0] = BGColor;
						int miplevels = Mathf.Min (3, baseTextureToPaint.mipmapCount);
						
						for (var k = 0; k < miplevels; k++) {
							Color[] cols = baseTextureToPaint.GetPixels (k);
							
							for (var l = 0; l < cols.Length; l++) {
								cols [l] = Color.Lerp (cols [l], defTransparent [0], 1.0f);
							}
							
							baseTextureToPaint.SetPixels (cols, k);
						}
						
						baseTextureToPaint.Apply (false);
					}

					paintingBaseRenderer.material.mainTexture = baseTextureToPaint;
					
					playAudioClip (aClipObjectSelection, false);
					
				}
			}

			if(!helpDetails){
				if (!saveResumeAndExit) {

					// Each brush button sets the diameter passed to Drawing.PaintLine (15, 9 or
					// 3), turns the eraser off and moves the colour highlight to itself, unless
					// the colour is clear.
					if (hit.collider.gameObject == bigBrushGObj) {
						brushSize = 15;
						eraserSelected = false;
						playAudioClip (aClipObjectSelection,false);
						bigBrushSelected = true;
						mediumBrushSelected = false;
						smallBrushSelected = false;
						if (selectedColor != Color.clear) {
							bigBrushColorSelectionHighlightSpriteR.enabled = true;
							bigBrushColorSelectionHighlightSpriteR.color = selectedColor;
							mediumBrushColorSelectionHighlightSpriteR.enabled = false;
							smallBrushColorSelectionHighlightSpriteR.enabled = false;
						}
					} else if (hit.collider.gameObject == mediumBrushGObj) {
						brushSize = 9;
						eraserSelected = false;
						playAudioClip (aClipObjectSelection,false);
						bigBrushSelected = false;
						mediumBrushSelected = true;
						smallBrushSelected = false;
						if (selectedColor != Color.clear) {
							bigBrushColorSelectionHighlightSpriteR.enabled = false;
							mediumBrushColorSelectionHighlightSpriteR.enabled = true;
							mediumBrushColorSelectionHighlightSpriteR.color = selectedColor;
							smallBrushColorSelectionHighlightSpriteR.enabled = false;
						}
					} else if (hit.collider.gameObject == smallBrushGObj) {
						brushSize = 3;
						eraserSelected = false;
						playAudioClip (aClipObjectSelection,false);
						bigBrushSelected = false;
						mediumBrushSelected = false;
						smallBrushSelected = true;
						if (selectedColor!= Color.clear) {
							bigBrushColorSelectionHighlightSpriteR.enabled = false;
							mediumBrushColorSelectionHighlightSpriteR.enabled = false;
							smallBrushColorSelectionHighlightSpriteR.enabled = true;
							smallBrushColorSelectionHighlightSpriteR.color = selectedColor;
						}
					} else if(hit.collider.gameObject == paintGObj){
						if (colorFill) {
							resumeSelection.SetActive (true);
							saveResumeAndExit = true;
							saveResumeAndExitFromPaintFillOption = true;
							playAudioClip (aClipObjectSelection, false);
						}
					}else if(hit.collider.gameObject == fillGObj){
							if (!colorFill) {
								
								resumeSelection.SetActive (true);
								saveResumeAndExit = true;
								saveResumeAndExitFromPaintFillOption = true;
								playAudioClip (aClipObjectSelection, false);
							}
					}else if(hit.collider.gameObject == closeGObj){
						saveResumeAndExit = true;
						resumeSelection.SetActive(true);
						playAudioClip (aClipObjectSelection, false);
					}else if(hit.collider.gameObject == saveGObj){

						// Captures a region Screen.width wide and 76% of Screen.height tall from
						// the origin; on 1920 by 1080 the cast truncates 820.8 to 820.
						snapShot.CaptureAndSaveToAlbum(0, 0, Screen.width, (int)(Screen.height *0.76f));

						playAudioClip (aClipObjectSelection, false);
					}

					// Runs after the button chain on every tap; bowl i selects colors[i], and the
					// highlight recolours on the selected brush unless the colour is clear.
					for (int i = 0; i < colourBowls.Length; i++) {
						if (hit.collider.gameObject == colourBowls [i]) {
							selectedColor = colors [i];
							
							colorSelectedForPaint = true;
							playAudioClip (aClipObjectSelection,false);
							if (bigBrushSelected) {
								if (selectedColor != Color.clear) {
									bigBrushColorSelectionHighlightSpriteR.enabled = true;
									bigBrushColorSelectionHighlightSpriteR.color = selectedColor;
									mediumBrushColorSelectionHighlightSpriteR.enabled = false;
									smallBrushColorSelectionHighlightSpriteR.enabled = false;
								}
							} else if (mediumBrushSelected) {
								if (selectedColor != Color.clear) {
									bigBrushColorSelectionHighlightSpriteR.enabled = false;
									mediumBrushColorSelectionHighlightSpriteR.enabled = true;
									mediumBrushColorSelectionHighlightSpriteR.color = selectedColor;
									smallBrushColorSelectionHighlightSpriteR.enabled = false;
								}
							} else if (smallBrushSelected) {
								if (selectedColor != Color.clear) {
									bigBrushColorSelectionHighlightSpriteR.enabled = false;
									mediumBrushColorSelectionHighlightSpriteR.enabled = false;
									smallBrushColorSelectionHighlightSpriteR.enabled = true;
									smallBrushColorSelectionHighlightSpriteR.color = selectedColor;
								}
							}
						}
					}
				}
			}
		}
	}
	
	public void OnFingerUp(LeanFinger finger)
	{
		
		ray = finger.GetRay();
		if (Physics.Raycast(ray, out hit, Mathf.Infinity)) {

		}

	}
	
	void Update () {

		// Runs once on the first frame, guarded by resizeColouringScreen, and resizes to the
		// screen size read here; the texture painted and shown moves to the new copy of its slot.
		if(!resizeColouringScreen){
			imgHeight = Screen.height;
			imgWidth = Screen.width;
			ResizingBaseTexture();
			baseTextureToPaint = paintingBaseImg [colorFill ? paintingBaseImg.Length - 1 : selectedImgFromHomeCount];
			paintingBaseRenderer.material.mainTexture = baseTextureToPaint;
			resizeColouringScreen = true;
		}

		// The hit area starts at the top-left corner and spans the texture size times zoom.
		imgRect = new Rect (0, 0, baseTextureToPaint.width * zoom, baseTextureToPaint.height * zoom);
		Vector2 m = Input.mousePosition;
		// Input.mousePosition counts y from the bottom; flipping it gives top-down coordinates for
		// imgRect.Contains.
		m.y = Screen.height - m.y;
		
		if(Input.GetMouseButtonDown(0) && colorSelectedForPaint && !saveResumeAndExit && Input.touchCount < 2){
			if(imgRect.Contains(m) && !fingerOnColorPallete){
				dragStart = m - new Vector2(imgRect.x, imgRect.y);
				// Flips back to texture rows, which count from the bottom: with a 800 px tall
				// picture at zoom 1, a press 100 px above the bottom gives m.y 700 and dragStart.y
				// 800 - 700 = 100.
				dragStart.y = imgRect.height - dragStart.y;
				dragStart.x = Mathf.Round(dragStart.x / zoom);
				dragStart.y = Mathf.Round(dragStart.y / zoom);
				
				dragEnd = m - new Vector2(imgRect.x, imgRect.y);
				dragEnd.x = Mathf.Clamp(dragEnd.x, 0, imgRect.width);
				dragEnd.y = imgRect.height - Mathf.Clamp(dragEnd.y, 0, imgRect.height);
				dragEnd.x = Mathf.Round(dragEnd.x / zoom);
				dragEnd.y = Mathf.Round(dragEnd.y / zoom);

				if(colorPalleteMovedIn){
					colorPalleteMoveOut = true;
					colorPalleteMovedIn = false;
				}

				// Resets the mix amount at each stroke start; a pending mix is committed as the
				// stroke colour.
				amtOfColorMixed = 0;

				if(colorMixed){
					colorMixed = false;
					selectedColor = mixedColor;
					redColorSelected = false;
					yellowColorSelected = false;
					blueColorSelected = false;
					blackColorSelected = false;
					whiteColorSelected = false;
				}
			}else{
				dragStart = Vector2.zero;
			}		
		}
		if(Input.GetMouseButton(0) && colorSelectedForPaint && !saveResumeAndExit && Input.touchCount < 2){
			if(imgRect.Contains(m)){
				// Vector2.zero marks that no stroke is active, so a drag begun outside the picture
				// or under the palette, or a press that maps exactly to (0,0), paints nothing;
				// returning here also skips the preDrag update.
				if (dragStart == Vector2.zero) return;
				
				dragEnd = m - new Vector2(imgRect.x, imgRect.y);
				dragEnd.x = Mathf.Clamp(dragEnd.x, 0, imgRect.width);
				dragEnd.y = imgRect.height - Mathf.Clamp(dragEnd.y, 0, imgRect.height);
				dragEnd.x = Mathf.Round(dragEnd.x / zoom);
				dragEnd.y = Mathf.Round(dragEnd.y / zoom);
				if (eraserSelected){
					Eraser(dragEnd, preDrag); // Erase the given line
				}else
				if(!colorFill){
					Brush(dragEnd, preDrag); // Paint the given line
				}
			}else{
				// Leaving the picture ends the stroke, and moving back in does not resume it
				// because dragStart is zero.
				dragStart = Vector2.zero;
				dragEnd = Vector2.zero;
			}		
		}
		// Audio is stopped only when a stroke was active at release.
		if(Input.GetMouseButtonUp(0)){ if (dragStart != Vector2.zero) {
				dragStart = Vector2.zero;
				dragEnd = Vector2.zero;
				audioSource.Stop();
			}	
		}
		// Each frame's point becomes the next frame's segment start; after release it is zero, so
		// the next stroke starts with a dot.
		preDrag = dragEnd; // Update the predrag value
	}
	
	/// <summary>
	/// Draws from the previous frame's point p2 to p1, turning a zero p2 into p1 so a stroke's
	/// first frame is a dot; colorMixed prefers mixedColor, a clear colour paints nothing, and the
	/// texture is applied either way.
	/// </summary>
	void Brush (Vector2 p1, Vector2 p2) {
		Drawing.NumSamples = AntiAlias;
		if (p2 == Vector2.zero) p2 = p1;
		if(colorMixed){
			if(mixedColor != Color.clear){
				Drawing.PaintLine(p1, p2, brushSize, mixedColor, brushHardness, baseTextureToPaint);
			}
		}else if(selectedColor != Color.clear){
			Drawing.PaintLine(p1, p2, brushSize, selectedColor, brushHardness, baseTextureToPaint);
		}
		
		baseTextureToPaint.Apply();
	}
	
	/// <summary>
	/// Same segment rules as Brush, with eraserSize, eraserHardness and eraserColor.
	/// </summary>
	void Eraser (Vector2 p1, Vector2 p2) {
		Drawing.NumSamples = AntiAlias;
		if (p2 == Vector2.zero) p2 = p1;
		Drawing.PaintLine(p1, p2, eraserSize, eraserColor, eraserHardness, baseTextureToPaint);
		baseTextureToPaint.Apply();
	}
	
	/// <summary>
	/// Stops any current clip first, so each call restarts the single AudioSource with the new
	/// clip.
	/// </summary>
	public void playAudioClip(AudioClip aClip, bool loopAudio){
		audioSource.Stop ();
		audioSource.clip = aClip;
		audioSource.loop = loopAudio;
		audioSource.Play ();
	}
	
	/// <summary>
	/// Builds a PNG path in a fixed folder under the data folder in the editor or the persistent
	/// data folder elsewhere, named after the current picture, the screen resolution and the local
	/// time to the second; File.WriteAllBytes needs that folder to exist.
	/// </summary>
	public string ScreenShotName(){
		if(Application.isEditor){
			return string.Format("{0}/MahabharataSavedImages/" 
			                     + nameOfPaintingImg[selectedImgFromHomeCount]+"_{1}x{2}_{3}.png",
			                     Application.dataPath,
			                     Screen.currentResolution.width, Screen.currentResolution.height, 
			                     System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
		}else{
			return string.Format("{0}/MahabharataSavedImages/" 
			                     + nameOfPaintingImg[selectedImgFromHomeCount]+"_{1}x{2}_{3}.png", 
			                     Application.persistentDataPath,
			                     Screen.currentResolution.width, Screen.currentResolution.height, 
			                     System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
		}
	}
	
	/// <summary>
	/// Renders cameraRenderingPaintingBase once into a temporary render texture of the painted
	/// texture's size, reads it into an RGB24 texture without alpha and writes it as PNG.
	/// </summary>
	private void SaveImage() {
		RenderTexture renderTexture = new RenderTexture(baseTextureToPaint.width, baseTextureToPaint.height, 24);
		cameraRenderingPaintingBase.targetTexture = renderTexture;

		Texture2D screenShot = new Texture2D(baseTextureToPaint.width, baseTextureToPaint.height, TextureFormat.RGB24, false);
		cameraRenderingPaintingBase.Render();
		RenderTexture.active = renderTexture;
		screenShot.ReadPixels(new Rect(0, 0, baseTextureToPaint.width, baseTextureToPaint.height), 0, 0);
		// Camera target and active render texture are cleared before the render texture is
		// destroyed.
		cameraRenderingPaintingBase.targetTexture = null;
		RenderTexture.active = null;
		Destroy(renderTexture);
		byte[] bytes = screenShot.EncodeToPNG();
		string filename = ScreenShotName();
		System.IO.File.WriteAllBytes(filename, bytes);
		Debug.Log(string.Format("Took screenshot to: {0}", filename));
	}

	/// <summary>
	/// Each slot is replaced by a screen-sized Instantiate copy, so strokes land in the copies and
	/// the assigned textures stay as they are.
	/// </summary>
	private void ResizingBaseTexture(){
		for (int i = 0; i < paintingBaseImg.Length; i++) {
			newTex = Instantiate (paintingBaseImg [i]);
			// imgWidth and imgHeight must already hold the screen size, as Awake and Update set
			// them.
			TextureScale.Bilinear (newTex, imgWidth, imgHeight);
			paintingBaseImg [i] = newTex;
			Debug.Log (paintingBaseImg [i].width + " / " + paintingBaseImg [i].height);
		}
	}

	/// <summary>
	/// Builds a fresh screen-sized copy of picture imgNo from its original, discarding what was
	/// painted on the previous copy; the original stays as it is.
	/// </summary>
	private void ResizingBaseTextureAgain(int imgNo){
		newTex = Instantiate (paintingBaseImgOriginal[imgNo]);
		TextureScale.Bilinear (newTex, imgWidth, imgHeight);
		// The old copy may be what baseTextureToPaint points at, so both the slot and
		// baseTextureToPaint are moved to the new copy.
		Destroy (paintingBaseImg[imgNo]);
		paintingBaseImg[imgNo] = newTex;
		baseTextureToPaint = paintingBaseImg [imgNo];
	}

	/// <summary>
	/// Both arrays are walked with imageOutlineGObj's length, so the package array needs at least
	/// as many entries.
	/// </summary>
	public void ResetImagesToPaintAndFill(){
		for (int i = 0; i < imageOutlineGObj.Length; i++) {
			imageOutlineGObj [i].SetActive (false);
			separatedImgSpriteRAndColliderPackageGObj [i].SetActive (false);
		}
	}

	/// <summary>
	/// Closes the overlay without switching mode or leaving; with the overlay closed it does
	/// nothing.
	/// </summary>
	public void ResumeGameplay(){
		if (saveResumeAndExit) {
			
			saveResumeAndExit = false;
			saveResumeAndExitFromPaintFillOption = false;
			playAudioClip (aClipObjectSelection, false);
			resumeSelection.SetActive (false);
		}
	}

}

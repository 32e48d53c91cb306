/*
 * Draws an immediate-mode menu with a full-screen background and five rows, each row a highlight
 * box with a narrower transparent button. Pressing a row's button loads the scene named at that
 * index of `strNameOfActivityToLoad` and marks that index as selected. Once any index is selected,
 * the rows are drawn disabled on later GUI passes. Positions and sizes are given in units of a
 * 6.55 by 6.3 design grid and scaled to the current screen size.
 */
using UnityEngine;

public class ActivitiesMainScreen : MonoBehaviour {

	public GUIStyle guiStyleActivityHighlight;
	public GUIStyle guiStyleActivitySelection;
	public Texture2D txr2DBG;

	/// <summary>
	/// These are design-grid units: horizontal values are divided by 6.55 and vertical values by
	/// 6.3. For example, `ftScrollFromLeft` gives 5.11/6.55 ≈ 0.78 of the width, about 998 px on a
	/// screen 1280 px wide.
	/// </summary>
	float ftScrollWidth = 1.17f;
	float ftScrollHeight = 0.3f;

	float ftScrollFromLeft = 5.11f;
	float ftScrollFromTop = 2.4f;
	/// <summary>
	/// Row n's top is (2.4 + 0.55·n)/6.3 of the screen height, so row 4 sits at 4.6/6.3 ≈ 0.73.
	/// </summary>
	float ftSpacingBwScrolls = 0.55f;

	float ftSelectionWidth = 0.6f;
	float ftSelectionFromLeft = 5.4f;

	int intNoOfActivities = 5;

	/// <summary>
	/// Both arrays are indexed 0 to 4 by the five rows, so all five scene names must be filled in.
	/// </summary>
	public bool[] boolActivitySelected = new bool[5];

	public string[] strNameOfActivityToLoad = new string[5];

	void OnGUI () 
	{
		GUI.DrawTexture (new Rect(0 , 0, Screen.width, Screen.height), txr2DBG);

		// The background is drawn before this check, so it stays drawn normally while the buttons
		// become inactive after a choice.
		if(!boolActivitySelected[0] && !boolActivitySelected[1] && !boolActivitySelected[2] && !boolActivitySelected[3] && !boolActivitySelected[4])
		{
			GUI.enabled = true;
		}
		else
		{
			GUI.enabled = false;
		}

		GUI.Box(new Rect(Screen.width*(ftScrollFromLeft/6.55f),  Screen.height*(ftScrollFromTop/6.3f), Screen.width*(ftScrollWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivityHighlight);

		// The button spans 5.4 to 6.0 design units, which lies inside the box's 5.11 to 6.28
		// range.
		if(GUI.Button(new Rect(Screen.width*(ftSelectionFromLeft/6.55f),  Screen.height*(ftScrollFromTop/6.3f), Screen.width*(ftSelectionWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivitySelection)) 
		{
			Application.LoadLevel(strNameOfActivityToLoad[0]);
			// Setting the flag turns `GUI.enabled` off on later passes, so further presses are
			// ignored.
			boolActivitySelected[0] = true;
		}

		// Each following row is the same pair of rectangles moved down by `ftSpacingBwScrolls`
		// times the row index.
		GUI.Box(new Rect(Screen.width*(ftScrollFromLeft/6.55f), Screen.height*((ftScrollFromTop + ftSpacingBwScrolls)/6.3f), Screen.width*(ftScrollWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivityHighlight);

		if(GUI.Button(new Rect(Screen.width*(ftSelectionFromLeft/6.55f),  Screen.height*((ftScrollFromTop + ftSpacingBwScrolls)/6.3f), Screen.width*(ftSelectionWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivitySelection)) 
		{
			Application.LoadLevel(strNameOfActivityToLoad[1]);
			boolActivitySelected[1] = true;
		}

		GUI.Box(new Rect(Screen.width*(ftScrollFromLeft/6.55f), Screen.height*((ftScrollFromTop + (ftSpacingBwScrolls*2))/6.3f), Screen.width*(ftScrollWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivityHighlight);

		if(GUI.Button(new Rect(Screen.width*(ftSelectionFromLeft/6.55f),  Screen.height*((ftScrollFromTop + (ftSpacingBwScrolls*2))/6.3f), Screen.width*(ftSelectionWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivitySelection)) 
		{
			Application.LoadLevel(strNameOfActivityToLoad[2]);
			boolActivitySelected[2] = true;
		}

		GUI.Box(new Rect(Screen.width*(ftScrollFromLeft/6.55f), Screen.height*((ftScrollFromTop + (ftSpacingBwScrolls*3))/6.3f), Screen.width*(ftScrollWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivityHighlight);

		if(GUI.Button(new Rect(Screen.width*(ftSelectionFromLeft/6.55f),  Screen.height*((ftScrollFromTop + (ftSpacingBwScrolls*3))/6.3f), Screen.width*(ftSelectionWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivitySelection)) 
		{
			Application.LoadLevel(strNameOfActivityToLoad[3]);
			boolActivitySelected[3] = true;
		}

		GUI.Box(new Rect(Screen.width*(ftScrollFromLeft/6.55f), Screen.height*((ftScrollFromTop + (ftSpacingBwScrolls*4))/6.3f), Screen.width*(ftScrollWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivityHighlight);

		if(GUI.Button(new Rect(Screen.width*(ftSelectionFromLeft/6.55f),  Screen.height*((ftScrollFromTop + (ftSpacingBwScrolls*4))/6.3f), Screen.width*(ftSelectionWidth/6.55f), Screen.height*(ftScrollHeight/6.3f)), string.Empty, guiStyleActivitySelection)) 
		{
			Application.LoadLevel(strNameOfActivityToLoad[4]);
			boolActivitySelected[4] = true;
		}
	}
}

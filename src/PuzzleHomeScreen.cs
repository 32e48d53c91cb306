/*
 * Draws a full-screen background and a column of rows while boolHomeScreenActivated is true; each
 * row is a highlight box with an empty-labelled button over it. Positions live in a grid 6.55
 * units wide and 6.3 tall and are scaled to the current screen size on every OnGUI pass. Pressing
 * a row's button loads the scene named at the same index of strNameOfActivityToLoad and marks that
 * index in boolActivitySelected, which disables the buttons.
 */
using System;
using UnityEngine;

public class PuzzleHomeScreen : MonoBehaviour
{
    public GUIStyle guiStyleActivityHighlight;
    public GUIStyle guiStyleActivitySelection;
    public GUIStyle guiStyleSelectedActivityHighlight;
    
	public Texture2D txr2DBG;

    //Float Variables
    private float ftScrollWidth = 1.17f;
    private float ftScrollHeight = 0.3f;
    private float ftScrollFromLeft = 5.11f;
    private float ftScrollFromTop = 2.4f;
    private float ftSpacingBwScrolls = 0.55f;
    private float ftSelectionWidth = 0.6f;
    private float ftSelectionFromLeft = 5.4f;
    
    //Int variables
    private int intNoOfActivities = 5;//shud be same as the arrays
    
    //Bool array
    public bool[] boolActivitySelected = new bool[5];
    
    //String array
    public string[] strNameOfActivityToLoad = new string[5];
    
    //Bool variable
    public bool boolHomeScreenActivated = true;
 
   

    void OnGUI()
    {
		// Drawn first so the boxes and buttons render on top of it.
		GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height), txr2DBG);
        
        //Drawing highlight
        GUI.Box(new Rect(Screen.width * (ftScrollFromLeft/ 6.55f), Screen.height * ((ftScrollFromTop + ftSpacingBwScrolls * 4) / 6.3f),
                Screen.width * (ftScrollWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleSelectedActivityHighlight);
        
        if (boolHomeScreenActivated)
        {
            // Buttons stay clickable only until any activity has been picked.
            if (boolActivitySelected[0] == false && boolActivitySelected[1] == false && boolActivitySelected[2] == false && boolActivitySelected[3] == false && boolActivitySelected[4] == false)
            {
                GUI.enabled = true;
            }
            else
            {
                GUI.enabled = false;
            }
             
            // Row 0 sits at ftScrollFromTop and each later row adds ftSpacingBwScrolls, so on a
            // 630-pixel-high screen rows start at 240, 295, 350 and 405 px.
            GUI.Box(new Rect(Screen.width * (ftScrollFromLeft/ 6.55f), Screen.height * ((ftScrollFromTop) / 6.3f),
            Screen.width * (ftScrollWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleActivityHighlight);
        
            // The button is narrower and further right than its box (5.4 versus 5.11 units from
            // the left), so it covers only part of the row.
            if (GUI.Button(new Rect(Screen.width * (ftSelectionFromLeft / 6.55f), Screen.height * ((ftScrollFromTop) / 6.3f),
            Screen.width * (ftSelectionWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleActivitySelection))
            {
                Application.LoadLevel(strNameOfActivityToLoad[0]);
                // Recording the pick makes the check above disable all buttons on later passes.
                boolActivitySelected[0] = true;
            }
            
            GUI.Box(new Rect(Screen.width * (ftScrollFromLeft / 6.55f), Screen.height * ((ftScrollFromTop+ftSpacingBwScrolls) / 6.3f),
            Screen.width * (ftScrollWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleActivityHighlight);
        
            if (GUI.Button(new Rect(Screen.width * (ftSelectionFromLeft / 6.55f), Screen.height * ((ftScrollFromTop+ftSpacingBwScrolls) / 6.3f),
            Screen.width * (ftSelectionWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleActivitySelection))
            {
                Application.LoadLevel(strNameOfActivityToLoad[1]);
                boolActivitySelected[1] = true;
            }
        
        
            GUI.Box(new Rect(Screen.width * (ftScrollFromLeft/ 6.55f), Screen.height * ((ftScrollFromTop + ftSpacingBwScrolls*2) / 6.3f),
            Screen.width * (ftScrollWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleActivityHighlight);
        
            if (GUI.Button(new Rect(Screen.width * (ftSelectionFromLeft/ 6.55f), Screen.height * ((ftScrollFromTop + ftSpacingBwScrolls*2) / 6.3f),
            Screen.width * (ftSelectionWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleActivitySelection))
            {
                Application.LoadLevel(strNameOfActivityToLoad[2]);
                boolActivitySelected[2] = true;
            }
        
            GUI.Box(new Rect(Screen.width * (ftScrollFromLeft/ 6.55f), Screen.height * ((ftScrollFromTop + ftSpacingBwScrolls*3) / 6.3f),
            Screen.width * (ftScrollWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleActivityHighlight);
        
            if (GUI.Button(new Rect(Screen.width * (ftSelectionFromLeft/ 6.55f), Screen.height * ((ftScrollFromTop + ftSpacingBwScrolls*3) / 6.3f),
            Screen.width * (ftSelectionWidth / 6.55f), Screen.height * (ftScrollHeight / 6.3f)), "", guiStyleActivitySelection))
            {
                Application.LoadLevel(strNameOfActivityToLoad[3]);
                boolActivitySelected[3] = true;
            }
        }
    }
}

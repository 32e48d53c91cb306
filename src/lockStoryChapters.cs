/*
 * Each frame, shows or hides a chapter's lock overlay based on the full-pack flag.
 */
using UnityEngine;
using UnityEngine.UI;
public class lockStoryChapters : MonoBehaviour {

	public Text chapterCount;
	public Image thisImage;
	public Image chapterImage;
	public Color chapterDisableColor;
	
	void Update () {
		if(globals.FULL_VERSION_PACK_ENABLED == false){
		// With index 3, chapter "4" gets locked, while "3" keeps whatever colors it already had.
		if(int.Parse(chapterCount.text) > StoryController._main.chapterIndexForIAP){
			thisImage.color = new Color(1,1,1,1);
			chapterImage.color = chapterDisableColor;
		}}else{
			thisImage.color = new Color(1,1,1,0);
			chapterImage.color = Color.white;
		}
	}
}

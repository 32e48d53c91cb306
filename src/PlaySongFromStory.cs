/*
 * Starts song songCount through SongController when clicked, only with no chapter shown, no pause,
 * no song selected and story animator layer 0 in "idle". birdAtLeftEnd also requires the panel
 * text to be hidden.
 */
using UnityEngine;

public class PlaySongFromStory : MonoBehaviour {

	public int songCount;
	public bool birdAtLeftEnd;

	void OnMouseDown()
	{
		if(birdAtLeftEnd)
		{
			if(!StoryController.showChapter && !StoryController._main.playPause && !SongController._main.songSelected)
			{
				if(StoryController._main._anim.GetCurrentAnimatorStateInfo(0).IsName ("idle") && !StoryController._main.panelTextRevealed)
					SongController._main.playSongFromStory(songCount);
			}
		}
		else{
			if(!StoryController.showChapter && !StoryController._main.playPause && !SongController._main.songSelected)
			{
				if(StoryController._main._anim.GetCurrentAnimatorStateInfo(0).IsName ("idle"))
					SongController._main.playSongFromStory(songCount);
			}
		}
	}
}

using UnityEngine;

// The story scene's controller: the state its helpers read.
public class StoryController : MonoBehaviour
{
	public static bool AUTO_PLAY = false;
	public static bool showChapter = false;
	public static StoryController _main;

	public bool playPause;
	public bool glossaryOpened;
	public bool moralOpened;
	public bool panelTextRevealed;
	public Animator _anim;
	public int chapterIndexForIAP;

	void Awake()
	{
		_main = this;
	}
}

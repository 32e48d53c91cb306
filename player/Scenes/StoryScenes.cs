using GAF.Core;
using GAF.Objects;
using UnityEngine;
using UnityEngine.UI;

/// "StoryLoader" (the chapter list with its parallax layers and chapter locks), "Story" (pages and
/// their phases, bird songs, tap effects, the additive story parts under WORLD) and the additive
/// scenes "StoryPart1".."StoryPart19", each holding one object tagged "Story".
public static class StoryScenes
{
	static StoryController Controller(int chapterIndexForIAP)
	{
		StoryController story = Make.Obj("StoryController").AddComponent<StoryController>();
		story._anim = story.gameObject.AddComponent<Animator>();
		story._anim.AddState("idle", 1);
		story._anim.AddState("reveal", 1, "idle");
		story.chapterIndexForIAP = chapterIndexForIAP;
		return story;
	}

	public static void StoryLoader()
	{
		Make.Camera();
		Controller(2);
		ScrollRect scroll = Make.Obj("ChapterScroll").AddComponent<ScrollRect>();
		ParalexUIManager manager = scroll.gameObject.AddComponent<ParalexUIManager>();
		manager._scroll = scroll;
		scroll.onValueChanged.AddListener(v => manager.GetScrollMovement());
		Make.Obj("Mountains").AddComponent<ParalexUI>().factor = 4;
		Make.Obj("Clouds").AddComponent<ParalexUI>().factor = 2;
		ParalexUIForStoryLoader loader = Make.Obj("LoaderLayer").AddComponent<ParalexUIForStoryLoader>();
		loader._scroll = scroll;
		loader.factor = 3;
		for (int i = 1; i <= 4; i++)
		{
			GameObject chapter = Make.Obj("Chapter" + i, -6 + 3 * i, 0);
			lockStoryChapters lockChapter = chapter.AddComponent<lockStoryChapters>();
			lockChapter.chapterImage = chapter.AddComponent<Image>();
			lockChapter.chapterCount = Make.Obj("Chapter" + i + "Number", 0, -1, chapter).AddComponent<Text>();
			lockChapter.chapterCount.text = i.ToString();
			lockChapter.thisImage = Make.Obj("Chapter" + i + "Lock", 0, 0, chapter).AddComponent<Image>();
			lockChapter.thisImage.color = new Color(1, 1, 1, 0);
			lockChapter.chapterDisableColor = Color.grey;
		}
	}

	public static void Story()
	{
		Make.Camera();
		StoryController story = Controller(2);
		Make.Source(Make.Obj("AudioManager")).gameObject.AddComponent<AudioManager>();
		Make.Source(Make.Obj("AudioEffects"));

		StoryAnimatorController pages = Make.Obj("StoryPages").AddComponent<StoryAnimatorController>();
		var T = StoryAnimatorController.PhaseTypes.TIME;
		var C = StoryAnimatorController.PhaseTypes.CLICK;
		pages.pages = new[] { Page(1, T, C), Page(2, T, C), Page(3, C, T) };

		SongController songs = Make.Obj("SongController").AddComponent<SongController>();
		songs.playSongASource = Make.Source(songs.gameObject);
		songs.audioClipOfBird = new[] { Make.Clip("BirdSong1", 5), Make.Clip("BirdSong2", 5) };
		songs.screenFreezeGObj = Make.Obj("FreezeScreen");
		songs.screenFreezeGObj.SetActive(false);
		PlaySongFromStory left = Make.Button("BirdLeft", -6, 4).AddComponent<PlaySongFromStory>();
		left.birdAtLeftEnd = true;
		Make.Button("BirdRight", 6, 4).AddComponent<PlaySongFromStory>().songCount = 1;

		ParticleIntractivity tree = Make.Button("Tree", -3, -3, 2, 2).AddComponent<ParticleIntractivity>();
		tree._particleGObj = Make.Obj("TreeSparkle", 0, 1, tree.gameObject);
		tree.enableParticle = true;
		tree._clip = Make.Clip("TreeRustle", 0.5f);
		tree.delay = 1.5f;
		tree.interactivityIndicatorGObj = Make.Obj("TreeIndicator", 0, 0, tree.gameObject);
		tree.interactivityIndicatorParticle = tree.interactivityIndicatorGObj.AddComponent<ParticleSystem>();

		GameObject world = Make.Obj("WORLD");
		loadAdditionlLevel loader = Make.Obj("LevelLoader").AddComponent<loadAdditionlLevel>();
		loader.additiveLevelName = new string[19];
		loader.levelsToLoad = new bool[19];
		for (int i = 0; i < 19; i++) loader.additiveLevelName[i] = "StoryPart" + (i + 1);
		loader.levelsToLoad[0] = true;
		GameObject river = Make.Obj("River");
		river.AddComponent<parentWithWORLD>()._this = river.transform;

		GameObject head = Make.Obj("KrishnaHead");
		Make.Sprite(head, "Head");
		GameObject crown = Make.Obj("Crown", 0, 0.5f, head);
		Make.Sprite(crown, "CrownDrawing");
		crown.AddComponent<GAFObject>();
		crown.AddComponent<deactivateAssignedObject>().sprireR = head.GetComponent<SpriteRenderer>();
	}

	static StoryAnimatorController.StoryPage Page(int n, params StoryAnimatorController.PhaseTypes[] types)
	{
		GameObject parent = Make.Obj("Page" + n);
		GameObject actor = Make.Obj("Page" + n + "Actor", 0, 0, parent);
		Animator animator = actor.AddComponent<Animator>();
		GAFMovieClip clip = actor.AddComponent<GAFMovieClip>();
		actor.AddComponent<GAFanimCtrl>()._clip = clip;
		var phases = new StoryAnimatorController.StoryPagePhase[types.Length];
		for (int i = 0; i < types.Length; i++)
		{
			string name = "Page" + n + "Phase" + (i + 1);
			animator.AddState(name, 1);
			phases[i] = new StoryAnimatorController.StoryPagePhase { phaseType = types[i], animatorGameObject = animator, animatorClipName = name, GAF_Clip = clip, audioClip = Make.Clip(name + "Sound"), SecondsToFinish = 1 };
			if (types[i] == StoryAnimatorController.PhaseTypes.CLICK)
				phases[i].clickButton = Make.Button("Page" + n + "Button" + (i + 1), 4, -3, 1, 1, parent).AddComponent<StoryButton>();
		}
		return new StoryAnimatorController.StoryPage { pageParent = parent, pagePhases = phases };
	}

	public static void StoryPart(int n)
	{
		GameObject part = Make.Obj("StoryPart" + n);
		part.tag = "Story";
		if (n == 1)
		{
			GameObject hidden = Make.Obj("Part1Backdrop", 0, 0, part);
			deactivateGObjInStory hide = hidden.AddComponent<deactivateGObjInStory>();
			hide._thisSceneGObj = part;
			hide._thisSceneTrans = part.transform;
		}
	}
}

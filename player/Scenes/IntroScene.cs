using GAF.Core;
using UnityEngine;

/// "Intro": the video book clip and the tap particle that moves on stage by stage.
public static class IntroScene
{
	public static void Build()
	{
		Make.Camera();
		GAFMovieClip clip = Make.Obj("IntroClip").AddComponent<GAFMovieClip>();
		GameObject button = Make.Button("TapButton", 0, 0);
		ParticleSystem particles = button.AddComponent<ParticleSystem>();
		button.AddComponent<ParticleButton>();
		IntroController intro = Make.Obj("IntroController").AddComponent<IntroController>();
		intro._clip = clip;
		intro.partButton1 = particles;
		intro.VideoStage = new IntroController.VideoBookStage[23];
		for (int i = 0; i < 23; i++)
			intro.VideoStage[i] = new IntroController.VideoBookStage { buttonPosition = StagePosition(i), frameToStop = (uint)(30 * i) };
	}

	/// Stage i's button, on a 5x3 grid of places 2 units apart.
	public static Vector2 StagePosition(int i)
	{
		return new Vector2((i % 5 - 2) * 2, (i % 3 - 1) * 2);
	}
}

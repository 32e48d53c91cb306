using UnityEngine;

/// "AboutMahabharata": eight pages (state "page<N>" returns to "idle" after two seconds), page 6
/// being the chapter wheel, whose entries jump to pages 2 and 4.
public static class AboutScene
{
	public static void Build()
	{
		Make.Camera();
		Make.Obj("LeanTouch").AddComponent<Lean.LeanTouch>();
		GameObject main = Make.Obj("AboutControl");
		Animator animator = main.AddComponent<Animator>();
		animator.AddState("idle", 1);
		for (int i = 1; i <= 8; i++) animator.AddState("page" + i, 2, "idle");
		aboutMahabarataControl control = main.AddComponent<aboutMahabarataControl>();
		control.totalAnimClips = 8;
		control.audioAmbient = Make.Source(Make.Obj("Ambient", 0, 0, main));
		control.audioVoice = Make.Source(Make.Obj("Narration", 0, 0, main));
		control.aSourceClick = Make.Source(Make.Obj("Click", 0, 0, main));
		control._clickClip = Make.Clip("WheelClick", 0.2f);
		foreach (int page in new[] { 2, 4 })
		{
			aboutMahabharataWheelControl entry = Make.Button("WheelEntry" + page, -2 + page, -2).AddComponent<aboutMahabharataWheelControl>();
			entry.currentScene = page;
			entry.scriptControlGObj = main;
		}
	}
}

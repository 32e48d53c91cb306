// Stand-in for the LeanTween plug-in: tweens of an LTRect's alpha and position and of a GameObject's
// sprite alpha, advanced every frame in scaled time, with the three easings the game uses.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only these four easings exist here; LeanTween's own enum has many more, such as easeInOutQuad.
/// </summary>
public enum LeanTweenType { linear, easeOutQuad, easeInQuad, easeOutBounce }

public class LTRect
{
	public Rect rect;
	public float alpha = 1;
	public LTRect(float x, float y, float width, float height) { rect = new Rect(x, y, width, height); }
}

public class LTDescr
{
	internal object target;
	internal Action<float> apply;
	internal float time, delay, elapsed;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal Action onComplete;
	public LTDescr setEase(LeanTweenType e) { ease = e; return this; }
	public LTDescr setDelay(float d) { delay = d; return this; }
	public LTDescr setOnComplete(Action a) { onComplete = a; return this; }

	internal static float Ease(LeanTweenType e, float t)
	{
		switch (e)
		{
			case LeanTweenType.easeOutQuad: return 1 - (1 - t) * (1 - t);
			case LeanTweenType.easeInQuad: return t * t;
			case LeanTweenType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
			default: return t;
		}
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	static LTDescr Add(object target, float time, Func<float> from, Action<float, float> set)
	{
		Engine.FrameEnd -= Advance;
		Engine.FrameEnd += Advance;
		LTDescr d = new LTDescr { target = target, time = time };
		float start = float.NaN;
		d.apply = t => { if (float.IsNaN(start)) start = from(); set(start, t); };
		tweens.Add(d);
		return d;
	}

	public static LTDescr alpha(LTRect r, float to, float time) { return Add(r, time, () => r.alpha, (a, t) => r.alpha = a + (to - a) * t); }

	public static LTDescr alpha(GameObject go, float to, float time)
	{
		SpriteRenderer s = go.GetComponent<SpriteRenderer>();
		return Add(go, time, () => s.color.a, (a, t) => { Color c = s.color; c.a = a + (to - a) * t; s.color = c; });
	}

	public static LTDescr move(LTRect r, Vector2 to, float time)
	{
		Vector2 from = Vector2.zero;
		return Add(r, time, () => { from = new Vector2(r.rect.x, r.rect.y); return 0; },
			(unused, t) => { r.rect.x = from.x + (to.x - from.x) * t; r.rect.y = from.y + (to.y - from.y) * t; });
	}

	public static bool isTweening(LTRect r) { return tweens.Exists(d => d.target == r); }

	static void Advance()
	{
		foreach (LTDescr d in tweens.ToArray())
		{
			d.elapsed += Time.deltaTime;
			if (d.elapsed < d.delay) continue;
			float t = d.time <= 0 ? 1 : Mathf.Clamp01((d.elapsed - d.delay) / d.time);
			d.apply(LTDescr.Ease(d.ease, t));
			if (t >= 1) { tweens.Remove(d); if (d.onComplete != null) d.onComplete(); }
		}
	}
}

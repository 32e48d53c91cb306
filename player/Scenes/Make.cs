using UnityEngine;

/// What the scenes' builders share: objects as an Inspector would lay them out. The screen is
/// 1024x768 and the orthographic camera shows x -6.67..6.67 and y -5..5.
public static class Make
{
	public static GameObject Camera()
	{
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		go.AddComponent<Camera>();
		go.transform.position = new Vector3(0, 0, -10);
		return go;
	}

	public static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// An object with a 1x1 (or w x h) box collider, for taps.
	public static GameObject Button(string name, float x, float y, float w = 1, float h = 1, GameObject parent = null)
	{
		GameObject go = Obj(name, x, y, parent);
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(w, h, 0.1f);
		return go;
	}

	public static SpriteRenderer Sprite(GameObject go, string sprite)
	{
		SpriteRenderer r = go.AddComponent<SpriteRenderer>();
		if (sprite != null) r.sprite = UnityEngine.Sprite.Create(sprite, 4, 4);
		return r;
	}

	/// A silent clip, as the scene's own sound assets stand here.
	public static AudioClip Clip(string name, float seconds = 1)
	{
		AudioClip c = AudioClip.Create(name, (int)(seconds * 8000), 1, 8000, false);
		c.name = name;
		return c;
	}

	public static AudioSource Source(GameObject go, AudioClip clip = null)
	{
		AudioSource s = go.AddComponent<AudioSource>();
		s.clip = clip;
		return s;
	}
}

// Stand-in for the Unity engine's scene components: Camera (orthographic), Physics raycasts and colliders,
// renderers, sprites and textures (real pixel buffers), Animator (states set by the scene code), particles,
// lights, gizmos and the web camera device. Nothing is rendered: renderers are plain state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5;
		public Color backgroundColor = Color.black;
		public RenderTexture targetTexture;
		/// <summary>
		/// Falls back to any enabled camera when none is tagged MainCamera; Unity's Camera.main
		/// gives null in that case.
		/// </summary>
		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera") ?? FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled); } }
		/// <summary>
		/// Always the screen width; Unity gives the width of the camera's viewport, or of its
		/// target texture when one is set.
		/// </summary>
		public int pixelWidth { get { return Screen.width; } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public void Render() { }
		/// <summary>
		/// Always projects orthographically, even when orthographic is false, and ignores the
		/// camera's rotation; Unity uses a perspective projection for a perspective camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3(((w.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, ((w.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, w.z - c.z);
		}
		/// <summary>
		/// The ray always points along world +z from the unprojected point, whichever way the
		/// camera faces; Unity aims it along the camera's view.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity, -1); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray, out hit, maxDistance, -1); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			RaycastHit[] all = RaycastAll(ray, maxDistance, layerMask);
			hit = all.FirstOrDefault();
			return all.Length > 0;
		}
		/// Every enabled collider of an active object on the ray, nearest first.
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = -1)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				float d;
				if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Intersect(ray, out d) && d <= maxDistance)
					hits.Add(new RaycastHit { collider = c, distance = d, point = ray.origin + ray.direction * d });
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		internal bool Intersect(Ray ray, out float distance)
		{
			Bounds b = bounds;
			Vector3 lo = b.min, hi = b.max;
			// Starting tmin at 0 makes a ray whose origin lies inside the box hit at distance 0;
			// Unity's Raycast does not detect a collider that the ray starts inside.
			float tmin = 0, tmax = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z }, l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dir[i]) < 1e-9) { if (o[i] < l[i] || o[i] > h[i]) return false; continue; }
				float t1 = (l[i] - o[i]) / dir[i], t2 = (h[i] - o[i]) / dir[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			distance = tmin;
			return tmin <= tmax;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		public override Bounds bounds
		{
			get { Vector3 s = Vector3.Scale(transform.lossyScale, size); return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))); }
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		Material _material;
		public Material material { get { return _material ?? (_material = new Material()); } set { _material = value; } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public override Bounds bounds
		{
			get { Vector3 s = transform.lossyScale; Vector2 size = sprite == null ? Vector2.zero : sprite.size; return new Bounds(transform.position, new Vector3(size.x * s.x, size.y * s.y, 0)); }
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public float pixelsPerUnit { get; private set; }
		internal Vector2 size { get { return new Vector2(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit); } }
		/// <summary>
		/// The pivot argument is ignored, so bounds are centred on the transform as if the pivot
		/// were the middle, unlike Unity, which places the sprite by its pivot.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100)
		{
			return new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit, name = texture == null ? "sprite" : texture.name };
		}
		/// A named sprite over a whole texture (the scene code's and Resources' way to make one).
		public static Sprite Create(Texture2D texture, string name)
		{
			Sprite s = Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			s.name = name;
			return s;
		}
		public static Sprite Create(string name, int width = 100, int height = 100) { return Create(new Texture2D(width, height) { name = name }, name); }
	}

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	public enum TextureFormat { RGB24, ARGB32, RGBA32 }

	public class RenderTexture : Texture
	{
		public static RenderTexture active;
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	/// A real pixel buffer with a mip chain (level 0 is the full size, each next level half of it).
	public class Texture2D : Texture
	{
		Color[][] mips;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { Allocate(width, height, mipmap); }
		void Allocate(int w, int h, bool mipmap)
		{
			width = w; height = h;
			List<Color[]> list = new List<Color[]>();
			do { list.Add(Enumerable.Repeat(Color.white, Math.Max(1, w) * Math.Max(1, h)).ToArray()); w /= 2; h /= 2; } while (mipmap && (w >= 1 || h >= 1) && (w > 0 && h > 0));
			mips = list.ToArray();
		}
		public int mipmapCount { get { return mips.Length; } }
		static int Mip(int size, int level) { return Math.Max(1, size >> level); }
		public Color[] GetPixels(int miplevel = 0) { return (Color[])mips[miplevel].Clone(); }
		public void SetPixels(Color[] colors, int miplevel = 0) { Array.Copy(colors, mips[miplevel], Math.Min(colors.Length, mips[miplevel].Length)); }
		public Color GetPixel(int x, int y) { x = Mathf.Clamp(x, 0, width - 1); y = Mathf.Clamp(y, 0, height - 1); return mips[0][y * width + x]; }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) mips[0][y * width + x] = c; }
		/// <summary>
		/// Does nothing, so pixels set on level 0 are not carried into the smaller mip levels;
		/// Unity's Apply recalculates them by default.
		/// </summary>
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public bool Resize(int w, int h) { Allocate(w, h, mips.Length > 1); return true; }
		public void ReadPixels(Rect source, int destX, int destY)
		{
			// No renderer here: what a camera would have drawn reads back as the clear colour.
			for (int y = 0; y < (int)source.height; y++) for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.black);
		}
		internal override Object CloneObject()
		{
			Texture2D copy = (Texture2D)MemberwiseClone();
			copy.mips = mips.Select(m => (Color[])m.Clone()).ToArray();
			copy.name = name + "(Clone)";
			return copy;
		}

		public byte[] EncodeToPNG()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				BinaryWriterBE w = new BinaryWriterBE(ms);
				ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
				byte[] ihdr = new byte[13];
				BinaryWriterBE.Put(ihdr, 0, (uint)width); BinaryWriterBE.Put(ihdr, 4, (uint)height);
				ihdr[8] = 8; ihdr[9] = 6;
				w.Chunk("IHDR", ihdr);
				byte[] raw = new byte[height * (width * 4 + 1)];
				for (int y = 0; y < height; y++)
				{
					int row = y * (width * 4 + 1);
					for (int x = 0; x < width; x++)
					{
						Color c = mips[0][(height - 1 - y) * width + x];
						raw[row + 1 + x * 4] = To8(c.r); raw[row + 2 + x * 4] = To8(c.g); raw[row + 3 + x * 4] = To8(c.b); raw[row + 4 + x * 4] = To8(c.a);
					}
				}
				using (MemoryStream z = new MemoryStream())
				{
					using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true)) zs.Write(raw, 0, raw.Length);
					w.Chunk("IDAT", z.ToArray());
				}
				w.Chunk("IEND", new byte[0]);
				return ms.ToArray();
			}
		}
		static byte To8(float f) { return (byte)Mathf.RoundToInt(Mathf.Clamp01(f) * 255); }

		/// Reads the size of a PNG; its pixels start white (the placeholders are blank).
		internal static Texture2D FromPng(string name, byte[] png)
		{
			int w = png.Length >= 24 ? (png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]) : 1;
			int h = png.Length >= 24 ? (png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]) : 1;
			return new Texture2D(Math.Max(1, w), Math.Max(1, h)) { name = name };
		}
	}

	class BinaryWriterBE
	{
		readonly Stream s;
		public BinaryWriterBE(Stream s) { this.s = s; }
		public static void Put(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
		public void Chunk(string type, byte[] data)
		{
			byte[] head = new byte[8];
			Put(head, 0, (uint)data.Length);
			byte[] t = System.Text.Encoding.ASCII.GetBytes(type);
			Array.Copy(t, 0, head, 4, 4);
			s.Write(head, 0, 8); s.Write(data, 0, data.Length);
			uint crc = Crc(t.Concat(data));
			byte[] c = new byte[4]; Put(c, 0, crc); s.Write(c, 0, 4);
		}
		static uint Crc(IEnumerable<byte> bytes)
		{
			uint c = 0xffffffff;
			foreach (byte b in bytes) { c ^= b; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1; }
			return c ^ 0xffffffff;
		}
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset(string text) { this.text = text; }
	}

	public class Font : Object { }

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public Color startColor = Color.white;
		public float startSize = 1;
		public int emitted;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Emit(int count) { emitted += count; Engine.Log("particles: " + name + " emits " + count); }
	}

	public class AnimationClip : Object
	{
		public float length = 1;
	}

	public struct AnimatorStateInfo
	{
		internal string state; internal float time, length;
		public bool IsName(string name) { return state == name; }
		public float normalizedTime { get { return length <= 0 ? 1 : time / length; } }
	}

	/// The controller asset is the scene's: AddState says how long a state lasts and which follows it.
	public class Animator : Behaviour
	{
		static readonly List<Animator> all = new List<Animator>();
		readonly Dictionary<string, (float length, string next)> states = new Dictionary<string, (float, string)>();
		string current;
		float time;
		public float speed = 1;
		public Animator() { all.Add(this); }
		public void AddState(string name, float length, string next = null)
		{
			states[name] = (length, next);
			if (current == null) current = name;
		}
		/// <summary>
		/// Uses string.GetHashCode, which .NET Core randomizes per process, so the hash can differ
		/// between runs; Unity's StringToHash gives the same value every run.
		/// </summary>
		public static int StringToHash(string name) { return name.GetHashCode(); }
		public void Play(string state) { Play(state, 0); }
		public void Play(string state, int layer)
		{
			current = state; time = 0;
			Engine.Log("animation: " + name + " plays " + state);
		}
		public string currentState { get { return current; } }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			(float length, string next) s;
			return new AnimatorStateInfo { state = current, time = time, length = states.TryGetValue(current ?? "", out s) ? s.length : 0 };
		}
		internal static void AdvanceAll(float dt)
		{
			all.RemoveAll(a => a.destroyed);
			foreach (Animator a in all.ToArray())
			{
				(float length, string next) s;
				if (!a.enabled || a.gameObject == null || !a.gameObject.activeInHierarchy || a.current == null) continue;
				a.time += dt * a.speed;
				if (a.states.TryGetValue(a.current, out s) && s.next != null && a.time >= s.length) { a.current = s.next; a.time = 0; }
			}
		}
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public struct WebCamDevice
	{
		public string name { get; internal set; }
		public bool isFrontFacing { get { return true; } }
	}

	/// A device stand-in with one camera; Play and Stop change only its state.
	public class WebCamTexture : Texture
	{
		public static WebCamDevice[] devices { get { return new[] { new WebCamDevice { name = "Built-in Camera" } }; } }
		public string deviceName { get; private set; }
		public float requestedFPS { get; private set; }
		public bool isPlaying { get; private set; }
		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
		{
			this.deviceName = deviceName; width = requestedWidth; height = requestedHeight; this.requestedFPS = requestedFPS;
		}
		public void Play() { isPlaying = true; Engine.Log("webcam: " + deviceName + " playing " + width + "x" + height + " at " + requestedFPS + " fps"); }
		public void Stop() { if (isPlaying) Engine.Log("webcam: " + deviceName + " stopped"); isPlaying = false; }
	}
}

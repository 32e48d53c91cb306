// Stand-in for the GAF animation plug-in: a movie clip whose frame number advances while it plays
// (nothing is drawn), and the object and scene types the game names.
using UnityEngine;

namespace GAF.Core
{
	public class GAFMovieClip : MonoBehaviour
	{
		public float fps = 30;
		/// The clip's last frame; playing stops there.
		public uint framesCount = uint.MaxValue;
		bool playing;
		float frame = 1;
		public uint currentFrameNumber { get { return (uint)frame; } }
		public bool isPlaying() { return playing; }
		public void play() { playing = true; }
		public void pause() { playing = false; }
		public void stop() { playing = false; frame = 1; }
		void Update()
		{
			if (!playing) return;
			frame += Time.deltaTime * fps;
			if (frame >= framesCount) { frame = framesCount; playing = false; }
		}
	}
}

namespace GAF.Objects
{
	public class GAFObjectData { public bool visible = true; }

	public class GAFObject : MonoBehaviour
	{
		public GAFObjectData serializedProperties = new GAFObjectData();
		public Renderer cachedRenderer { get { return GetComponent<Renderer>(); } }
	}

	public class GAFSceneController : MonoBehaviour { }
}

namespace GAF.Events { public class GAFEventsNamespace { } }
namespace GAF.Asset { public class GAFAssetNamespace { } }
namespace GAF { public class GAFNamespace { } }

// Stand-in for Unity's uGUI (UnityEngine.UI), the scene-management and event-system namespaces:
// components as state; a ScrollRect turns a horizontal drag over its rect into a value change.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent<T>
	{
		readonly List<Action<T>> listeners = new List<Action<T>>();
		public void AddListener(Action<T> a) { listeners.Add(a); }
		public void Invoke(T value) { foreach (Action<T> a in listeners.ToArray()) a(value); }
	}
}

namespace UnityEngine
{
	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public Font font;
		public int fontSize;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}


	/// A press or drag inside screenRect (screen pixels, origin bottom-left) sets the value by x.
	public class Slider : MonoBehaviour
	{
		public Rect screenRect = new Rect(0, 0, 0, 0);
		float _value;
		public float minValue = 0, maxValue = 1;
		public Events.UnityEvent<float> onValueChanged = new Events.UnityEvent<float>();
		public float value
		{
			get { return _value; }
			set { float v = Mathf.Clamp(value, minValue, maxValue); if (v == _value) return; _value = v; onValueChanged.Invoke(v); }
		}
		void Update()
		{
			if (Input.GetMouseButton(0) && screenRect.Contains(Input.mousePosition))
				value = minValue + (Input.mousePosition.x - screenRect.x) / screenRect.width * (maxValue - minValue);
		}
	}

	/// A horizontal drag whose start is inside the rect (screen pixels, origin bottom-left) moves
	/// horizontalNormalizedPosition by the distance over the content's width and calls onValueChanged.
	public class ScrollRect : MonoBehaviour
	{
		public Rect screenRect = new Rect(0, 0, Screen.width, Screen.height);
		public float contentWidth = 2 * Screen.width;
		public bool horizontal = true;
		public Events.UnityEvent<Vector2> onValueChanged = new Events.UnityEvent<Vector2>();
		Vector2 _position;
		Vector3? dragFrom;
		public Vector2 normalizedPosition
		{
			get { return _position; }
			set { Vector2 v = new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y)); if (v == _position) return; _position = v; onValueChanged.Invoke(v); }
		}
		public float horizontalNormalizedPosition { get { return _position.x; } set { normalizedPosition = new Vector2(value, _position.y); } }
		void Update()
		{
			if (Input.GetMouseButtonDown(0) && screenRect.Contains(Input.mousePosition)) dragFrom = Input.mousePosition;
			if (dragFrom.HasValue && Input.GetMouseButton(0) && horizontal)
			{
				float dx = Input.mousePosition.x - dragFrom.Value.x;
				dragFrom = Input.mousePosition;
				if (dx != 0) horizontalNormalizedPosition = _position.x - dx / Mathf.Max(1, contentWidth - screenRect.width);
			}
			if (!Input.GetMouseButton(0)) dragFrom = null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour { }
}

// Stand-in for the Lean Touch plug-in: a LeanTouch component in the scene reads Input every frame and
// raises the static finger events. One finger (the pointer). Taps and swipes are releases within
// TapThreshold seconds, told apart by SwipeThreshold pixels; a finger held past HeldThreshold raises
// OnFingerHeldSet every frame; OnDrag carries the pixels moved in the frame, before OnFingerHeldSet.
using System;
using UnityEngine;

namespace Lean
{
	public class LeanFinger
	{
		public Vector2 ScreenPosition, StartScreenPosition, LastScreenPosition;
		public float Age;
		public Vector2 SwipeDelta { get { return ScreenPosition - StartScreenPosition; } }
		public Ray GetRay() { return Camera.main.ScreenPointToRay(ScreenPosition); }
		public Vector3 GetWorldPosition(float distance) { return Camera.main.ScreenToWorldPoint(new Vector3(ScreenPosition.x, ScreenPosition.y, distance)); }
	}

	public class LeanTouch : MonoBehaviour
	{
		public const float TapThreshold = 0.5f, HeldThreshold = 0.5f, SwipeThreshold = 50;
		public static event Action<LeanFinger> OnFingerDown, OnFingerUp, OnFingerTap, OnFingerHeldSet, OnFingerSwipe;
		public static event Action<Vector2> OnDrag;
		LeanFinger finger;

		void Update()
		{
			Vector2 p = Input.mousePosition;
			if (Input.GetMouseButtonDown(0))
			{
				finger = new LeanFinger { ScreenPosition = p, StartScreenPosition = p, LastScreenPosition = p };
				if (OnFingerDown != null) OnFingerDown(finger);
			}
			else if (finger != null && Input.GetMouseButton(0))
			{
				finger.Age += Time.unscaledDeltaTime;
				finger.LastScreenPosition = finger.ScreenPosition;
				finger.ScreenPosition = p;
				Vector2 moved = p - finger.LastScreenPosition;
				if (moved != Vector2.zero && OnDrag != null) OnDrag(moved);
				if (finger.Age >= HeldThreshold && OnFingerHeldSet != null) OnFingerHeldSet(finger);
			}
			if (finger != null && Input.GetMouseButtonUp(0))
			{
				LeanFinger up = finger;
				finger = null;
				up.ScreenPosition = p;
				if (OnFingerUp != null) OnFingerUp(up);
				if (up.Age <= TapThreshold)
				{
					if (up.SwipeDelta.magnitude < SwipeThreshold) { if (OnFingerTap != null) OnFingerTap(up); }
					else if (OnFingerSwipe != null) OnFingerSwipe(up);
				}
			}
		}
	}
}

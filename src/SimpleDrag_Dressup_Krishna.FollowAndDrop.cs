/*
 * Moves a lifted dress-up item so it stays under the finger dragging it, and settles the item when
 * that finger is released. The release finds the item's piece from its object name. PieceOf then
 * fetches that piece's stored slot number and its per-variant positions, scales and rotations from
 * Dress_Script, along with this component's renderers for the piece. If the finger ray crosses the
 * piece's marker, the variant's sprite goes onto Krishna. Either way, the release restores the
 * transform and sorting order, re-enables the collider list, lifts the swipe restriction and
 * zeroes the slot number, and it clears draggingFinger last so Update stops following.
 */
using UnityEngine;

/// <summary>
/// The other half of a dress-up item: its references, the lifted item following the finger, and the
/// drop. Released over Krishna's place for its piece (that piece's marker in
/// p_spriterenderer_dress_up_objects), Krishna wears it; either way the item goes back to the place,
/// scale and rotation Dress_Script stored for it, and everything the pick-up changed comes back.
/// </summary>
public partial class SimpleDrag_Dressup_Krishna : MonoBehaviour
{
	public Dress_Script p_script_dress_up;
	public CamMovement p_script_cam_movement;
	public LayerMask LayerMask;
	/// <summary>
	/// While this is non-null, Update drags the item with it. OnFingerUp acts only on a release by
	/// this same finger and then sets it back to null.
	/// </summary>
	public Lean.LeanFinger draggingFinger;

	/// <summary>
	/// Krishna's place for each piece, in Dress_Script's order of the fifteen pieces.
	/// </summary>
	public SpriteRenderer[] p_spriterenderer_dress_up_objects;
	/// <summary>
	/// Each piece's variant renderers are indexed from zero: a reposition value of n in
	/// Dress_Script uses element n - 1 here and in the matching position, scale and rotation
	/// arrays.
	/// </summary>
	public SpriteRenderer[] p_spriterenderer_dress_flute;
	public SpriteRenderer[] p_spriterenderer_dress_kireedam;
	public SpriteRenderer[] p_spriterenderer_dress_bangles_left_hand;
	public SpriteRenderer[] p_spriterenderer_dress_bangles_right_hand;
	public SpriteRenderer[] p_spriterenderer_dress_left_leg;
	public SpriteRenderer[] p_spriterenderer_dress_right_leg;
	public SpriteRenderer[] p_spriterenderer_dress_left_wrist;
	public SpriteRenderer[] p_spriterenderer_dress_right_wrist;
	public SpriteRenderer[] p_spriterenderer_dress_belt;
	public SpriteRenderer[] p_spriterenderer_dress_left_ear;
	public SpriteRenderer[] p_spriterenderer_dress_right_ear;
	public SpriteRenderer[] p_spriterenderer_dress_mala;
	public SpriteRenderer[] p_spriterenderer_dress_poomala;
	public SpriteRenderer[] p_spriterenderer_dress_shawl;
	public SpriteRenderer[] p_spriterenderer_dress_pijama;

	// The variant names of each piece, in the same order; "03_Flute" is the third flute.
	static readonly string[] pieceNames = { "_Flute", "_Kireedam", "_Bangles-Left", "_Bangles-Right", "_Left-Leg", "_Right-Leg", "_Left-Wrist", "_Right-Wrist", "_Belt", "_Left-Ear", "_Right-Ear", "Thilakam", "_Poomala", "_Shawl", "_Pijama" };

	/// <summary>
	/// The handlers hang on LeanTouch's static events, so they are added on enable and removed on
	/// disable; a disabled item then hears no touches and leaves no handler behind.
	/// </summary>
	protected virtual void OnEnable()
	{
		Lean.LeanTouch.OnFingerDown += OnFingerDown;
		Lean.LeanTouch.OnFingerUp += OnFingerUp;
	}

	protected virtual void OnDisable()
	{
		Lean.LeanTouch.OnFingerDown -= OnFingerDown;
		Lean.LeanTouch.OnFingerUp -= OnFingerUp;
	}

	void Update()
	{
		if(draggingFinger != null)
		{
			// The distance passed is the item's depth as seen from the camera, so the returned
			// point lies on the item's own plane; an item at z 0 with the camera at z -10 gives
			// 10.
			Vector3 p = draggingFinger.GetWorldPosition(transform.position.z - Camera.main.transform.position.z);
			// Only x and y follow the finger, and z stays the item's own.
			transform.position = new Vector3(p.x, p.y, transform.position.z);
		}
	}

	public void OnFingerUp(Lean.LeanFinger finger)
	{
		// This also returns when nothing is being dragged, since a real finger never equals null.
		if(draggingFinger != finger)
			return;

		// The first entry of pieceNames found inside the object's name wins, and its index is the
		// piece: "03_Flute" matches "_Flute" and gives 0, and "05_Right-Wrist" gives 7.
		int piece = System.Array.FindIndex(pieceNames, n => gameObject.name.Contains(n));
		int reposition;
		Vector3[] positions, scales;
		Quaternion[] rotations;
		SpriteRenderer[] renderers;
		PieceOf(piece, out reposition, out positions, out scales, out rotations, out renderers);
		// The stored value counts variants from 1, so a reposition of 2 picks element 1 of every
		// array.
		int variant = reposition - 1;

		SpriteRenderer marker = p_spriterenderer_dress_up_objects[piece];
		// RaycastAll returns every collider along the finger's ray, so the marker is found even
		// when the dragged item or other colliders lie in front of it.
		foreach(RaycastHit hit in Physics.RaycastAll(finger.GetRay()))
		{
			// Only the marker of this same piece counts; dropping a flute on another piece's place
			// changes nothing on Krishna.
			if(hit.collider.gameObject == marker.gameObject)
			{
				// Opaque white shows the place as filled.
				marker.color = Color.white;
				// Krishna's renderer for the piece takes the dragged variant's sprite, replacing
				// whatever that piece showed before.
				p_script_dress_up.p_spriterenderer_dress_up_objects_krishana[piece].sprite = renderers[variant].sprite;
				p_script_dress_up.playIconSelectionAudio(p_script_dress_up._objectPlacing);
			}
		}

		// Every release returns the item to its stored place, scale and rotation, whether or not
		// it was over the marker.
		transform.position = positions[variant];
		transform.localScale = scales[variant];
		transform.rotation = rotations[variant];
		// Sorting order 5 puts the item back below the order 11 it had while lifted.
		renderers[variant].sortingOrder = 5;
		// Every collider in Dress_Script's list is enabled again, so the other items can be picked
		// up.
		for(int i = 0; i < p_script_dress_up.p_collider_arjuna_objects.Length; i++)
		{
			p_script_dress_up.p_collider_arjuna_objects[i].enabled = true;
		}
		p_script_dress_up.p_bool_restrict_swipe = false;
		// This must run after PieceOf's values have been used, because it zeroes the very value
		// that chose the variant.
		ClearReposition(piece);
		// Cleared last; from here Update stops moving the item, and later releases are ignored
		// until a new drag sets it.
		draggingFinger = null;
	}

	/// <summary>
	/// Maps a piece index, in pieceNames order, to that piece's slot number, its position, scale
	/// and rotation arrays on Dress_Script, and this component's renderer array. Index 14 and any
	/// index not listed fall to the pijama.
	/// </summary>
	void PieceOf(int piece, out int reposition, out Vector3[] positions, out Vector3[] scales, out Quaternion[] rotations, out SpriteRenderer[] renderers)
	{
		Dress_Script d = p_script_dress_up;
		switch(piece)
		{
		case 0: reposition = d.p_int_dress_flute_reposition; positions = d.p_vector_dress_flute; scales = d.p_vector_dress_flute_scale; rotations = d.p_quaternion_dress_flute_rotation; renderers = p_spriterenderer_dress_flute; break;
		case 1: reposition = d.p_int_dress_kireedam_reposition; positions = d.p_vector_dress_kireedam; scales = d.p_vector_dress_kireedam_scale; rotations = d.p_quaternion_dress_kireedam_rotation; renderers = p_spriterenderer_dress_kireedam; break;
		case 2: reposition = d.p_int_dress_bangles_left_hand_reposition; positions = d.p_vector_dress_bangles_left_hand; scales = d.p_vector_dress_bangles_left_hand_scale; rotations = d.p_quaternion_dress_bangles_left_hand_rotation; renderers = p_spriterenderer_dress_bangles_left_hand; break;
		case 3: reposition = d.p_int_dress_bangles_right_hand_reposition; positions = d.p_vector_dress_bangles_right_hand; scales = d.p_vector_dress_bangles_right_hand_scale; rotations = d.p_quaternion_dress_bangles_right_hand_rotation; renderers = p_spriterenderer_dress_bangles_right_hand; break;
		case 4: reposition = d.p_int_dress_left_leg_reposition; positions = d.p_vector_dress_left_leg; scales = d.p_vector_dress_left_leg_scale; rotations = d.p_quaternion_dress_left_leg_rotation; renderers = p_spriterenderer_dress_left_leg; break;
		case 5: reposition = d.p_int_dress_right_leg_reposition; positions = d.p_vector_dress_right_leg; scales = d.p_vector_dress_right_leg_scale; rotations = d.p_quaternion_dress_right_leg_rotation; renderers = p_spriterenderer_dress_right_leg; break;
		case 6: reposition = d.p_int_dress_left_wrist_reposition; positions = d.p_vector_dress_left_wrist; scales = d.p_vector_dress_left_wrist_scale; rotations = d.p_quaternion_dress_left_wrist_rotation; renderers = p_spriterenderer_dress_left_wrist; break;
		case 7: reposition = d.p_int_dress_right_wrist_reposition; positions = d.p_vector_dress_right_wrist; scales = d.p_vector_dress_right_wrist_scale; rotations = d.p_quaternion_dress_right_wrist_rotation; renderers = p_spriterenderer_dress_right_wrist; break;
		case 8: reposition = d.p_int_dress_belt_reposition; positions = d.p_vector_dress_belt; scales = d.p_vector_dress_belt_scale; rotations = d.p_quaternion_dress_belt_rotation; renderers = p_spriterenderer_dress_belt; break;
		case 9: reposition = d.p_int_dress_left_ear_reposition; positions = d.p_vector_dress_left_ear; scales = d.p_vector_dress_left_ear_scale; rotations = d.p_quaternion_dress_left_ear_rotation; renderers = p_spriterenderer_dress_left_ear; break;
		case 10: reposition = d.p_int_dress_right_ear_reposition; positions = d.p_vector_dress_right_ear; scales = d.p_vector_dress_right_ear_scale; rotations = d.p_quaternion_dress_right_ear_rotation; renderers = p_spriterenderer_dress_right_ear; break;
		case 11: reposition = d.p_int_dress_mala_reposition; positions = d.p_vector_dress_mala; scales = d.p_vector_dress_mala_scale; rotations = d.p_quaternion_dress_mala_rotation; renderers = p_spriterenderer_dress_mala; break;
		case 12: reposition = d.p_int_dress_poomala_reposition; positions = d.p_vector_dress_poomala; scales = d.p_vector_dress_poomala_scale; rotations = d.p_quaternion_dress_poomala_rotation; renderers = p_spriterenderer_dress_poomala; break;
		case 13: reposition = d.p_int_dress_shawl_reposition; positions = d.p_vector_dress_shawl; scales = d.p_vector_dress_shawl_scale; rotations = d.p_quaternion_dress_shawl_rotation; renderers = p_spriterenderer_dress_shawl; break;
		default: reposition = d.p_int_dress_pijama_reposition; positions = d.p_vector_dress_pijama; scales = d.p_vector_dress_pijama_scale; rotations = d.p_quaternion_dress_pijama_rotation; renderers = p_spriterenderer_dress_pijama; break;
		}
	}

	/// <summary>
	/// Uses the same index mapping as PieceOf, writing 0 into the piece's slot number on
	/// Dress_Script.
	/// </summary>
	void ClearReposition(int piece)
	{
		Dress_Script d = p_script_dress_up;
		switch(piece)
		{
		case 0: d.p_int_dress_flute_reposition = 0; break;
		case 1: d.p_int_dress_kireedam_reposition = 0; break;
		case 2: d.p_int_dress_bangles_left_hand_reposition = 0; break;
		case 3: d.p_int_dress_bangles_right_hand_reposition = 0; break;
		case 4: d.p_int_dress_left_leg_reposition = 0; break;
		case 5: d.p_int_dress_right_leg_reposition = 0; break;
		case 6: d.p_int_dress_left_wrist_reposition = 0; break;
		case 7: d.p_int_dress_right_wrist_reposition = 0; break;
		case 8: d.p_int_dress_belt_reposition = 0; break;
		case 9: d.p_int_dress_left_ear_reposition = 0; break;
		case 10: d.p_int_dress_right_ear_reposition = 0; break;
		case 11: d.p_int_dress_mala_reposition = 0; break;
		case 12: d.p_int_dress_poomala_reposition = 0; break;
		case 13: d.p_int_dress_shawl_reposition = 0; break;
		default: d.p_int_dress_pijama_reposition = 0; break;
		}
	}
}

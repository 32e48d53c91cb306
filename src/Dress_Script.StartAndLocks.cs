/*
 * Sets up the dress-up scene when the component starts. It sets the selection icons to their
 * disabled sprites, hides fifteen dress objects and makes the drag script's dress sprites fully
 * transparent. It also resets the per-item counters and flags. It then records the world position
 * of each item GameObject and of every option in each item's array, plus the position, local scale
 * and world rotation of each target transform, so other code in the class can read these snapshots
 * later. OnEnable, which Unity calls before Start and again on every re-enable, shows or hides the
 * lock objects according to a global flag.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Dress_Script : MonoBehaviour {

	/// <summary>
	/// Unity calls this once, after OnEnable and before the component's first frame update, so lock
	/// visibility is already set when these resets run. Every array below is read by index, so a
	/// null or too-short inspector array throws and stops the rest of the setup.
	/// </summary>
	void Start () {
		// The loop is bounded by iconsForSelection only, so iconDisabledSprite must have at least
		// as many entries; extra sprites are ignored. Icon i always takes sprite i.
		for (int i = 0; i < iconsForSelection.Length; i++) {
			iconsForSelection[i].sprite = iconDisabledSprite[i];
		}

		// The integer overload of Random.Range excludes its maximum, so this yields 0, 1 or 2 with
		// equal chance, picked once per Start.
		p_int_random_range_movement = UnityEngine.Random.Range (0, 3);

		p_int_object_collected_break = 1;

		// Indices 0 to 14 are addressed directly, so the array needs at least fifteen entries or
		// this throws; any entries past index 14 keep whatever active state the scene gave them.
		p_gameobject_dress_object [0].SetActive (false);
		p_gameobject_dress_object [1].SetActive (false);
		p_gameobject_dress_object [2].SetActive (false);
		p_gameobject_dress_object [3].SetActive (false);
		p_gameobject_dress_object [4].SetActive (false);
		p_gameobject_dress_object [5].SetActive (false);
		p_gameobject_dress_object [6].SetActive (false);
		p_gameobject_dress_object [7].SetActive (false);
		p_gameobject_dress_object [8].SetActive (false);
		p_gameobject_dress_object [9].SetActive (false);
		p_gameobject_dress_object [10].SetActive (false);
		p_gameobject_dress_object [11].SetActive (false);
		p_gameobject_dress_object [12].SetActive (false);
		p_gameobject_dress_object [13].SetActive (false);
		p_gameobject_dress_object [14].SetActive (false);

		// A white tint with alpha 0 hides each sprite without deactivating its GameObject or
		// renderer, so the drag script still holds live renderers; setting alpha back to 1 shows
		// the sprite untinted.
		for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_up_objects.Length; i++) {
			p_script_simple_drag.p_spriterenderer_dress_up_objects [i].color = new Color (1, 1, 1, 0);
		}
			
		// There is one counter per item category, fifteen in all, each reset to 0 on start.
		p_int_break_vector_flute = 0;
		p_int_break_vector_kireedam = 0;
		p_int_break_vector_bangles_left_hand = 0;
		p_int_break_vector_bangles_right_hand = 0;
		p_int_break_vector_left_leg = 0;
		p_int_break_vector_right_leg = 0;
		p_int_break_vector_left_wrist = 0;
		p_int_break_vector_right_wrist = 0;
		p_int_break_vector_belt = 0;
		p_int_break_vector_left_ear = 0;
		p_int_break_vector_right_ear = 0;
		p_int_break_vector_mala = 0;
		p_int_break_vector_poomala = 0;
		p_int_break_vector_shawl = 0;
		p_int_break_vector_pijama = 0;

		// World-space positions are read before anything in this method moves, so they reflect the
		// layout as loaded. Vector3 is a struct, so each field keeps its own copy that later
		// movement of the object does not change.
		fluteDefaultposition = fluteGObj.GetComponent<Transform> ().position;
		kireedamDefaultposition = kireedamGObj.GetComponent<Transform> ().position;
		bangles_left_handDefaultposition = bangles_left_handGObj.GetComponent<Transform> ().position;
		bangles_right_handDefaultposition = bangles_right_handGObj.GetComponent<Transform> ().position;
		left_legDefaultposition = left_legGObj.GetComponent<Transform> ().position;
		right_legDefaultposition = right_legGObj.GetComponent<Transform> ().position;
		left_wristDefaultposition = left_wristGObj.GetComponent<Transform> ().position;
		right_wristDefaultposition = right_wristGObj.GetComponent<Transform> ().position;
		beltDefaultposition = beltGObj.GetComponent<Transform> ().position;
		left_earDefaultposition = left_earGObj.GetComponent<Transform> ().position;
		right_earDefaultposition = right_earGObj.GetComponent<Transform> ().position;
		malaDefaultposition = malaGObj.GetComponent<Transform> ().position;
		poomalaDefaultposition = poomalaGObj.GetComponent<Transform> ().position;
		shawlDefaultposition = shawlGObj.GetComponent<Transform> ().position;
		pijamaDefaultposition = pijamaGObj.GetComponent<Transform> ().position;

		// These snapshot arrays are created here and sized from their option arrays, so their
		// lengths always match and the loops below cannot overrun them. A zero-length option array
		// gives an empty snapshot array.
		allFluteDefaultposition = new Vector3[p_gameobject_flute.Length];
		allKreedamDefaultposition = new Vector3[p_gameobject_kireedam.Length];
		allBangles_left_handDefaultposition = new Vector3[p_gameobject_bangles_left_hand.Length];
		allBangles_right_handDefaultposition = new Vector3[p_gameobject_bangles_right_hand.Length];
		allLeft_legDefaultposition = new Vector3[p_gameobject_left_leg.Length];
		allRight_legDefaultposition = new Vector3[p_gameobject_right_leg.Length];
		allLeft_wristDefaultposition = new Vector3[p_gameobject_left_wrist.Length];
		allRight_wristDefaultposition = new Vector3[p_gameobject_right_wrist.Length];
		allBeltDefaultposition = new Vector3[p_gameobject_belt.Length];
		allLeft_earDefaultposition = new Vector3[p_gameobject_left_ear.Length];
		allRight_earDefaultposition = new Vector3[p_gameobject_right_ear.Length];
		allMalaDefaultposition = new Vector3[p_gameobject_mala.Length];
		allPoomalaDefaultposition = new Vector3[p_gameobject_poomala.Length];
		allShawlDefaultposition = new Vector3[p_gameobject_shawl.Length];
		allPijamaDefaultposition = new Vector3[p_gameobject_pijama.Length];

		// Element i of each snapshot array holds the starting world position of option i in the
		// GameObject array of the same category.
		for (int i = 0; i < p_gameobject_flute.Length; i++) {
			allFluteDefaultposition [i] = p_gameobject_flute [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_kireedam.Length; i++) {
			allKreedamDefaultposition [i] = p_gameobject_kireedam [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_bangles_left_hand.Length; i++) {
			allBangles_left_handDefaultposition [i] = p_gameobject_bangles_left_hand [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_bangles_right_hand.Length; i++) {
			allBangles_right_handDefaultposition [i] = p_gameobject_bangles_right_hand [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_left_leg.Length; i++) {
			allLeft_legDefaultposition [i] = p_gameobject_left_leg [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_right_leg.Length; i++) {
			allRight_legDefaultposition [i] = p_gameobject_right_leg [i].GetComponent<Transform> ().position;
		}
			
		for (int i = 0; i < p_gameobject_left_wrist.Length; i++) {
			allLeft_wristDefaultposition [i] = p_gameobject_left_wrist [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_right_wrist.Length; i++) {
			allRight_wristDefaultposition [i] = p_gameobject_right_wrist [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_belt.Length; i++) {
			allBeltDefaultposition [i] = p_gameobject_belt [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_left_ear.Length; i++) {
			allLeft_earDefaultposition [i] = p_gameobject_left_ear [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_right_ear.Length; i++) {
			allRight_earDefaultposition [i] = p_gameobject_right_ear [i].GetComponent<Transform> ().position;
		}



		for (int i = 0; i < p_gameobject_belt.Length; i++) {
			allBeltDefaultposition [i] = p_gameobject_belt [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_left_ear.Length; i++) {
			allLeft_earDefaultposition [i] = p_gameobject_left_ear [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_right_ear.Length; i++) {
			allRight_earDefaultposition [i] = p_gameobject_right_ear [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_mala.Length; i++) {
			allMalaDefaultposition [i] = p_gameobject_mala [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_poomala.Length; i++) {
			allPoomalaDefaultposition [i] = p_gameobject_poomala [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_shawl.Length; i++) {
			allShawlDefaultposition [i] = p_gameobject_shawl [i].GetComponent<Transform> ().position;
		}

		for (int i = 0; i < p_gameobject_pijama.Length; i++) {
			allPijamaDefaultposition [i] = p_gameobject_pijama [i].GetComponent<Transform> ().position;
		}
			
		// Every element is set to 1, the same starting value given to p_int_object_collected_break
		// above.
		for (int i = 0; i < p_int_left_burrow_break.Length; i++) {
			p_int_left_burrow_break [i] = 1;
		}

		// Every flag is cleared; the array keeps the length set in the inspector.
		for (int i = 0; i < p_bool_enable_krishana_objects.Length; i++) {
			p_bool_enable_krishana_objects [i] = false;
		}

		// Each shawl-back object is hidden at start, independent of the flags cleared above.
		for (int i = 0; i < p_gameobject_shawl_back.Length; i++) {
			p_gameobject_shawl_back [i].SetActive (false);
		}



		// Unlike the all*Defaultposition arrays, the p_vector_dress_* arrays are not allocated in
		// this method. Each must already be at least as long as its p_transform_dress_* array, or
		// the loop throws IndexOutOfRangeException.
		for (int i = 0; i < p_transform_dress_flute.Length; i++) {
			p_vector_dress_flute [i] = p_transform_dress_flute [i].position;
		}
		for (int i = 0; i < p_transform_dress_kireedam.Length; i++) {
			p_vector_dress_kireedam [i] = p_transform_dress_kireedam [i].position;
		}
		for (int i = 0; i < p_transform_dress_bangles_left_hand.Length; i++) {
			p_vector_dress_bangles_left_hand [i] = p_transform_dress_bangles_left_hand [i].position;
		}
		for (int i = 0; i < p_transform_dress_bangles_right_hand.Length; i++) {
			p_vector_dress_bangles_right_hand [i] = p_transform_dress_bangles_right_hand [i].position;
		}
		for (int i = 0; i < p_transform_dress_left_leg.Length; i++) {
			p_vector_dress_left_leg [i] = p_transform_dress_left_leg [i].position;
		}
		for (int i = 0; i < p_transform_dress_right_leg.Length; i++) {
			p_vector_dress_right_leg [i] = p_transform_dress_right_leg [i].position;
		}
		for (int i = 0; i < p_transform_dress_left_wrist.Length; i++) {
			p_vector_dress_left_wrist [i] = p_transform_dress_left_wrist [i].position;
		}
		for (int i = 0; i < p_transform_dress_right_wrist.Length; i++) {
			p_vector_dress_right_wrist [i] = p_transform_dress_right_wrist [i].position;
		}
		for (int i = 0; i < p_transform_dress_belt.Length; i++) {
			p_vector_dress_belt [i] = p_transform_dress_belt [i].position;
		}
		for (int i = 0; i < p_transform_dress_left_ear.Length; i++) {
			p_vector_dress_left_ear [i] = p_transform_dress_left_ear [i].position;
		}
		for (int i = 0; i < p_transform_dress_right_ear.Length; i++) {
			p_vector_dress_right_ear [i] = p_transform_dress_right_ear [i].position;
		}
		for (int i = 0; i < p_transform_dress_mala.Length; i++) {
			p_vector_dress_mala [i] = p_transform_dress_mala [i].position;
		}
		for (int i = 0; i < p_transform_dress_poomala.Length; i++) {
			p_vector_dress_poomala [i] = p_transform_dress_poomala [i].position;
		}

		for (int i = 0; i < p_transform_dress_shawl.Length; i++) {
			p_vector_dress_shawl [i] = p_transform_dress_shawl [i].position;
		}

		for (int i = 0; i < p_transform_dress_pijama.Length; i++) {
			p_vector_dress_pijama [i] = p_transform_dress_pijama [i].position;
		}





		// Positions are written again together with local scale and world rotation, so for a given
		// index all three arrays describe the same transform at the same moment. Position and
		// rotation are world-space but scale is local, so putting a transform back means assigning
		// position, rotation and localScale respectively.
		for (int i = 0; i < p_transform_dress_flute.Length; i++) {
			p_vector_dress_flute [i] = p_transform_dress_flute [i].position;
			// The _scale and _rotation arrays are also not allocated here and must be at least as
			// long as the matching transform array, e.g. three flute transforms need three slots
			// in each of the three flute arrays.
			p_vector_dress_flute_scale [i] = p_transform_dress_flute [i].localScale;
			p_quaternion_dress_flute_rotation [i] = p_transform_dress_flute [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_kireedam.Length; i++) {
			p_vector_dress_kireedam [i] = p_transform_dress_kireedam [i].position;
			p_vector_dress_kireedam_scale [i] = p_transform_dress_kireedam [i].localScale;
			p_quaternion_dress_kireedam_rotation [i] = p_transform_dress_kireedam [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_bangles_left_hand.Length; i++) {
			p_vector_dress_bangles_left_hand [i] = p_transform_dress_bangles_left_hand [i].position;
			p_vector_dress_bangles_left_hand_scale [i] = p_transform_dress_bangles_left_hand [i].localScale;
			p_quaternion_dress_bangles_left_hand_rotation [i] = p_transform_dress_bangles_left_hand [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_bangles_right_hand.Length; i++) {
			p_vector_dress_bangles_right_hand [i] = p_transform_dress_bangles_right_hand [i].position;
			p_vector_dress_bangles_right_hand_scale [i] = p_transform_dress_bangles_right_hand [i].localScale;
			p_quaternion_dress_bangles_right_hand_rotation [i] = p_transform_dress_bangles_right_hand [i].rotation;

		}
		// The leg and wrist targets use their own transform arrays here, as the item-side arrays
		// above use their own objects.
		for (int i = 0; i < p_transform_dress_left_leg.Length; i++) {
			p_vector_dress_left_leg [i] = p_transform_dress_left_leg [i].position;
			p_vector_dress_left_leg_scale [i] = p_transform_dress_left_leg [i].localScale;
			p_quaternion_dress_left_leg_rotation [i] = p_transform_dress_left_leg [i].rotation;


		}
		for (int i = 0; i < p_transform_dress_right_leg.Length; i++) {
			p_vector_dress_right_leg [i] = p_transform_dress_right_leg [i].position;
			p_vector_dress_right_leg_scale [i] = p_transform_dress_right_leg [i].localScale;
			p_quaternion_dress_right_leg_rotation [i] = p_transform_dress_right_leg [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_left_wrist.Length; i++) {
			p_vector_dress_left_wrist [i] = p_transform_dress_left_wrist [i].position;
			p_vector_dress_left_wrist_scale [i] = p_transform_dress_left_wrist [i].localScale;
			p_quaternion_dress_left_wrist_rotation [i] = p_transform_dress_left_wrist [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_right_wrist.Length; i++) {
			p_vector_dress_right_wrist [i] = p_transform_dress_right_wrist [i].position;
			p_vector_dress_right_wrist_scale [i] = p_transform_dress_right_wrist [i].localScale;
			p_quaternion_dress_right_wrist_rotation [i] = p_transform_dress_right_wrist [i].rotation;

		}


		for (int i = 0; i < p_transform_dress_belt.Length; i++) {
			p_vector_dress_belt [i] = p_transform_dress_belt [i].position;
			p_vector_dress_belt_scale [i] = p_transform_dress_belt [i].localScale;
			p_quaternion_dress_belt_rotation [i] = p_transform_dress_belt [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_left_ear.Length; i++) {
			p_vector_dress_left_ear [i] = p_transform_dress_left_ear [i].position;
			p_vector_dress_left_ear_scale [i] = p_transform_dress_left_ear [i].localScale;
			p_quaternion_dress_left_ear_rotation [i] = p_transform_dress_left_ear [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_right_ear.Length; i++) {
			p_vector_dress_right_ear [i] = p_transform_dress_right_ear [i].position;
			p_vector_dress_right_ear_scale [i] = p_transform_dress_right_ear [i].localScale;
			p_quaternion_dress_right_ear_rotation [i] = p_transform_dress_right_ear [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_mala.Length; i++) {
			p_vector_dress_mala [i] = p_transform_dress_mala [i].position;
			p_vector_dress_mala_scale [i] = p_transform_dress_mala [i].localScale;
			p_quaternion_dress_mala_rotation [i] = p_transform_dress_mala [i].rotation;

		}
		for (int i = 0; i < p_transform_dress_poomala.Length; i++) {
			p_vector_dress_poomala [i] = p_transform_dress_poomala [i].position;
			p_vector_dress_poomala_scale [i] = p_transform_dress_poomala [i].localScale;
			p_quaternion_dress_poomala_rotation [i] = p_transform_dress_poomala [i].rotation;

		}

		for (int i = 0; i < p_transform_dress_shawl.Length; i++) {
			p_vector_dress_shawl [i] = p_transform_dress_shawl [i].position;
			p_vector_dress_shawl_scale [i] = p_transform_dress_shawl [i].localScale;
			p_quaternion_dress_shawl_rotation [i] = p_transform_dress_shawl [i].rotation;

		}

		for (int i = 0; i < p_transform_dress_pijama.Length; i++) {
			p_vector_dress_pijama [i] = p_transform_dress_pijama [i].position;
			p_vector_dress_pijama_scale [i] = p_transform_dress_pijama [i].localScale;
			p_quaternion_dress_pijama_rotation [i] = p_transform_dress_pijama [i].rotation;

		}
	}

	/// <summary>
	/// Unity runs this before Start and again each time the component is enabled, so lock
	/// visibility is refreshed from the current flag value on every enable, not just once.
	/// </summary>
	void OnEnable() {
		// When the flag is false every lock object is activated; when it is true every lock object
		// is deactivated. An empty locks collection leaves nothing to change.
		if (!globals.FULL_VERSION_PACK_ENABLED) {
			foreach (GameObject obj in locks) {
				obj.SetActive (true);
			}
		} else {
			foreach (GameObject obj in locks) {
				obj.SetActive (false);
			}
		}
	}
}

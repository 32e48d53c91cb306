/*
 * Puts the dress-up scene back to its starting state, but only when a collected-break flag equals
 * 1 and none of the fifteen pieces has a reposition counter above zero; otherwise the call does
 * nothing and plays no sound. When the gate passes, it hides the fifteen dress objects and the
 * fifteen piece objects, makes the dress-up sprites transparent, and re-enables every option
 * object in each piece's array. It then moves transforms back to stored default positions and
 * clears selection flags, counters and break values. Next it records current positions into the
 * per-piece vector arrays, and finally it resets sorting orders, sprites and the shawl-related
 * objects. The position capture comes after the position resets, so it records positions as they
 * stand once the reset has moved everything.
 */
using UnityEngine;

public partial class Dress_Script : MonoBehaviour {

	/// <summary>
	/// Takes no input and returns nothing; every effect lands on fields of this class and of the
	/// component held in p_script_simple_drag.
	/// </summary>
	public void ResetGameplay()
	{
		// Gate check: all sixteen conditions must hold at once. For example, if
		// p_int_object_collected_break is 0, or p_int_dress_belt_reposition is 1 while everything
		// else is in place, the whole body is skipped and no state changes.
		if (p_int_object_collected_break == 1 && p_int_dress_flute_reposition == 0 &&
			p_int_dress_kireedam_reposition == 0 && p_int_dress_bangles_left_hand_reposition == 0 &&
			p_int_dress_bangles_right_hand_reposition == 0 && p_int_dress_left_leg_reposition == 0 &&
			p_int_dress_right_leg_reposition == 0 && p_int_dress_left_wrist_reposition == 0 &&
			p_int_dress_right_wrist_reposition == 0 && p_int_dress_belt_reposition == 0 &&
			p_int_dress_left_ear_reposition == 0 && p_int_dress_right_ear_reposition == 0 &&
			p_int_dress_mala_reposition == 0 && p_int_dress_poomala_reposition == 0 &&
			p_int_dress_shawl_reposition == 0 && p_int_dress_pijama_reposition == 0 ) 
		{

			// The click sound plays only when the reset actually runs, because the gate above is
			// checked first.
			playIconSelectionAudio(_click);

			// Fixed indices 0 through 14 hide fifteen dress objects, so p_gameobject_dress_object
			// needs at least fifteen entries or indexing past its end throws.
			p_gameobject_dress_object[0].SetActive(false);
			p_gameobject_dress_object[1].SetActive(false);
			p_gameobject_dress_object[2].SetActive(false);
			p_gameobject_dress_object[3].SetActive(false);
			p_gameobject_dress_object[4].SetActive(false);
			p_gameobject_dress_object[5].SetActive(false);
			p_gameobject_dress_object[6].SetActive(false);
			p_gameobject_dress_object[7].SetActive(false);
			p_gameobject_dress_object[8].SetActive(false);
			p_gameobject_dress_object[9].SetActive(false);
			p_gameobject_dress_object[10].SetActive(false);
			p_gameobject_dress_object[11].SetActive(false);
			p_gameobject_dress_object[12].SetActive(false);
			p_gameobject_dress_object[13].SetActive(false);
			p_gameobject_dress_object[14].SetActive(false);

			// Bound by the length of the array on p_script_simple_drag, so it covers however many
			// renderers that component holds; an empty array leaves the loop without doing
			// anything.
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_up_objects.Length; i++) 
			{
				
				// A white tint with alpha 0 keeps each sprite's colours untinted but fully
				// transparent, so the renderer stays enabled while nothing shows.
				p_script_simple_drag.p_spriterenderer_dress_up_objects[i].color = new Color(1f, 1f, 1f, 0f);
				
			}

			// All fifteen break values, one per piece, go back to 0.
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

			// The fifteen single piece objects are hidden here, and their positions are restored
			// further down.
			fluteGObj.SetActive(false);
			kireedamGObj.SetActive(false);
			bangles_left_handGObj.SetActive(false);
			bangles_right_handGObj.SetActive(false);
			left_legGObj.SetActive(false);
			right_legGObj.SetActive(false);
			left_wristGObj.SetActive(false);
			right_wristGObj.SetActive(false);
			beltGObj.SetActive(false);
			left_earGObj.SetActive(false);
			right_earGObj.SetActive(false);
			malaGObj.SetActive(false);
			poomalaGObj.SetActive(false);
			shawlGObj.SetActive(false);
			pijamaGObj.SetActive(false);
			
			// Each piece's option objects are re-enabled, one loop per piece and fifteen loops in
			// all; a loop over an empty array changes nothing.
			for (int i = 0; i < p_gameobject_flute.Length; i++) 
			{
				p_gameobject_flute[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_kireedam.Length; i++) 
			{
				p_gameobject_kireedam[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_bangles_left_hand.Length; i++) 
			{
				p_gameobject_bangles_left_hand[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_bangles_right_hand.Length; i++) 
			{
				p_gameobject_bangles_right_hand[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_left_leg.Length; i++) 
			{
				p_gameobject_left_leg[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_right_leg.Length; i++) 
			{
				p_gameobject_right_leg[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_left_wrist.Length; i++) 
			{
				p_gameobject_left_wrist[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_right_wrist.Length; i++) 
			{
				p_gameobject_right_wrist[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_belt.Length; i++) 
			{
				p_gameobject_belt[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_left_ear.Length; i++) 
			{
				p_gameobject_left_ear[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_right_ear.Length; i++) 
			{
				p_gameobject_right_ear[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_mala.Length; i++) 
			{
				p_gameobject_mala[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_poomala.Length; i++) 
			{
				p_gameobject_poomala[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_shawl.Length; i++) 
			{
				p_gameobject_shawl[i].SetActive(true);
			}
			
			for (int i = 0; i < p_gameobject_pijama.Length; i++) 
			{
				p_gameobject_pijama[i].SetActive(true);
			}
			
			// p_transform_dress_object_first_postion is indexed by the length of
			// p_transform_dress_object, so it must be at least as long; each transform takes the
			// world position of its paired transform.
			for (int i = 0; i < p_transform_dress_object.Length; i++) 
			{
				p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position;
			}
			// Every single piece object goes back to its stored default position.
			fluteGObj.GetComponent<Transform>().position = fluteDefaultposition;
			// Like the flute line above, these assignments use the single stored Vector3 for each
			// piece, one line per piece and fifteen in all.
			kireedamGObj.GetComponent<Transform>().position = kireedamDefaultposition;
			beltGObj.GetComponent<Transform>().position = beltDefaultposition;
			left_earGObj.GetComponent<Transform>().position = left_earDefaultposition;
			right_earGObj.GetComponent<Transform>().position = right_earDefaultposition;
			malaGObj.GetComponent<Transform>().position = malaDefaultposition;
			poomalaGObj.GetComponent<Transform>().position = poomalaDefaultposition;
			shawlGObj.GetComponent<Transform>().position = shawlDefaultposition;
			pijamaGObj.GetComponent<Transform>().position = pijamaDefaultposition;
			bangles_left_handGObj.GetComponent<Transform>().position = bangles_left_handDefaultposition;
			bangles_right_handGObj.GetComponent<Transform>().position = bangles_right_handDefaultposition;
			left_legGObj.GetComponent<Transform>().position = left_legDefaultposition;
			right_legGObj.GetComponent<Transform>().position = right_legDefaultposition;
			left_wristGObj.GetComponent<Transform>().position = left_wristDefaultposition;
			right_wristGObj.GetComponent<Transform>().position = right_wristDefaultposition;
			
			// Selection flags for all fifteen pieces are cleared. From the left wrist on, the
			// fields drop the _selected suffix but belong to the same set.
			p_bool_flute_selected = false;
			p_bool_kireedam_selected = false;
			p_bool_bangles_left_hand_selected = false;
			p_bool_bangles_right_hand_selected = false;
			p_bool_left_leg_selected = false;
			p_bool_right_leg_selected = false;
			p_bool_left_wrist = false;
			p_bool_right_wrist = false;
			p_bool_belt = false;
			p_bool_left_ear = false;
			p_bool_right_ear = false;
			p_bool_mala = false;
			p_bool_poomala = false;
			p_bool_shawl = false;
			p_bool_pijama = false;

			// Each all...Defaultposition array is indexed by the length of its game-object array,
			// so it must be at least that long.
			for (int i = 0; i < p_gameobject_flute.Length; i++) 
			{
				// Each option object of a piece gets the Vector3 at the same index in that piece's
				// stored default array.
				p_gameobject_flute[i].GetComponent<Transform>().position = allFluteDefaultposition[i];
			}
			
			for (int i = 0; i < p_gameobject_kireedam.Length; i++) 
			{
				// Note the stored array here is spelled allKreedamDefaultposition while the
				// game-object array is p_gameobject_kireedam; they still pair index for index.
				p_gameobject_kireedam[i].GetComponent<Transform>().position = allKreedamDefaultposition[i];
			}

			for (int i = 0; i < p_gameobject_belt.Length; i++) 
			{
				p_gameobject_belt[i].GetComponent<Transform>().position = allBeltDefaultposition[i];
			}
			
			for (int i = 0; i < p_gameobject_left_ear.Length; i++) 
			{
				p_gameobject_left_ear[i].GetComponent<Transform>().position = allLeft_earDefaultposition[i];
			}
			
			for (int i = 0; i < p_gameobject_right_ear.Length; i++) 
			{
				p_gameobject_right_ear[i].GetComponent<Transform>().position = allRight_earDefaultposition[i];
			}
			
			for (int i = 0; i < p_gameobject_mala.Length; i++) 
			{
				p_gameobject_mala[i].GetComponent<Transform>().position = allMalaDefaultposition[i];
			}
			
			for (int i = 0; i < p_gameobject_poomala.Length; i++) 
			{
				p_gameobject_poomala[i].GetComponent<Transform>().position = allPoomalaDefaultposition[i];
			}
			
			for (int i = 0; i < p_gameobject_shawl.Length; i++) 
			{
				p_gameobject_shawl[i].GetComponent<Transform>().position = allShawlDefaultposition[i];
			}
			
			for (int i = 0; i < p_gameobject_pijama.Length; i++) 
			{
				p_gameobject_pijama[i].GetComponent<Transform>().position = allPijamaDefaultposition[i];
			}
			// The bangle, leg and wrist loops follow the same index-for-index rule as the loops
			// above.
			for (int i = 0; i < p_gameobject_bangles_left_hand.Length; i++) 
			{
				p_gameobject_bangles_left_hand[i].GetComponent<Transform>().position = allBangles_left_handDefaultposition[i];
			}
			for (int i = 0; i < p_gameobject_bangles_right_hand.Length; i++) 
			{
				p_gameobject_bangles_right_hand[i].GetComponent<Transform>().position = allBangles_right_handDefaultposition[i];
			}
			for (int i = 0; i < p_gameobject_left_leg.Length; i++) 
			{
				p_gameobject_left_leg[i].GetComponent<Transform>().position = allLeft_legDefaultposition[i];
			}
			for (int i = 0; i < p_gameobject_right_leg.Length; i++) 
			{
				p_gameobject_right_leg[i].GetComponent<Transform>().position = allRight_legDefaultposition[i];
			}
			for (int i = 0; i < p_gameobject_left_wrist.Length; i++) 
			{
				p_gameobject_left_wrist[i].GetComponent<Transform>().position = allLeft_wristDefaultposition[i];
			}
			for (int i = 0; i < p_gameobject_right_wrist.Length; i++) 
			{
				p_gameobject_right_wrist[i].GetComponent<Transform>().position = allRight_wristDefaultposition[i];
			}

			// The _already flags for all fifteen pieces are cleared too, separately from the
			// selection flags cleared earlier.
			p_bool_flute_selected_already = false;
			p_bool_kireedam_selected_already = false;
			p_bool_bangles_left_hand_selected_already = false;
			p_bool_bangles_right_hand_selected_already = false;
			p_bool_left_leg_selected_already = false;
			p_bool_right_leg_selected_already = false;
			p_bool_left_wrist_already = false;
			p_bool_right_wrist_already = false;
			p_bool_belt_already = false;
			p_bool_left_ear_already = false;
			p_bool_right_ear_already = false;
			p_bool_mala_already = false;
			p_bool_poomala_already = false;
			p_bool_shawl_already = false;
			p_bool_pijama_already = false;



			// Eight more counters go to 0. Their names follow a different grouping from the
			// fifteen pieces, so each one is cleared by name.
			p_int_crown_object = 0;
			p_int_kurta_object = 0;
			p_int_necklace_object = 0;
			p_int_pijma_object = 0;
			p_int_shoe_left_object = 0;
			p_int_shoe_right_object = 0;
			p_int_valakal_lower_left_object = 0;
			p_int_valakal_lower_right_object = 0;

			// Every entry in p_int_break_dress_objects is zeroed, whatever its length.
			for (int i = 0; i < p_int_break_dress_objects.Length; i++) 
			{
				p_int_break_dress_objects[i] = 0;
			}

			// Records each transform's current position into the matching vector array. This runs
			// after all the position resets above, so the recorded values reflect the reset scene.
			// Each p_vector_dress_ array must be at least as long as its p_transform_dress_ array.
			for (int i = 0; i < p_transform_dress_flute.Length; i++) 
			{
				p_vector_dress_flute[i] = p_transform_dress_flute[i].position;
			}

			// The remaining capture loops repeat the same step for the other fourteen pieces in
			// the same order as the earlier loops.
			for (int i = 0; i < p_transform_dress_kireedam.Length; i++) 
			{
				p_vector_dress_kireedam[i] = p_transform_dress_kireedam[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_bangles_left_hand.Length; i++) 
			{
				p_vector_dress_bangles_left_hand[i] = p_transform_dress_bangles_left_hand[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_bangles_right_hand.Length; i++) 
			{
				p_vector_dress_bangles_right_hand[i] = p_transform_dress_bangles_right_hand[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_left_leg.Length; i++) 
			{
				p_vector_dress_left_leg[i] = p_transform_dress_left_leg[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_right_leg.Length; i++) 
			{
				p_vector_dress_right_leg[i] = p_transform_dress_right_leg[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_left_wrist.Length; i++) 
			{
				p_vector_dress_left_wrist[i] = p_transform_dress_left_wrist[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_right_wrist.Length; i++) 
			{
				p_vector_dress_right_wrist[i] = p_transform_dress_right_wrist[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_belt.Length; i++) 
			{
				p_vector_dress_belt[i] = p_transform_dress_belt[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_left_ear.Length; i++) 
			{
				p_vector_dress_left_ear[i] = p_transform_dress_left_ear[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_right_ear.Length; i++) 
			{
				p_vector_dress_right_ear[i] = p_transform_dress_right_ear[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_mala.Length; i++) 
			{
				p_vector_dress_mala[i] = p_transform_dress_mala[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_poomala.Length; i++) 
			{
				p_vector_dress_poomala[i] = p_transform_dress_poomala[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_shawl.Length; i++) 
			{
				p_vector_dress_shawl[i] = p_transform_dress_shawl[i].position;
			}
			
			for (int i = 0; i < p_transform_dress_pijama.Length; i++) 
			{
				p_vector_dress_pijama[i] = p_transform_dress_pijama[i].position;
			}

			// All shawl-back objects are hidden, and the counter on the next statement goes back
			// to 0 to match.
			for (int i = 0; i < p_gameobject_shawl_back.Length; i++) 
			{
				p_gameobject_shawl_back[i].SetActive(false);
			}

			p_int_shawl_back = 0;

			// Sorting order 5 is written to every renderer in each piece's array on
			// p_script_simple_drag. Renderers therefore leave this method on one shared layer
			// order, whatever order they had before.
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_flute.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_flute[i].sortingOrder = 5;
			}
			
			// The same value of 5 is applied to the kireedam renderers and to each remaining piece
			// below, fifteen arrays in all.
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_kireedam.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_kireedam[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_bangles_left_hand.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_bangles_left_hand[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_bangles_right_hand.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_bangles_right_hand[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_left_leg.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_left_leg[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_right_leg.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_right_leg[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_left_wrist.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_left_wrist[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_right_wrist.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_right_wrist[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_belt.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_belt[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_left_ear.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_left_ear[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_right_ear.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_right_ear[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_mala.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_mala[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_poomala.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_poomala[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_shawl.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_shawl[i].sortingOrder = 5;
			}
			
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_pijama.Length; i++) 
			{
				p_script_simple_drag.p_spriterenderer_dress_pijama[i].sortingOrder = 5;
			}
		
		
			// The rising-animation flag is cleared along with the rest of the per-round state.
			p_bool_rising_animation_break = false;

			// These counters were each already 0 for the gate to pass. The writes leave them at 0,
			// which is the value the gate at the top needs on the next reset.
			p_int_dress_flute_reposition = 0;
			p_int_dress_kireedam_reposition = 0;
			p_int_dress_bangles_left_hand_reposition = 0;
			p_int_dress_bangles_right_hand_reposition = 0;
			p_int_dress_left_leg_reposition = 0;
			p_int_dress_right_leg_reposition = 0;
			p_int_dress_left_wrist_reposition = 0;
			p_int_dress_right_wrist_reposition = 0;
			p_int_dress_belt_reposition = 0;
			p_int_dress_left_ear_reposition = 0;
			p_int_dress_right_ear_reposition = 0;
			p_int_dress_mala_reposition = 0;
			p_int_dress_poomala_reposition = 0;
			p_int_dress_shawl_reposition = 0;
			p_int_dress_pijama_reposition = 0;

			// Every renderer in this array gets the same single sprite,
			// p_sprite_dress_up_objects_krishana, whatever sprite it showed before.
			for (int i = 0; i < p_spriterenderer_dress_up_objects_krishana.Length; i++) 
			{
				p_spriterenderer_dress_up_objects_krishana[i].sprite = p_sprite_dress_up_objects_krishana;
			}

			// blueShawlGObj is hidden last, after the shawl-back objects and their counter have
			// been reset above.
			blueShawlGObj.SetActive(false);
		}
	}
	
	
	
}

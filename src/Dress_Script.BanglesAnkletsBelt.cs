/*
 * Toggles three ornaments (left-hand bangles, left leg and belt) on and off, and all three
 * handlers share the class's selection flags, "already" flags, reposition counters and break
 * vectors. A select call needs several gates to hold: p_int_object_collected_break is 1,
 * scriptCamMovement.resumeOrExitGame is false, no rising-animation break is set, the item's enable
 * flag is on and all 15 reposition counters are 0. It marks only that item as selected and
 * "already" selected, restarts the rising animation at the item's own slot and resets every dress
 * object. A later call while the item's "already" flag is still set takes the else branch instead,
 * which clears all selection flags, break vectors and "already" flags. Both branches hide dress
 * objects 0 to 14, move them back to their stored start positions and set the item's sprite
 * renderers on p_script_simple_drag to sorting order 5.
 */
using UnityEngine;

public partial class Dress_Script : MonoBehaviour {
        
        /// <summary>
        /// Works as an on/off toggle. Example: a first call with
        /// p_bool_bangles_left_hand_selected_already false and every gate open takes the first
        /// branch and sets that flag true. A second call fails the !already test, so the else-if
        /// runs and sets the flag back to false. If neither condition holds, for instance because
        /// any reposition counter is nonzero, the call changes nothing.
        /// </summary>
        public void valakalSelection()
        {
			// Both branches test the same 15 reposition counters, so one nonzero counter, say
			// p_int_dress_belt_reposition == 1, blocks selecting and clearing alike; index 4 of
			// p_bool_enable_krishana_objects is this item's enable switch.
			if (p_int_object_collected_break == 1 && !scriptCamMovement.resumeOrExitGame && 
				!p_bool_bangles_left_hand_selected_already && p_bool_enable_krishana_objects [4]&&
				!p_bool_rising_animation_break
			    && p_int_dress_flute_reposition == 0
				&& p_int_dress_kireedam_reposition == 0
				&& p_int_dress_bangles_left_hand_reposition == 0
				&& p_int_dress_bangles_right_hand_reposition == 0
				&& p_int_dress_left_leg_reposition == 0
				&& p_int_dress_right_leg_reposition == 0
				&& p_int_dress_left_wrist_reposition == 0
				&& p_int_dress_right_wrist_reposition == 0
				&& p_int_dress_belt_reposition == 0
				&& p_int_dress_left_ear_reposition == 0
				&& p_int_dress_right_ear_reposition == 0
				&& p_int_dress_mala_reposition == 0
				&& p_int_dress_poomala_reposition == 0
				&& p_int_dress_shawl_reposition == 0
				&& p_int_dress_pijama_reposition == 0
			    ) {

				//Manage boolean
				p_bool_flute_selected = false;
				// After this block only the left-hand bangles flag among these 15 is true; the
				// rest are forced false so no earlier selection stays marked.
				p_bool_kireedam_selected = false;
				p_bool_bangles_left_hand_selected = true;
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
				
				
				//rising_animation
				for (int i = 0; i < p_gameobject_swf_rising.Length; i++) {
					// Each clip is stopped before it is hidden, so none keeps playing while
					// inactive; every element needs a GAFMovieClip, since GetComponent returns
					// null without one and calling stop() on it throws.
					p_gameobject_swf_rising [i].GetComponent<GAF.Core.GAFMovieClip> ().stop ();
					p_gameobject_swf_rising [i].SetActive (false);
				}
				// StopAllCoroutines ends every coroutine on this MonoBehaviour, including a
				// swf_rising started by an earlier selection; it has to run before StartCoroutine,
				// or the new coroutine would be stopped too.
				StopAllCoroutines ();
				// Slot 2 is this item's rising clip; paadasaramSelection uses 3 and beltSelection
				// 4, so the array needs at least 5 elements.
				p_gameobject_swf_rising [2].SetActive (true);
				StartCoroutine (swf_rising ());
				
				
				//Deactivate dress objects
				p_gameobject_dress_object[0].SetActive(false);
				// Indices are fixed from 0 to 14, so p_gameobject_dress_object needs at least 15
				// entries or this block throws IndexOutOfRangeException.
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
				//Dress object should be added to initial position
				for (int i = 0; i < p_transform_dress_object_first_postion.Length; i++) {
					// The loop bound comes from the start-position array, so
					// p_transform_dress_object must be at least that long; any extra entries in it
					// keep their current position.
					p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position;
				}
				
				//Manage dress break situation
				p_bool_flute_selected_already = false;
				// These flags mirror the selection flags above, and setting only the bangles one
				// true is what sends the next call into the else branch.
				p_bool_kireedam_selected_already = false;
				p_bool_bangles_left_hand_selected_already = true;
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
				
				// Order 5 goes to four groups, both hands' bangles and both wrists, not only the
				// left-hand bangles selected here; an empty array just skips its loop.
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_bangles_left_hand.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_bangles_left_hand[i].sortingOrder=5;
				}	
				
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_bangles_right_hand.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_bangles_right_hand[i].sortingOrder=5;
				}
				
				// The wrist groups get the same order 5 as the bangles, so after a selection all
				// four hand and wrist groups draw at one shared level.
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_left_wrist.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_left_wrist[i].sortingOrder=5;
				}
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_right_wrist.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_right_wrist[i].sortingOrder=5;
				}
				
				
			}
			
			//Manage dress
			else if (p_bool_bangles_left_hand_selected_already && p_bool_enable_krishana_objects [4]
			         && p_int_dress_flute_reposition == 0
				&& p_int_dress_kireedam_reposition == 0
				&& p_int_dress_bangles_left_hand_reposition == 0
				&& p_int_dress_bangles_right_hand_reposition == 0
				&& p_int_dress_left_leg_reposition == 0
				&& p_int_dress_right_leg_reposition == 0
				&& p_int_dress_left_wrist_reposition == 0
				&& p_int_dress_right_wrist_reposition == 0
				&& p_int_dress_belt_reposition == 0
				&& p_int_dress_left_ear_reposition == 0
				&& p_int_dress_right_ear_reposition == 0
				&& p_int_dress_mala_reposition == 0
				&& p_int_dress_poomala_reposition == 0
				&& p_int_dress_shawl_reposition == 0
				&& p_int_dress_pijama_reposition == 0
				) {
				
				//Manage boolean
				p_bool_flute_selected = false;
				// This clear branch does not test p_int_object_collected_break, resumeOrExitGame
				// or p_bool_rising_animation_break, so it can run in states where selecting could
				// not, and it leaves the rising clips and coroutines as they are.
				p_bool_kireedam_selected = false;
				// Unlike the select branch, every flag here goes false, including the left-hand
				// bangles one, so after clearing nothing is marked selected.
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
				
				
				//Deactivate dress objects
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
				//Dress object should be added to initial position
				for (int i = 0; i < p_transform_dress_object_first_postion.Length; i++) {
					// Same start-position reset as the select branch, so a later selection again
					// begins from the stored layout.
					p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position;
				}
				//To avoid the break
				p_int_break_vector_flute                 = 0;
				// Only the clear branch zeroes the 15 break vectors; the select branch leaves them
				// at whatever value they already had.
				p_int_break_vector_kireedam              = 0;
				p_int_break_vector_bangles_left_hand     = 0;
				p_int_break_vector_bangles_right_hand    = 0;
				p_int_break_vector_left_leg              = 0;
				p_int_break_vector_right_leg             = 0;
				p_int_break_vector_left_wrist            = 0;
				p_int_break_vector_right_wrist           = 0;
				p_int_break_vector_belt                  = 0;
				p_int_break_vector_left_ear              = 0;
				p_int_break_vector_right_ear             = 0;
				p_int_break_vector_mala                  = 0;
				p_int_break_vector_poomala               = 0;
				p_int_break_vector_shawl                 = 0;
				p_int_break_vector_pijama                = 0;
				
				//Manage dress break situation
				p_bool_flute_selected_already = false;
				p_bool_kireedam_selected_already = false;
				// Clearing this flag sends the next valakalSelection call back to the select
				// branch, provided its other gates also hold.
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
				
				// The same four renderer groups get order 5 on clearing as on selecting, so after
				// either branch they sit at the same sorting level.
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_bangles_left_hand.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_bangles_left_hand[i].sortingOrder=5;
				}	
				
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_bangles_right_hand.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_bangles_right_hand[i].sortingOrder=5;
				}
				
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_left_wrist.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_left_wrist[i].sortingOrder=5;
				}
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_right_wrist.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_right_wrist[i].sortingOrder=5;
				}
				
				
			}
        }
		
		
			
		
		/// <summary>
		/// Same toggle as valakalSelection but for the left-leg flags: enable index 9, rising slot
		/// 3, and both legs' renderers reset.
		/// </summary>
		public void paadasaramSelection()
		{
			
			
			// The gate matches valakalSelection except for the "already" flag tested and the
			// enable index; with p_bool_left_leg_selected_already true this fails and the else-if
			// is tried.
			if (p_int_object_collected_break == 1 && !scriptCamMovement.resumeOrExitGame && 
				!p_bool_left_leg_selected_already && p_bool_enable_krishana_objects [9]&&
				!p_bool_rising_animation_break
				&& p_int_dress_flute_reposition == 0
				&& p_int_dress_kireedam_reposition == 0
				&& p_int_dress_bangles_left_hand_reposition == 0
				&& p_int_dress_bangles_right_hand_reposition == 0
				&& p_int_dress_left_leg_reposition == 0
				&& p_int_dress_right_leg_reposition == 0
				&& p_int_dress_left_wrist_reposition == 0
				&& p_int_dress_right_wrist_reposition == 0
				&& p_int_dress_belt_reposition == 0
				&& p_int_dress_left_ear_reposition == 0
				&& p_int_dress_right_ear_reposition == 0
				&& p_int_dress_mala_reposition == 0
				&& p_int_dress_poomala_reposition == 0
				&& p_int_dress_shawl_reposition == 0
				&& p_int_dress_pijama_reposition == 0
				) {
				//Manage boolean
				p_bool_flute_selected = false;
				p_bool_kireedam_selected = false;
				p_bool_bangles_left_hand_selected = false;
				p_bool_bangles_right_hand_selected = false;
				// The left-leg flag is the only one set true here; the right-leg flag stays false
				// even though both legs' renderers are changed below.
				p_bool_left_leg_selected = true;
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
				
				
				//rising_animation
				for (int i = 0; i < p_gameobject_swf_rising.Length; i++) {
					// As in the other handlers, every rising clip needs a GAFMovieClip component,
					// or stop() throws on the null that GetComponent returns.
					p_gameobject_swf_rising [i].GetComponent<GAF.Core.GAFMovieClip> ().stop ();
					p_gameobject_swf_rising [i].SetActive (false);
				}
				StopAllCoroutines ();
				// Slot 3 must be activated after the loop above hides all clips; done the other
				// way round, the loop would hide it again.
				p_gameobject_swf_rising [3].SetActive (true);
				StartCoroutine (swf_rising ());
				
				
				
				//Deactivate dress objects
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
				//while dress removal dress object should be added to initial position
				for (int i = 0; i < p_transform_dress_object_first_postion.Length; i++) {
					p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position;
				}
				
				//Manage dress break situation
				p_bool_flute_selected_already = false;
				p_bool_kireedam_selected_already = false;
				p_bool_bangles_left_hand_selected_already = false;
				p_bool_bangles_right_hand_selected_already = false;
				// With this flag set, a repeated call skips the first branch and takes the else
				// branch, which removes the item.
				p_bool_left_leg_selected_already = true;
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
				
				// Both legs' renderers get order 5 although only the left-leg flag is set; empty
				// arrays just skip their loop.
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_left_leg.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_left_leg[i].sortingOrder=5;
				}
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_right_leg.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_right_leg[i].sortingOrder=5;
				}
			}
			
			//Manage dress
			else if (p_bool_left_leg_selected_already && p_bool_enable_krishana_objects [9]
				&& p_int_dress_flute_reposition == 0
				&& p_int_dress_kireedam_reposition == 0
				&& p_int_dress_bangles_left_hand_reposition == 0
				&& p_int_dress_bangles_right_hand_reposition == 0
				&& p_int_dress_left_leg_reposition == 0
				&& p_int_dress_right_leg_reposition == 0
				&& p_int_dress_left_wrist_reposition == 0
				&& p_int_dress_right_wrist_reposition == 0
				&& p_int_dress_belt_reposition == 0
				&& p_int_dress_left_ear_reposition == 0
				&& p_int_dress_right_ear_reposition == 0
				&& p_int_dress_mala_reposition == 0
				&& p_int_dress_poomala_reposition == 0
				&& p_int_dress_shawl_reposition == 0
				&& p_int_dress_pijama_reposition == 0
				) {
				
				//Manage boolean
				p_bool_flute_selected = false;
				// Reached whenever the left leg is marked "already" and every reposition counter
				// is 0, whatever the collected-break, resume/exit or rising-break state.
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
				
				
				//Deactivate dress objects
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
				//Dress object should be added to initial position
				for (int i = 0; i < p_transform_dress_object_first_postion.Length; i++) {
					// Positions come back from the start-position array, so again
					// p_transform_dress_object must be at least as long as it.
					p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position;
				}
				//To avoid the break
				p_int_break_vector_flute                 = 0;
				// Zeroed here and not on selection, so the break vectors are cleared only when an
				// item is removed.
				p_int_break_vector_kireedam              = 0;
				p_int_break_vector_bangles_left_hand     = 0;
				p_int_break_vector_bangles_right_hand    = 0;
				p_int_break_vector_left_leg              = 0;
				p_int_break_vector_right_leg             = 0;
				p_int_break_vector_left_wrist            = 0;
				p_int_break_vector_right_wrist           = 0;
				p_int_break_vector_belt                  = 0;
				p_int_break_vector_left_ear              = 0;
				p_int_break_vector_right_ear             = 0;
				p_int_break_vector_mala                  = 0;
				p_int_break_vector_poomala               = 0;
				p_int_break_vector_shawl                 = 0;
				p_int_break_vector_pijama                = 0;
				
				//Manage dress break situation
				p_bool_flute_selected_already = false;
				p_bool_kireedam_selected_already = false;
				p_bool_bangles_left_hand_selected_already = false;
				p_bool_bangles_right_hand_selected_already = false;
				// Clearing the left-leg "already" flag lets the next paadasaramSelection call
				// select the item again.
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
				
				// Order 5 is set again here, so both legs' renderers end at 5 whether the item was
				// just selected or cleared.
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_left_leg.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_left_leg[i].sortingOrder=5;
				}
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_right_leg.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_right_leg[i].sortingOrder=5;
				}
				
				
			}
		}
		
		
		/// <summary>
		/// Same toggle pattern for the belt: enable index 3, rising slot 4, and only the belt's
		/// renderers are reset, unlike the two other handlers, which each reset two or four groups.
		/// </summary>
		public void beltSelection()
		{
			// This branch tests p_bool_belt_already, whose name has no "selected" part, unlike the
			// other two handlers; a set value sends the call to the else-if.
			if (p_int_object_collected_break == 1 && !scriptCamMovement.resumeOrExitGame && 
				!p_bool_belt_already && p_bool_enable_krishana_objects [3]&&
				!p_bool_rising_animation_break
				&& p_int_dress_flute_reposition == 0
				&& p_int_dress_kireedam_reposition == 0
				&& p_int_dress_bangles_left_hand_reposition == 0
				&& p_int_dress_bangles_right_hand_reposition == 0
				&& p_int_dress_left_leg_reposition == 0
				&& p_int_dress_right_leg_reposition == 0
				&& p_int_dress_left_wrist_reposition == 0
				&& p_int_dress_right_wrist_reposition == 0
				&& p_int_dress_belt_reposition == 0
				&& p_int_dress_left_ear_reposition == 0
				&& p_int_dress_right_ear_reposition == 0
				&& p_int_dress_mala_reposition == 0
				&& p_int_dress_poomala_reposition == 0
				&& p_int_dress_shawl_reposition == 0
				&& p_int_dress_pijama_reposition == 0
				) {
				//Manage boolean
				p_bool_flute_selected = false;
				p_bool_kireedam_selected = false;
				p_bool_bangles_left_hand_selected = false;
				p_bool_bangles_right_hand_selected = false;
				p_bool_left_leg_selected = false;
				p_bool_right_leg_selected = false;
				p_bool_left_wrist = false;
				p_bool_right_wrist = false;
				// The belt flag p_bool_belt is the only one set true, so any earlier bangles or
				// leg selection is dropped here.
				p_bool_belt = true;
				p_bool_left_ear = false;
				p_bool_right_ear = false;
				p_bool_mala = false;
				p_bool_poomala = false;
				p_bool_shawl = false;
				p_bool_pijama = false;
				//rising_animation
				for (int i = 0; i < p_gameobject_swf_rising.Length; i++) {	
					p_gameobject_swf_rising [i].GetComponent<GAF.Core.GAFMovieClip> ().stop ();
					p_gameobject_swf_rising [i].SetActive (false);
				}
				StopAllCoroutines ();
				// Slot 4 is the highest fixed slot used in the handlers shown, so
				// p_gameobject_swf_rising needs at least 5 elements.
				p_gameobject_swf_rising [4].SetActive (true);
				StartCoroutine (swf_rising ());
				
				
				//Deactivate dress objects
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
				//Dress object should be added to initial position
				for (int i = 0; i < p_transform_dress_object_first_postion.Length; i++) {
					p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position;
				}
				
				//Manage dress break situation
				p_bool_flute_selected_already = false;
				p_bool_kireedam_selected_already = false;
				p_bool_bangles_left_hand_selected_already = false;
				p_bool_bangles_right_hand_selected_already = false;
				p_bool_left_leg_selected_already = false;
				p_bool_right_leg_selected_already = false;
				p_bool_left_wrist_already = false;
				p_bool_right_wrist_already = false;
				// Marking the belt "already" is what makes the next beltSelection call clear it
				// instead.
				p_bool_belt_already = true;
				p_bool_left_ear_already = false;
				p_bool_right_ear_already = false;
				p_bool_mala_already = false;
				p_bool_poomala_already = false;
				p_bool_shawl_already = false;
				p_bool_pijama_already = false;
				
				
				// Only the belt's renderer group is changed here; bangles, wrist and leg renderers
				// keep whatever sorting order they had.
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_belt.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_belt[i].sortingOrder=5;
				}
				
				
			}
			else if (p_bool_belt_already && p_bool_enable_krishana_objects [3]
				&& p_int_dress_flute_reposition == 0
				&& p_int_dress_kireedam_reposition == 0
				&& p_int_dress_bangles_left_hand_reposition == 0
				&& p_int_dress_bangles_right_hand_reposition == 0
				&& p_int_dress_left_leg_reposition == 0
				&& p_int_dress_right_leg_reposition == 0
				&& p_int_dress_left_wrist_reposition == 0
				&& p_int_dress_right_wrist_reposition == 0
				&& p_int_dress_belt_reposition == 0
				&& p_int_dress_left_ear_reposition == 0
				&& p_int_dress_right_ear_reposition == 0
				&& p_int_dress_mala_reposition == 0
				&& p_int_dress_poomala_reposition == 0
				&& p_int_dress_shawl_reposition == 0
				&& p_int_dress_pijama_reposition == 0
				) {
				
				//Manage boolean
				p_bool_flute_selected = false;
				// Clearing the belt resets the whole shared state, so bangles or leg selections
				// are also dropped when this branch runs.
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
				
				
				//Deactivate dress objects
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
				//Dress object should be added to initial position
				for (int i = 0; i < p_transform_dress_object_first_postion.Length; i++) {
					p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position;
				}
				//To avoid the break
				p_int_break_vector_flute                 = 0;
				// Every break vector goes to 0, not just the belt's, matching the clear branches
				// of the other two handlers.
				p_int_break_vector_kireedam              = 0;
				p_int_break_vector_bangles_left_hand     = 0;
				p_int_break_vector_bangles_right_hand    = 0;
				p_int_break_vector_left_leg              = 0;
				p_int_break_vector_right_leg             = 0;
				p_int_break_vector_left_wrist            = 0;
				p_int_break_vector_right_wrist           = 0;
				p_int_break_vector_belt                  = 0;
				p_int_break_vector_left_ear              = 0;
				p_int_break_vector_right_ear             = 0;
				p_int_break_vector_mala                  = 0;
				p_int_break_vector_poomala               = 0;
				p_int_break_vector_shawl                 = 0;
				p_int_break_vector_pijama                = 0;
				
				//Manage dress break situation
				p_bool_flute_selected_already = false;
				p_bool_kireedam_selected_already = false;
				p_bool_bangles_left_hand_selected_already = false;
				p_bool_bangles_right_hand_selected_already = false;
				p_bool_left_leg_selected_already = false;
				p_bool_right_leg_selected_already = false;
				p_bool_left_wrist_already = false;
				p_bool_right_wrist_already = false;
				// Clearing this flag returns the next beltSelection call to the select branch once
				// all of its gates hold.
				p_bool_belt_already = false;
				p_bool_left_ear_already = false;
				p_bool_right_ear_already = false;
				p_bool_mala_already = false;
				p_bool_poomala_already = false;
				p_bool_shawl_already = false;
				p_bool_pijama_already = false;
				
				// The belt group ends at order 5 after both branches, as the renderer groups do in
				// the other handlers.
				for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_belt.Length;i++)
				{
					p_script_simple_drag.p_spriterenderer_dress_belt[i].sortingOrder=5;
				}
				
				
			}
		}
		
			
	
	
}

/*
 * Four public toggle methods on the partial Dress_Script each select or deselect one dress item:
 * kammalSelection, maalaSelection, poomaalaSelection and shawlSelection. The item's *_already flag
 * picks the branch. The select branch runs only when the item is not already selected, its
 * p_bool_enable_krishana_objects slot is true, p_int_object_collected_break is 1, resumeOrExitGame
 * is false, p_bool_rising_animation_break is false and all fifteen p_int_dress_*_reposition
 * counters are 0. Selecting makes this item the only true selection flag and the only true already
 * flag. It also swaps which p_gameobject_swf_rising clip is shown, restarts the swf_rising
 * coroutine, hides dress objects 0 to 14 and moves the dress transforms back to their first
 * positions. Deselecting clears every selection and already flag and zeroes the break vector
 * counters, and it needs only the enable slot and zero reposition counters; both branches set the
 * item's sprite renderers in p_script_simple_drag to sorting order 5.
 */
using UnityEngine;
using GAF.Core;

public partial class Dress_Script : MonoBehaviour {

	/// <summary>
	/// Toggles the left ear item using enable slot 5 and rising clip 5. With all gates open, a
	/// first call sets p_bool_left_ear_already true, and that flag steers a second call into the
	/// else-if branch, which deselects it again.
	/// </summary>
	public void kammalSelection()
	{
		// Select gate, where every clause must hold. A single nonzero reposition counter, for
		// example p_int_dress_belt_reposition equal to 1, blocks this branch and the deselect
		// branch alike, so the call does nothing until that counter is back to 0.
		if(p_int_object_collected_break==1 && scriptCamMovement.resumeOrExitGame==false && (p_bool_left_ear_already==false) && p_bool_enable_krishana_objects[5]==true && p_bool_rising_animation_break==false && p_int_dress_flute_reposition==0 && p_int_dress_kireedam_reposition==0 && p_int_dress_bangles_left_hand_reposition==0 && p_int_dress_bangles_right_hand_reposition==0 && p_int_dress_left_leg_reposition==0 && p_int_dress_right_leg_reposition==0 && p_int_dress_left_wrist_reposition==0 && p_int_dress_right_wrist_reposition==0 && p_int_dress_belt_reposition==0 && p_int_dress_left_ear_reposition==0 && p_int_dress_right_ear_reposition==0 && p_int_dress_mala_reposition==0 && p_int_dress_poomala_reposition==0 && p_int_dress_shawl_reposition==0 && p_int_dress_pijama_reposition==0)
		{
			// Exactly one selection flag ends true here, p_bool_left_ear. p_bool_right_ear is set
			// false even though the right ear renderers are re-sorted further down.
			p_bool_flute_selected=false;p_bool_kireedam_selected=false;p_bool_bangles_left_hand_selected=false;p_bool_bangles_right_hand_selected=false;p_bool_left_leg_selected=false;p_bool_right_leg_selected=false;p_bool_left_wrist=false;p_bool_right_wrist=false;p_bool_belt=false;p_bool_left_ear=true;p_bool_right_ear=false;p_bool_mala=false;p_bool_poomala=false;p_bool_shawl=false;p_bool_pijama=false;
			// Every rising clip is stopped and hidden first, so after the next lines only clip 5
			// is active. For that index, p_gameobject_swf_rising needs at least 6 entries.
			for (int im=0;im<p_gameobject_swf_rising.Length;im++)
			{
				// GetComponent returns null when the object has no GAFMovieClip, and calling stop
				// on null throws, so each entry must carry one.
				p_gameobject_swf_rising[im].GetComponent<GAFMovieClip>().stop();
				p_gameobject_swf_rising[im].SetActive(false);
			}
			// StopAllCoroutines halts every coroutine started on this MonoBehaviour, including an
			// earlier swf_rising. The coroutine started on the next line is then the only one this
			// script is running.
			StopAllCoroutines();
			// Clip 5 is activated before swf_rising starts. StartCoroutine runs the coroutine up
			// to its first yield inside this call, so the clip is already active by then.
			p_gameobject_swf_rising[5].SetActive(true);StartCoroutine(swf_rising());
			// Hides all fifteen dress objects, indices 0 through 14, so the array must hold at
			// least 15 entries.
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
			// The loop count comes from p_transform_dress_object_first_postion, so
			// p_transform_dress_object must be at least as long. Any dress transforms past that
			// count keep their current position.
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object[i].position=p_transform_dress_object_first_postion[i].position;
			}
			// Mirrors the selection flags: only p_bool_left_ear_already is true. The next
			// kammalSelection call therefore takes the deselect branch, and the other toggle
			// methods pass the already check in their select gates.
			p_bool_flute_selected_already=false;p_bool_kireedam_selected_already=false;p_bool_bangles_left_hand_selected_already=false;p_bool_bangles_right_hand_selected_already=false;p_bool_left_leg_selected_already=false;p_bool_right_leg_selected_already=false;p_bool_left_wrist_already=false;p_bool_right_wrist_already=false;p_bool_belt_already=false;p_bool_left_ear_already=true;p_bool_right_ear_already=false;p_bool_mala_already=false;p_bool_poomala_already=false;p_bool_shawl_already=false;p_bool_pijama_already=false;
			// Both the left and the right ear renderer arrays get sorting order 5. An empty array
			// simply skips its loop.
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_left_ear.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_left_ear[i].sortingOrder=5;
			}
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_right_ear.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_right_ear[i].sortingOrder=5;
			}
		}else if (p_bool_left_ear_already==true && p_bool_enable_krishana_objects[5]==true && p_int_dress_flute_reposition==0 && p_int_dress_kireedam_reposition==0 && p_int_dress_bangles_left_hand_reposition==0 && p_int_dress_bangles_right_hand_reposition==0 && p_int_dress_left_leg_reposition==0 && p_int_dress_right_leg_reposition==0 && p_int_dress_left_wrist_reposition==0 && p_int_dress_right_wrist_reposition==0 && p_int_dress_belt_reposition==0 && p_int_dress_left_ear_reposition==0 && p_int_dress_right_ear_reposition==0 && p_int_dress_mala_reposition==0 && p_int_dress_poomala_reposition==0 && p_int_dress_shawl_reposition==0 && p_int_dress_pijama_reposition==0)
		{
			// Reached only when p_bool_left_ear_already is true. This gate does not test
			// p_int_object_collected_break, resumeOrExitGame or p_bool_rising_animation_break, so
			// deselection still runs while any of those would block selection; every selection
			// flag ends false here.
			p_bool_flute_selected=false;p_bool_kireedam_selected=false;p_bool_bangles_left_hand_selected=false;p_bool_bangles_right_hand_selected=false;p_bool_left_leg_selected=false;p_bool_right_leg_selected=false;p_bool_left_wrist=false;p_bool_right_wrist=false;p_bool_belt=false;p_bool_left_ear=false;p_bool_right_ear=false;p_bool_mala=false;p_bool_poomala=false;p_bool_shawl=false;p_bool_pijama=false;
			// This branch leaves the rising clips and any running coroutine alone. Whatever
			// swf_rising clip was shown stays active; only the dress objects are hidden.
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
			// Positions are restored the same way as in the select branch, so a deselect also
			// undoes any dragging of dress transforms.
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object[i].position=p_transform_dress_object_first_postion[i].position;
			}
			// The break vector counters for all fifteen items are zeroed only on deselect. The
			// select branch leaves them as they were.
			p_int_break_vector_flute=0;p_int_break_vector_kireedam=0;p_int_break_vector_bangles_left_hand=0;p_int_break_vector_bangles_right_hand=0;p_int_break_vector_left_leg=0;p_int_break_vector_right_leg=0;p_int_break_vector_left_wrist=0;p_int_break_vector_right_wrist=0;p_int_break_vector_belt=0;p_int_break_vector_left_ear=0;p_int_break_vector_right_ear=0;p_int_break_vector_mala=0;p_int_break_vector_poomala=0;p_int_break_vector_shawl=0;p_int_break_vector_pijama=0;
			// Clearing every already flag, p_bool_left_ear_already included, sends the next
			// kammalSelection call back to its select branch.
			p_bool_flute_selected_already=false;p_bool_kireedam_selected_already=false;p_bool_bangles_left_hand_selected_already=false;p_bool_bangles_right_hand_selected_already=false;p_bool_left_leg_selected_already=false;p_bool_right_leg_selected_already=false;p_bool_left_wrist_already=false;p_bool_right_wrist_already=false;p_bool_belt_already=false;p_bool_left_ear_already=false;p_bool_right_ear_already=false;p_bool_mala_already=false;p_bool_poomala_already=false;p_bool_shawl_already=false;p_bool_pijama_already=false;
			// The sorting order is set to 5 just as in the select branch, so the ear renderers end
			// at order 5 whichever branch ran.
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_left_ear.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_left_ear[i].sortingOrder=5;
			}
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_right_ear.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_right_ear[i].sortingOrder=5;
			}
		}
	}
	
	/// <summary>
	/// The same two-branch toggle for the mala item, using enable slot 6 and rising clip 6. Only
	/// the mala sprite renderers are re-sorted.
	/// </summary>
	public void maalaSelection()
	{
		// For example, with p_bool_mala_already false, slot 6 true, the collected break at 1 and
		// all counters at 0, this branch runs. If slot 6 is false, neither branch runs, whatever
		// the already flag holds.
		if(p_int_object_collected_break==1 && scriptCamMovement.resumeOrExitGame==false && (p_bool_mala_already==false) && p_bool_enable_krishana_objects[6]==true && p_bool_rising_animation_break==false && p_int_dress_flute_reposition==0 && p_int_dress_kireedam_reposition==0 && p_int_dress_bangles_left_hand_reposition==0 && p_int_dress_bangles_right_hand_reposition==0 && p_int_dress_left_leg_reposition==0 && p_int_dress_right_leg_reposition==0 && p_int_dress_left_wrist_reposition==0 && p_int_dress_right_wrist_reposition==0 && p_int_dress_belt_reposition==0 && p_int_dress_left_ear_reposition==0 && p_int_dress_right_ear_reposition==0 && p_int_dress_mala_reposition==0 && p_int_dress_poomala_reposition==0 && p_int_dress_shawl_reposition==0 && p_int_dress_pijama_reposition==0)
		{
			// Only p_bool_mala ends true, which clears any selection left by another toggle
			// method.
			p_bool_flute_selected=false;p_bool_kireedam_selected=false;p_bool_bangles_left_hand_selected=false;p_bool_bangles_right_hand_selected=false;p_bool_left_leg_selected=false;p_bool_right_leg_selected=false;p_bool_left_wrist=false;p_bool_right_wrist=false;p_bool_belt=false;p_bool_left_ear=false;p_bool_right_ear=false;p_bool_mala=true;p_bool_poomala=false;p_bool_shawl=false;p_bool_pijama=false;
			// Hides every rising clip, including one shown by a different item's toggle, before
			// the mala clip is shown.
			for (int im=0;im<p_gameobject_swf_rising.Length;im++)
			{
				p_gameobject_swf_rising[im].GetComponent<GAFMovieClip>().stop();
				p_gameobject_swf_rising[im].SetActive(false);
			}
			StopAllCoroutines();
			// The rising clip index 6 matches enable slot 6 here. p_gameobject_swf_rising needs at
			// least 7 entries.
			p_gameobject_swf_rising[6].SetActive(true);StartCoroutine(swf_rising());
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
			// The stored first positions are copied back into every dress transform, as in the
			// left ear toggle.
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object[i].position=p_transform_dress_object_first_postion[i].position;
			}
			// Setting p_bool_mala_already true routes the next maalaSelection call to the else-if
			// branch.
			p_bool_flute_selected_already=false;p_bool_kireedam_selected_already=false;p_bool_bangles_left_hand_selected_already=false;p_bool_bangles_right_hand_selected_already=false;p_bool_left_leg_selected_already=false;p_bool_right_leg_selected_already=false;p_bool_left_wrist_already=false;p_bool_right_wrist_already=false;p_bool_belt_already=false;p_bool_left_ear_already=false;p_bool_right_ear_already=false;p_bool_mala_already=true;p_bool_poomala_already=false;p_bool_shawl_already=false;p_bool_pijama_already=false;
			// Only the mala renderers are re-sorted; other items' renderers keep whatever order
			// they had.
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_mala.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_mala[i].sortingOrder=5;
			}
		}else if (p_bool_mala_already==true && p_bool_enable_krishana_objects[6]==true && p_int_dress_flute_reposition==0 && p_int_dress_kireedam_reposition==0 && p_int_dress_bangles_left_hand_reposition==0 && p_int_dress_bangles_right_hand_reposition==0 && p_int_dress_left_leg_reposition==0 && p_int_dress_right_leg_reposition==0 && p_int_dress_left_wrist_reposition==0 && p_int_dress_right_wrist_reposition==0 && p_int_dress_belt_reposition==0 && p_int_dress_left_ear_reposition==0 && p_int_dress_right_ear_reposition==0 && p_int_dress_mala_reposition==0 && p_int_dress_poomala_reposition==0 && p_int_dress_shawl_reposition==0 && p_int_dress_pijama_reposition==0)
		{
			// Deselect branch for mala. It runs even while p_bool_rising_animation_break is true
			// or the collected break is not 1, as long as slot 6 is true and every counter is 0.
			p_bool_flute_selected=false;p_bool_kireedam_selected=false;p_bool_bangles_left_hand_selected=false;p_bool_bangles_right_hand_selected=false;p_bool_left_leg_selected=false;p_bool_right_leg_selected=false;p_bool_left_wrist=false;p_bool_right_wrist=false;p_bool_belt=false;p_bool_left_ear=false;p_bool_right_ear=false;p_bool_mala=false;p_bool_poomala=false;p_bool_shawl=false;p_bool_pijama=false;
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
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object[i].position=p_transform_dress_object_first_postion[i].position;
			}
			// All fifteen break vector counters are zeroed, not only the mala one.
			p_int_break_vector_flute=0;p_int_break_vector_kireedam=0;p_int_break_vector_bangles_left_hand=0;p_int_break_vector_bangles_right_hand=0;p_int_break_vector_left_leg=0;p_int_break_vector_right_leg=0;p_int_break_vector_left_wrist=0;p_int_break_vector_right_wrist=0;p_int_break_vector_belt=0;p_int_break_vector_left_ear=0;p_int_break_vector_right_ear=0;p_int_break_vector_mala=0;p_int_break_vector_poomala=0;p_int_break_vector_shawl=0;p_int_break_vector_pijama=0;
			// After this no item is marked as already selected, so any toggle method can take its
			// select branch on its next call.
			p_bool_flute_selected_already=false;p_bool_kireedam_selected_already=false;p_bool_bangles_left_hand_selected_already=false;p_bool_bangles_right_hand_selected_already=false;p_bool_left_leg_selected_already=false;p_bool_right_leg_selected_already=false;p_bool_left_wrist_already=false;p_bool_right_wrist_already=false;p_bool_belt_already=false;p_bool_left_ear_already=false;p_bool_right_ear_already=false;p_bool_mala_already=false;p_bool_poomala_already=false;p_bool_shawl_already=false;p_bool_pijama_already=false;
			// Sorting order 5 again, so the mala renderers end at the same order after a select or
			// a deselect.
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_mala.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_mala[i].sortingOrder=5;
			}
		}
	}
	
	/// <summary>
	/// Toggle for the poomala item. Its enable slot is 0 while its rising clip is 7, so for this
	/// item the two indices differ, unlike for mala and the left ear.
	/// </summary>
	public void poomaalaSelection()
	{
		// Same gate as the other select branches, but it checks p_bool_poomala_already and enable
		// slot 0.
		if(p_int_object_collected_break==1 && scriptCamMovement.resumeOrExitGame==false && (p_bool_poomala_already==false) && p_bool_enable_krishana_objects[0]==true && p_bool_rising_animation_break==false && p_int_dress_flute_reposition==0 && p_int_dress_kireedam_reposition==0 && p_int_dress_bangles_left_hand_reposition==0 && p_int_dress_bangles_right_hand_reposition==0 && p_int_dress_left_leg_reposition==0 && p_int_dress_right_leg_reposition==0 && p_int_dress_left_wrist_reposition==0 && p_int_dress_right_wrist_reposition==0 && p_int_dress_belt_reposition==0 && p_int_dress_left_ear_reposition==0 && p_int_dress_right_ear_reposition==0 && p_int_dress_mala_reposition==0 && p_int_dress_poomala_reposition==0 && p_int_dress_shawl_reposition==0 && p_int_dress_pijama_reposition==0)
		{
			// Only p_bool_poomala ends true.
			p_bool_flute_selected=false;p_bool_kireedam_selected=false;p_bool_bangles_left_hand_selected=false;p_bool_bangles_right_hand_selected=false;p_bool_left_leg_selected=false;p_bool_right_leg_selected=false;p_bool_left_wrist=false;p_bool_right_wrist=false;p_bool_belt=false;p_bool_left_ear=false;p_bool_right_ear=false;p_bool_mala=false;p_bool_poomala=true;p_bool_shawl=false;p_bool_pijama=false;
			for (int im=0;im<p_gameobject_swf_rising.Length;im++)
			{
				p_gameobject_swf_rising[im].GetComponent<GAFMovieClip>().stop();
				p_gameobject_swf_rising[im].SetActive(false);
			}
			// Stops any running swf_rising before the coroutine is started again with clip 7
			// active.
			StopAllCoroutines();
			// Index 7 requires p_gameobject_swf_rising to hold at least 8 entries.
			p_gameobject_swf_rising[7].SetActive(true);StartCoroutine(swf_rising());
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
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object[i].position=p_transform_dress_object_first_postion[i].position;
			}
			// Only p_bool_poomala_already is true, so a repeated call takes the deselect branch
			// below.
			p_bool_flute_selected_already=false;p_bool_kireedam_selected_already=false;p_bool_bangles_left_hand_selected_already=false;p_bool_bangles_right_hand_selected_already=false;p_bool_left_leg_selected_already=false;p_bool_right_leg_selected_already=false;p_bool_left_wrist_already=false;p_bool_right_wrist_already=false;p_bool_belt_already=false;p_bool_left_ear_already=false;p_bool_right_ear_already=false;p_bool_mala_already=false;p_bool_poomala_already=true;p_bool_shawl_already=false;p_bool_pijama_already=false;
			// Only the poomala renderers move to sorting order 5.
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_poomala.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_poomala[i].sortingOrder=5;
			}
		}else if (p_bool_poomala_already==true && p_bool_enable_krishana_objects[0]==true && p_int_dress_flute_reposition==0 && p_int_dress_kireedam_reposition==0 && p_int_dress_bangles_left_hand_reposition==0 && p_int_dress_bangles_right_hand_reposition==0 && p_int_dress_left_leg_reposition==0 && p_int_dress_right_leg_reposition==0 && p_int_dress_left_wrist_reposition==0 && p_int_dress_right_wrist_reposition==0 && p_int_dress_belt_reposition==0 && p_int_dress_left_ear_reposition==0 && p_int_dress_right_ear_reposition==0 && p_int_dress_mala_reposition==0 && p_int_dress_poomala_reposition==0 && p_int_dress_shawl_reposition==0 && p_int_dress_pijama_reposition==0)
		{
			// Deselect branch for poomala. It needs enable slot 0 and zero reposition counters but
			// none of the select-only gates, and every selection flag is cleared.
			p_bool_flute_selected=false;p_bool_kireedam_selected=false;p_bool_bangles_left_hand_selected=false;p_bool_bangles_right_hand_selected=false;p_bool_left_leg_selected=false;p_bool_right_leg_selected=false;p_bool_left_wrist=false;p_bool_right_wrist=false;p_bool_belt=false;p_bool_left_ear=false;p_bool_right_ear=false;p_bool_mala=false;p_bool_poomala=false;p_bool_shawl=false;p_bool_pijama=false;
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
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object[i].position=p_transform_dress_object_first_postion[i].position;
			}
			// Every break vector counter returns to 0, just as in the other deselect branches.
			p_int_break_vector_flute=0;p_int_break_vector_kireedam=0;p_int_break_vector_bangles_left_hand=0;p_int_break_vector_bangles_right_hand=0;p_int_break_vector_left_leg=0;p_int_break_vector_right_leg=0;p_int_break_vector_left_wrist=0;p_int_break_vector_right_wrist=0;p_int_break_vector_belt=0;p_int_break_vector_left_ear=0;p_int_break_vector_right_ear=0;p_int_break_vector_mala=0;p_int_break_vector_poomala=0;p_int_break_vector_shawl=0;p_int_break_vector_pijama=0;
			// All already flags are cleared, p_bool_poomala_already included.
			p_bool_flute_selected_already=false;p_bool_kireedam_selected_already=false;p_bool_bangles_left_hand_selected_already=false;p_bool_bangles_right_hand_selected_already=false;p_bool_left_leg_selected_already=false;p_bool_right_leg_selected_already=false;p_bool_left_wrist_already=false;p_bool_right_wrist_already=false;p_bool_belt_already=false;p_bool_left_ear_already=false;p_bool_right_ear_already=false;p_bool_mala_already=false;p_bool_poomala_already=false;p_bool_shawl_already=false;p_bool_pijama_already=false;
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_poomala.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_poomala[i].sortingOrder=5;
			}
		}
	}
	/// <summary>
	/// Toggle for the shawl item, using enable slot 2 and rising clip 8. Its select branch resets
	/// the transform positions before it hides the dress objects, the reverse of the order in the
	/// other three select branches.
	/// </summary>
	public void shawlSelection()
	{
		// Same select gate, but checking p_bool_shawl_already and enable slot 2.
		if(p_int_object_collected_break==1 && scriptCamMovement.resumeOrExitGame==false && (p_bool_shawl_already==false) && p_bool_enable_krishana_objects[2]==true && p_bool_rising_animation_break==false && p_int_dress_flute_reposition==0 && p_int_dress_kireedam_reposition==0 && p_int_dress_bangles_left_hand_reposition==0 && p_int_dress_bangles_right_hand_reposition==0 && p_int_dress_left_leg_reposition==0 && p_int_dress_right_leg_reposition==0 && p_int_dress_left_wrist_reposition==0 && p_int_dress_right_wrist_reposition==0 && p_int_dress_belt_reposition==0 && p_int_dress_left_ear_reposition==0 && p_int_dress_right_ear_reposition==0 && p_int_dress_mala_reposition==0 && p_int_dress_poomala_reposition==0 && p_int_dress_shawl_reposition==0 && p_int_dress_pijama_reposition==0)
		{
			// Only p_bool_shawl ends true.
			p_bool_flute_selected=false;p_bool_kireedam_selected=false;p_bool_bangles_left_hand_selected=false;p_bool_bangles_right_hand_selected=false;p_bool_left_leg_selected=false;p_bool_right_leg_selected=false;p_bool_left_wrist=false;p_bool_right_wrist=false;p_bool_belt=false;p_bool_left_ear=false;p_bool_right_ear=false;p_bool_mala=false;p_bool_poomala=false;p_bool_shawl=true;p_bool_pijama=false;
			for (int im=0;im<p_gameobject_swf_rising.Length;im++)
			{
				p_gameobject_swf_rising[im].GetComponent<GAFMovieClip>().stop();
				p_gameobject_swf_rising[im].SetActive(false);
			}
			StopAllCoroutines();
			// Index 8 is the highest rising clip index used by these methods, so shawlSelection
			// needs at least 9 entries in p_gameobject_swf_rising.
			p_gameobject_swf_rising[8].SetActive(true);StartCoroutine(swf_rising());
			// Here the positions are restored before the dress objects are hidden. The loop count
			// again comes from the first-position array.
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object[i].position=p_transform_dress_object_first_postion[i].position;
			}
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
			// Only p_bool_shawl_already is true, so the next shawlSelection call deselects.
			p_bool_flute_selected_already=false;p_bool_kireedam_selected_already=false;p_bool_bangles_left_hand_selected_already=false;p_bool_bangles_right_hand_selected_already=false;p_bool_left_leg_selected_already=false;p_bool_right_leg_selected_already=false;p_bool_left_wrist_already=false;p_bool_right_wrist_already=false;p_bool_belt_already=false;p_bool_left_ear_already=false;p_bool_right_ear_already=false;p_bool_mala_already=false;p_bool_poomala_already=false;p_bool_shawl_already=true;p_bool_pijama_already=false;
			// Only the shawl renderers are set to sorting order 5.
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_shawl.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_shawl[i].sortingOrder=5;
			}
		}else if (p_bool_shawl_already==true && p_bool_enable_krishana_objects[2]==true && p_int_dress_flute_reposition==0 && p_int_dress_kireedam_reposition==0 && p_int_dress_bangles_left_hand_reposition==0 && p_int_dress_bangles_right_hand_reposition==0 && p_int_dress_left_leg_reposition==0 && p_int_dress_right_leg_reposition==0 && p_int_dress_left_wrist_reposition==0 && p_int_dress_right_wrist_reposition==0 && p_int_dress_belt_reposition==0 && p_int_dress_left_ear_reposition==0 && p_int_dress_right_ear_reposition==0 && p_int_dress_mala_reposition==0 && p_int_dress_poomala_reposition==0 && p_int_dress_shawl_reposition==0 && p_int_dress_pijama_reposition==0)
		{
			// Deselect branch for shawl, gated only by p_bool_shawl_already, slot 2 and all
			// reposition counters at 0. Every selection flag is cleared.
			p_bool_flute_selected=false;p_bool_kireedam_selected=false;p_bool_bangles_left_hand_selected=false;p_bool_bangles_right_hand_selected=false;p_bool_left_leg_selected=false;p_bool_right_leg_selected=false;p_bool_left_wrist=false;p_bool_right_wrist=false;p_bool_belt=false;p_bool_left_ear=false;p_bool_right_ear=false;p_bool_mala=false;p_bool_poomala=false;p_bool_shawl=false;p_bool_pijama=false;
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
			// Unlike the shawl select branch, this branch hides the objects first and restores the
			// positions afterwards, like the other deselect branches.
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object[i].position=p_transform_dress_object_first_postion[i].position;
			}
			// Zeroes every break vector counter, as the other deselect branches do.
			p_int_break_vector_flute=0;p_int_break_vector_kireedam=0;p_int_break_vector_bangles_left_hand=0;p_int_break_vector_bangles_right_hand=0;p_int_break_vector_left_leg=0;p_int_break_vector_right_leg=0;p_int_break_vector_left_wrist=0;p_int_break_vector_right_wrist=0;p_int_break_vector_belt=0;p_int_break_vector_left_ear=0;p_int_break_vector_right_ear=0;p_int_break_vector_mala=0;p_int_break_vector_poomala=0;p_int_break_vector_shawl=0;p_int_break_vector_pijama=0;
			// Clears all already flags, so every toggle method's select gate can pass its already
			// check again.
			p_bool_flute_selected_already=false;p_bool_kireedam_selected_already=false;p_bool_bangles_left_hand_selected_already=false;p_bool_bangles_right_hand_selected_already=false;p_bool_left_leg_selected_already=false;p_bool_right_leg_selected_already=false;p_bool_left_wrist_already=false;p_bool_right_wrist_already=false;p_bool_belt_already=false;p_bool_left_ear_already=false;p_bool_right_ear_already=false;p_bool_mala_already=false;p_bool_poomala_already=false;p_bool_shawl_already=false;p_bool_pijama_already=false;
			// The shawl renderers end at order 5 in this branch as well.
			for(int i=0;i<p_script_simple_drag.p_spriterenderer_dress_shawl.Length;i++)
			{
				p_script_simple_drag.p_spriterenderer_dress_shawl[i].sortingOrder=5;
			}
		}
	}

}

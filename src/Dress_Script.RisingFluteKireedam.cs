/*
 * Lets the player pick one dress item (flute or kireedam) by tapping it, or clear it with a second
 * tap, and shows a short rising animation before that item's dress object appears. A tap on an
 * unselected item marks it as the only selected item, hides all dress objects and puts them back
 * at their start positions, shows that item's rising clip and starts swf_rising. After one second
 * that coroutine hides the rising clips and shows the dress object for whichever _already flag is
 * set. A tap on the item already selected clears every selection flag and break_vector counter and
 * hides all dress objects. Both handlers leave at most one _already flag true, and they share
 * these flags with the rest of the partial class.
 */
using UnityEngine;
using System.Collections;
using GAF.Core;

public partial class Dress_Script : MonoBehaviour {

	/// <summary>
	/// Only the selection handlers below start this coroutine, each right after showing one rising
	/// clip. It reads the _already flags after its wait, not when it starts, so the flags those
	/// handlers set after StartCoroutine decide which dress object appears.
	/// </summary>
	IEnumerator swf_rising(){
		// This runs inside the StartCoroutine call, before the caller's next line, so the audio
		// starts together with the rising clip.
		playIconSelectionAudio (_objectRising);
		// A later selection that calls StopAllCoroutines cancels this wait, so the hide-and-show
		// below runs only for the most recent select tap.
		yield return new WaitForSeconds (1f);

		// Hides every rising clip, not just the one the caller showed, so no clip stays visible
		// whichever branch follows.
		for (int i = 0; i < p_gameobject_swf_rising.Length; i++) {
			p_gameobject_swf_rising [i].SetActive(false);
		}


		// One dress object is shown, picked by the first true flag in this order: flute 0,
		// kireedam 1, left-hand bangles 2, left leg 4, belt 8, left ear 9, mala 11, poomala 12,
		// shawl 13, pijama 14. If none of these flags is true, as after a deselecting tap, no
		// dress object is touched. Example: kireedamSelection sets only kireedam's flag, so the
		// second branch runs and object 1 is shown.
		if (p_bool_flute_selected_already == true) {
			// Indexes 0 to 14 are written one by one, so p_gameobject_dress_object needs at least
			// 15 entries, or the coroutine stops at the first index past its end.
			p_gameobject_dress_object [0].SetActive (true);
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
		} 
		else if (p_bool_kireedam_selected_already == true) {
			p_gameobject_dress_object [0].SetActive (false);
			p_gameobject_dress_object [1].SetActive (true);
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
		} 
		else if (p_bool_bangles_left_hand_selected_already == true) {
			p_gameobject_dress_object [0].SetActive (false);
			p_gameobject_dress_object [1].SetActive (false);
			p_gameobject_dress_object [2].SetActive (true);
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
		} 
		else if(p_bool_left_leg_selected_already == true) {
			// Indexes 3, 5, 6, 7 and 10 are set false in every branch of this coroutine, so it
			// never shows them.
			p_gameobject_dress_object [0].SetActive (false);
			p_gameobject_dress_object [1].SetActive (false);
			p_gameobject_dress_object [2].SetActive (false);
			p_gameobject_dress_object [3].SetActive (false);
			p_gameobject_dress_object [4].SetActive (true);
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
		} 
		else if(p_bool_belt_already == true) {
			p_gameobject_dress_object [0].SetActive (false);
			p_gameobject_dress_object [1].SetActive (false);
			p_gameobject_dress_object [2].SetActive (false);
			p_gameobject_dress_object [3].SetActive (false);
			p_gameobject_dress_object [4].SetActive (false);
			p_gameobject_dress_object [5].SetActive (false);
			p_gameobject_dress_object [6].SetActive (false);
			p_gameobject_dress_object [7].SetActive (false);
			p_gameobject_dress_object [8].SetActive (true);
			p_gameobject_dress_object [9].SetActive (false);
			p_gameobject_dress_object [10].SetActive (false);
			p_gameobject_dress_object [11].SetActive (false);
			p_gameobject_dress_object [12].SetActive (false);
			p_gameobject_dress_object [13].SetActive (false);
			p_gameobject_dress_object [14].SetActive (false);
		} 
		else if(p_bool_left_ear_already == true) {
			p_gameobject_dress_object [0].SetActive (false);
			p_gameobject_dress_object [1].SetActive (false);
			p_gameobject_dress_object [2].SetActive (false);
			p_gameobject_dress_object [3].SetActive (false);
			p_gameobject_dress_object [4].SetActive (false);
			p_gameobject_dress_object [5].SetActive (false);
			p_gameobject_dress_object [6].SetActive (false);
			p_gameobject_dress_object [7].SetActive (false);
			p_gameobject_dress_object [8].SetActive (false);
			p_gameobject_dress_object [9].SetActive (true);
			p_gameobject_dress_object [10].SetActive (false);
			p_gameobject_dress_object [11].SetActive (false);
			p_gameobject_dress_object [12].SetActive (false);
			p_gameobject_dress_object [13].SetActive (false);
			p_gameobject_dress_object [14].SetActive (false);
		} 
		else if(p_bool_mala_already == true) {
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
			p_gameobject_dress_object [11].SetActive (true);
			p_gameobject_dress_object [12].SetActive (false);
			p_gameobject_dress_object [13].SetActive (false);
			p_gameobject_dress_object [14].SetActive (false);
		} 
		else if(p_bool_poomala_already == true) {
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
			p_gameobject_dress_object [12].SetActive (true);
			p_gameobject_dress_object [13].SetActive (false);
			p_gameobject_dress_object [14].SetActive (false);
		} 
		else if(p_bool_shawl_already == true) {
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
			p_gameobject_dress_object [13].SetActive (true);
			p_gameobject_dress_object [14].SetActive (false);
		} 
		else if(p_bool_pijama_already == true) {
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
			p_gameobject_dress_object [14].SetActive (true);
		} 
	}


	/// <summary>
	/// Tap handler for the flute, with a select branch (flute not yet chosen) and a deselect branch
	/// (flute already chosen). If neither guard holds, for example while any reposition counter is
	/// nonzero, the tap does nothing.
	/// </summary>
	public void fluteSelection(){
		// Besides the flute being unselected and enable slot 1 being true, this needs
		// p_int_object_collected_break to be exactly 1, the camera script's resumeOrExitGame
		// false, no rising-animation break, and all fifteen reposition counters at zero. Another
		// item being already selected does not block this branch; its flags are overwritten below,
		// so the flute replaces it.
		if (p_int_object_collected_break == 1 && p_bool_flute_selected_already == false && scriptCamMovement.resumeOrExitGame == false && p_bool_flute_selected_already == false && p_bool_enable_krishana_objects[1] == true && p_bool_rising_animation_break == false && p_int_dress_flute_reposition == 0 && p_int_dress_kireedam_reposition == 0 && p_int_dress_bangles_left_hand_reposition == 0 && p_int_dress_bangles_right_hand_reposition == 0 && p_int_dress_left_leg_reposition == 0 && p_int_dress_right_leg_reposition == 0 && p_int_dress_left_wrist_reposition == 0 && p_int_dress_right_wrist_reposition == 0 && p_int_dress_belt_reposition == 0 && p_int_dress_left_ear_reposition == 0 && p_int_dress_right_ear_reposition == 0 && p_int_dress_mala_reposition == 0 && p_int_dress_poomala_reposition == 0 && p_int_dress_shawl_reposition == 0 && p_int_dress_pijama_reposition == 0) 
		{
			// Only the flute's _selected flag is set, and the other fourteen are cleared, so one
			// item at most is marked selected.
			p_bool_flute_selected = true;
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




			// Stops each GAF clip before deactivating it, so a clip cut off mid-play is halted as
			// well as hidden. Every entry needs a GAFMovieClip component, or GetComponent returns
			// null and the stop call fails.
			for(int i=0;i<p_gameobject_swf_rising.Length;i++)
			{
				p_gameobject_swf_rising [i].GetComponent<GAFMovieClip> ().stop();
				p_gameobject_swf_rising [i].SetActive(false);
			}

			// Cancels every coroutine running on this component, including a swf_rising still
			// waiting from an earlier tap. Without this, that older coroutine would wake before
			// this clip's full second and show a dress object early.
			StopAllCoroutines ();
			// Index 0 is the flute's rising clip; swf_rising hides it again after one second.
			p_gameobject_swf_rising [0].SetActive (true);
			// The coroutine runs only up to its first yield here (the audio), so the dress objects
			// hidden below stay hidden for the whole one-second rise.
			StartCoroutine (swf_rising ());
				// All fifteen dress objects are hidden so nothing from an earlier selection shows
				// during the rise; swf_rising turns object 0 back on afterwards.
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
			// Moves each dress object back to its stored start position. The loop length comes
			// from the start-position array, so p_transform_dress_object must be at least that
			// long.
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object [i].position = p_transform_dress_object_first_postion [i].position;
			}

			// These are set after StartCoroutine but before the coroutine resumes, so swf_rising
			// sees the flute flag and shows object 0. After this block only one _already flag is
			// true.
			p_bool_flute_selected_already = true;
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



			// Every flute sprite renderer held by the drag script gets sorting order 5, the same
			// value the deselect branch writes.
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_flute.Length; i++) {
				p_script_simple_drag.p_spriterenderer_dress_flute [i].sortingOrder = 5;
			}
		}

		else if (p_bool_flute_selected_already == true && p_bool_enable_krishana_objects[1] == true && p_int_dress_flute_reposition == 0 && p_int_dress_kireedam_reposition == 0 && p_int_dress_bangles_left_hand_reposition == 0 && p_int_dress_bangles_right_hand_reposition == 0 && p_int_dress_left_leg_reposition == 0 && p_int_dress_right_leg_reposition == 0 && p_int_dress_left_wrist_reposition == 0 && p_int_dress_right_wrist_reposition == 0 && p_int_dress_belt_reposition == 0 && p_int_dress_left_ear_reposition == 0 && p_int_dress_right_ear_reposition == 0 && p_int_dress_mala_reposition == 0 && p_int_dress_poomala_reposition == 0 && p_int_dress_shawl_reposition == 0 && p_int_dress_pijama_reposition == 0) {
			// Deselect branch, for a second tap on the flute while it is selected. Unlike the
			// select guard, it does not check p_int_object_collected_break, the camera resume/exit
			// state or the rising-animation break. It still needs enable slot 1 and all reposition
			// counters at zero. Clearing every _selected flag leaves no item selected.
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

			// This branch starts no rising clip or coroutine, and it does not stop a swf_rising
			// that is still waiting. When that coroutine resumes, it hides the rising clips and,
			// with every _already flag false, shows nothing.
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
			// Same position reset as the select branch.
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object [i].position = p_transform_dress_object_first_postion [i].position;
			}

			// The fifteen break_vector counters are zeroed only on deselect; the select branches
			// leave them as they are.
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

			// With every _already flag cleared, the next tap on any item goes to that item's
			// select branch.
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

			// Puts sorting order 5 back on the flute renderers, the same value the select branch
			// uses.
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_flute.Length; i++) {
				p_script_simple_drag.p_spriterenderer_dress_flute [i].sortingOrder = 5;
			}
		}
	}

	/// <summary>
	/// Same two-branch structure as fluteSelection, for the kireedam: enable slot 8, rising clip 1,
	/// dress object 1 and the drag script's kireedam renderers.
	/// </summary>
	public void kireedamSelection(){
		// Matches the flute's select guard apart from enable slot 8 and the kireedam flag.
		// Example: with the flute selected and every counter at zero, a kireedam tap comes in
		// here, because only kireedam's own _already flag is checked; the flute's flags are then
		// cleared below.
		if (p_int_object_collected_break == 1 && scriptCamMovement.resumeOrExitGame == false && p_bool_kireedam_selected_already == false && p_bool_enable_krishana_objects[8] == true && p_bool_rising_animation_break == false && p_int_dress_flute_reposition == 0 && p_int_dress_kireedam_reposition == 0 && p_int_dress_bangles_left_hand_reposition == 0 && p_int_dress_bangles_right_hand_reposition == 0 && p_int_dress_left_leg_reposition == 0 && p_int_dress_right_leg_reposition == 0 && p_int_dress_left_wrist_reposition == 0 && p_int_dress_right_wrist_reposition == 0 && p_int_dress_belt_reposition == 0 && p_int_dress_left_ear_reposition == 0 && p_int_dress_right_ear_reposition == 0 && p_int_dress_mala_reposition == 0 && p_int_dress_poomala_reposition == 0 && p_int_dress_shawl_reposition == 0 && p_int_dress_pijama_reposition == 0) 
		{
			// Marks only the kireedam as selected.
			p_bool_flute_selected = false;
			p_bool_kireedam_selected = true;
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


			// Same stop-and-hide of every rising clip as in fluteSelection.
			for(int i=0;i<p_gameobject_swf_rising.Length;i++)
			{
				p_gameobject_swf_rising [i].GetComponent<GAFMovieClip> ().stop();
				p_gameobject_swf_rising [i].SetActive(false);
			}

			// Cancels any swf_rising still waiting, for example from a flute tap less than a
			// second earlier, so the flute's dress object does not appear after switching.
			StopAllCoroutines ();
			// Index 1 is the kireedam's rising clip.
			p_gameobject_swf_rising [1].SetActive (true);
			StartCoroutine (swf_rising ());
			// All dress objects are hidden; swf_rising turns object 1 on when its wait ends.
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
			// Resets positions just as the flute handler does, with the same array-length
			// requirement.
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object [i].position = p_transform_dress_object_first_postion [i].position;
			}
			// Set before the coroutine resumes, so swf_rising takes its kireedam branch and shows
			// object 1.
			p_bool_flute_selected_already = false;
			p_bool_kireedam_selected_already = true;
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

			// Sets sorting order 5 on the kireedam renderers only; this method leaves the flute
			// renderers at whatever order they had.
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_kireedam.Length; i++) {
				p_script_simple_drag.p_spriterenderer_dress_kireedam [i].sortingOrder = 5;
			}
		}

		else if (p_bool_kireedam_selected_already == true && p_bool_enable_krishana_objects[8] == true && p_int_dress_flute_reposition == 0 && p_int_dress_kireedam_reposition == 0 && p_int_dress_bangles_left_hand_reposition == 0 && p_int_dress_bangles_right_hand_reposition == 0 && p_int_dress_left_leg_reposition == 0 && p_int_dress_right_leg_reposition == 0 && p_int_dress_left_wrist_reposition == 0 && p_int_dress_right_wrist_reposition == 0 && p_int_dress_belt_reposition == 0 && p_int_dress_left_ear_reposition == 0 && p_int_dress_right_ear_reposition == 0 && p_int_dress_mala_reposition == 0 && p_int_dress_poomala_reposition == 0 && p_int_dress_shawl_reposition == 0 && p_int_dress_pijama_reposition == 0) {
			// Deselect branch for a second kireedam tap. It uses the same looser guard as the
			// flute's deselect branch, with enable slot 8, and clears every _selected flag.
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



			// Hides all dress objects without starting a rising clip or stopping a waiting
			// swf_rising.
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
			for(int i=0;i<p_transform_dress_object_first_postion.Length;i++)
			{
				p_transform_dress_object [i].position = p_transform_dress_object_first_postion [i].position;
			}

			// Zeroes every break_vector counter, as the flute's deselect branch does.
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

			// After this no item is selected, and any next tap goes to a select branch.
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

			// Same sorting-order reset as the kireedam select branch.
			for (int i = 0; i < p_script_simple_drag.p_spriterenderer_dress_kireedam.Length; i++) {
				p_script_simple_drag.p_spriterenderer_dress_kireedam [i].sortingOrder = 5;
			}
		}
	}
}

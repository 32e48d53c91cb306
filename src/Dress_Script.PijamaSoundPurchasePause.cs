/*
 * Handles the pijama dress toggle, icon click sounds, the full-version purchase gate and a global
 * pause for Dress_Script. pijamaSelection either selects the pijama, starting rising clip 9 and
 * hiding every dress object, or, when pijama is already selected, clears every dress selection.
 * Both of its branches run only while object slot 7 is enabled and all fifteen reposition counters
 * are zero. initiatePurchase passes an item id to the purchase component, then
 * checkForPurchaseCallBack reads the shared globals flag and may call playPauseGameplay. The
 * playPause flag and the pausedSources list carry the pause state from one call to the next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Dress_Script : MonoBehaviour {
	
	public void pijamaSelection(){
		// Selection branch: needs a collected break, no resume/exit prompt, pijama not yet
		// selected, no rising animation break, and no dress item in the middle of a reposition.
		if(p_int_object_collected_break == 1 && scriptCamMovement.resumeOrExitGame==false && p_bool_pijama_already == false && p_bool_enable_krishana_objects[7] == true && p_bool_rising_animation_break == false 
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
			){
			// Only one item stays selected, so every other selection flag is cleared before pijama
			// is set.
			p_bool_flute_selected = false ;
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
			p_bool_pijama = true;
			
			// Every rising clip is stopped and hidden first, so clip 9 is the only one visible
			// once it is re-enabled below.
			for(int i = 0 ; i < p_gameobject_swf_rising.Length ; i++){
				p_gameobject_swf_rising[i].GetComponent<GAF.Core.GAFMovieClip>().stop();
				p_gameobject_swf_rising[i].SetActive(false);
			}
			// Stops every coroutine on this component, including an earlier swf_rising run or a
			// pending purchase check, so swf_rising starts fresh.
			StopAllCoroutines();
			p_gameobject_swf_rising[9].SetActive(true);
			
			StartCoroutine(swf_rising());
			
			// Hides dress objects 0 through 14, so the array must hold at least 15 entries.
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
			
			// The loop is bounded by the first-position array, so p_transform_dress_object must be
			// at least as long.
			for(int i = 0 ; i < p_transform_dress_object_first_postion.Length ; i++){
				p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position ;
			}
			
			p_bool_flute_selected_already = false ;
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
			// Marks pijama as already chosen, so the next call takes the deselect branch.
			p_bool_pijama_already = true;
			
			for(int k = 0 ; k < p_script_simple_drag.p_spriterenderer_dress_pijama.Length ; k++){
				p_script_simple_drag.p_spriterenderer_dress_pijama[k].sortingOrder = 5;
			}
			
		}else{
			// Deselect branch: unlike selection, it skips the collected-break, resume/exit and
			// rising-animation checks.
			if(p_bool_pijama_already == true && p_bool_enable_krishana_objects[7] == true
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
				){
				p_bool_flute_selected = false ;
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

				for(int i = 0 ; i < p_transform_dress_object_first_postion.Length ; i++){
					p_transform_dress_object[i].position = p_transform_dress_object_first_postion[i].position ;
				}
				
				// Break vector counters are zeroed only in this branch, not when pijama is
				// selected.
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
				
				p_bool_flute_selected_already = false ;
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
				
				// Both branches give the pijama sprites sorting order 5.
				for(int k = 0 ; k < p_script_simple_drag.p_spriterenderer_dress_pijama.Length ; k++){
					p_script_simple_drag.p_spriterenderer_dress_pijama[k].sortingOrder = 5;
				}
			}
		}
	}
	
	public void playIconSelectionAudio(AudioClip _clip){
		// A null clip is ignored; otherwise stopping first restarts the click sound even if one is
		// still playing.
		if(_clip!= null){
			aSourceClick.Stop();
			aSourceClick.clip = _clip;
			aSourceClick.Play();
		}
	}

	public bool checkForInappPurchase() {
		// Returns true and shows the purchase popup while the full version is locked, and false
		// once it is unlocked.
		if (!globals.FULL_VERSION_PACK_ENABLED) {
			inAppPopUpGO.SetActive(true);
			return true;
		}

		return false;
	}

	public void initiatePurchase(string itemId) {
		FindObjectOfType<inappInitializeAndVerify>().triggerPurchase(itemId);
		// The check starts right after triggerPurchase returns and reads the flag as it stands at
		// that moment.
		StartCoroutine(checkForPurchaseCallBack(itemId));
	}

	IEnumerator checkForPurchaseCallBack(string itemId) {
		// Only FULL_VERSION_PACK is recognised; any other id leaves check false.
		bool check = false;
		switch (itemId)
		{
		case "FULL_VERSION_PACK":
			if (globals.FULL_VERSION_PACK_ENABLED) {
				check = true;
			}
			break;
		}

		// When the pack is enabled this toggles the pause and shows the popup; otherwise the
		// coroutine yields one frame and ends without checking again.
		if (check) {
			playPauseGameplay ();
			inAppPopUpGO.SetActive (true);
			yield break;
		}
		yield return null;
	}

	public void playPauseGameplay(){
		if(playPause == false){
			// A timeScale of 0 halts time-based gameplay but not audio, so each playing source is
			// paused separately.
			Time.timeScale = 0;
			
			AudioSource[] allAudio = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			
			foreach ( AudioSource audio in allAudio ){
				if(audio.isPlaying ){
					audio.Pause();
					// Only sources that were playing are recorded, so a resume plays just those.
					pausedSources.Add(audio);
				}
			}
			
			playPause = true;
		}else if (playPause == true){
			Time.timeScale = 1;
			
			foreach (AudioSource audio in pausedSources) {
				audio.Play();
			}
			// Clearing the list stops sources from an earlier pause from being played again on a
			// later resume.
			pausedSources.Clear();
			
			playPause = false;
		}
	}
}

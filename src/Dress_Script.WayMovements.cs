/*
 * Ten coroutines each play the collect sequence for one dress item, and all ten follow the same
 * steps. Each one picks a slot from p_int_random_range_movement (0, 1, or any value of 2 and
 * above) and starts a 2.5 second LeanTween fade of that slot's p_gameobject_close_door object to
 * alpha 0. It waits 0.3 seconds, plays _objectIconEnable, waits again, then writes shared state:
 * p_int_object_collected_break, the item's entry in p_bool_enable_krishana_objects, and its icon
 * sprite. It then hides the same slot in p_gameobject_swf, p_gameobject_swf_set2 or
 * p_gameobject_swf_set3, whichever matches the movement value, and turns on at most one
 * p_gameobject_dress_object chosen by the shared "already" flags. In each coroutine the faded door
 * and the hidden swf object use the same index, and each of the three layouts gives every item its
 * own slot from 0 to 9.
 */
using UnityEngine;
using System.Collections;
using GAF.Core;
using GAF.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public partial class Dress_Script : MonoBehaviour {

	/// <summary>
	/// Collect sequence for item index 1. Layout 0 uses slot 1, and layouts 1 and 2+ both use slot
	/// 2. Being an iterator, it runs only when driven, for example by StartCoroutine; calling it
	/// directly executes nothing.
	/// </summary>
	IEnumerator flute_way_movement(){
		// Used only as the fade duration. The waits below use their own literals, so the coroutine
		// does not wait for the fade to finish.
		float time = 2.5f;

		// Target alpha of 0 fades the door fully out; LeanTween animates it on its own, in
		// parallel with the waits below.
		float alphaVal = 0f;
		// A negative movement value matches none of these branches, so nothing fades and, further
		// down, no swf object is hidden, yet the flag, icon and dress object are still updated.
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[1], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					LeanTween.alpha(p_gameobject_close_door[2], alphaVal, time);
		}else if(p_int_random_range_movement >= 2){
					LeanTween.alpha(p_gameobject_close_door[2], alphaVal, time);
				}
		
		// The fade has already started when this yield is reached, so the audio plays 0.3 seconds
		// into it.
		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// Total wait is 0.3 + 1.7 = 2.0 seconds, leaving 0.5 seconds of the 2.5 second fade still
		// running when the state below changes.
		yield return new WaitForSeconds(1.7f);
		// Written only after both waits, so this shared field changes about 2 seconds after the
		// coroutine starts, not at once.
		p_int_object_collected_break = 1;
		// Index 1 here equals the layout-0 slot above; for every item the enable index and the
		// icon index match its layout-0 door slot.
		p_bool_enable_krishana_objects[1] = true;
		iconsForSelection[1].sprite = iconEnabledSprite[1];
		// These are three separate ifs, but their conditions cannot overlap, so for any value of 0
		// or more exactly one of the three swf arrays is touched.
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[1].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			p_gameobject_swf_set2[2].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			p_gameobject_swf_set3[2].SetActive (false);
		}
		// Priority chain over fifteen flags in fixed order: the first true flag wins and only its
		// dress object is activated. For example, with both the kireedam and belt flags true only
		// element 1 turns on. If every flag is false nothing is activated, and nothing here is
		// ever deactivated. The choice does not depend on which item this coroutine collects.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}

	/// <summary>
	/// Collect sequence for item index 8. This item sits in slot 8 in all three layouts, so every
	/// branch below fades the same door.
	/// </summary>
	IEnumerator kireedam_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		// The three branches give the same result; the movement value only matters for the swf
		// array picked further down.
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[8], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					LeanTween.alpha(p_gameobject_close_door[8], alphaVal, time);
		}else if(p_int_random_range_movement >= 2){
					LeanTween.alpha(p_gameobject_close_door[8], alphaVal, time);
				}

		// Same 0.3 second lead before the enable sound as in the other coroutines.
		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// 0.3 + 1.8 = 2.1 seconds in total, so about 0.4 seconds of the fade remain when the flag
		// and icon change.
		yield return new WaitForSeconds(1.8f);
		p_int_object_collected_break = 1;
		// Sets only the entry for index 8; entries set by earlier collections stay true.
		p_bool_enable_krishana_objects[8] = true;
		iconsForSelection[8].sprite = iconEnabledSprite[8];
		// Slot 8 in each of the three arrays; only the array matching the movement value is
		// hidden.
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[8].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			p_gameobject_swf_set2[8].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			p_gameobject_swf_set3[8].SetActive (false);
		}
		// Same shared priority chain, so the dress object shown depends on the flags and not on
		// this item.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}
	
	/// <summary>
	/// Collect sequence for item index 4. Layout 0 uses slot 4, and layouts 1 and 2+ both use slot
	/// 9.
	/// </summary>
	IEnumerator valakal_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[4], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					// Slot 9 here is the slot that paadasaram_way_movement uses in layout 0, which
					// is how the layouts swap these two items.
					LeanTween.alpha(p_gameobject_close_door[9], alphaVal, time);
		}else if(p_int_random_range_movement >= 2){
					LeanTween.alpha(p_gameobject_close_door[9], alphaVal, time);
				}
		// 0.3 + 1.8 = 2.1 seconds before the state update, matching the kireedam timing.
		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		yield return new WaitForSeconds(1.8f);
		p_int_object_collected_break = 1;
		// The flag index stays 4 in every layout, even though the door slot moves to 9.
		p_bool_enable_krishana_objects[4] = true;
		iconsForSelection[4].sprite = iconEnabledSprite[4];
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[4].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			// Index 9 pairs with door 9 faded above for layout 1.
			p_gameobject_swf_set2[9].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			// Layout 2 and above also hides slot 9, matching its door branch.
			p_gameobject_swf_set3[9].SetActive (false);
		}
		// First true flag in this order decides the single dress object turned on.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}

	/// <summary>
	/// Collect sequence for item index 9. Each layout uses a different slot: 9, then 4, then 0.
	/// </summary>
	IEnumerator paadasaram_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[9], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					// Layout 1 takes slot 4, which valakal_way_movement uses in layout 0.
					LeanTween.alpha(p_gameobject_close_door[4], alphaVal, time);
		}else if(p_int_random_range_movement >= 2){
					// Layout 2 and above takes slot 0, which poomaala_way_movement uses in layout
					// 0.
					LeanTween.alpha(p_gameobject_close_door[0], alphaVal, time);
				}
		
		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// Total delay is 2.1 seconds, as for most items.
		yield return new WaitForSeconds(1.8f);
		p_int_object_collected_break = 1;
		// Flag index 9 does not follow the door slot; it stays fixed while the slot changes with
		// the layout.
		p_bool_enable_krishana_objects[9] = true;
		iconsForSelection[9].sprite = iconEnabledSprite[9];
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[9].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			// Layout 1 hides slot 4, matching door 4 above.
			p_gameobject_swf_set2[4].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			// Layout 2 and above hides slot 0, matching door 0 above.
			p_gameobject_swf_set3[0].SetActive (false);
		}
		// Same priority chain; with all flags false no dress object changes.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}

	/// <summary>
	/// Collect sequence for item index 3. Slot 3 is used in every layout, so all three fade
	/// branches match.
	/// </summary>
	IEnumerator belt_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[3], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					LeanTween.alpha(p_gameobject_close_door[3], alphaVal, time);
					
		}else if(p_int_random_range_movement >= 2){
					LeanTween.alpha(p_gameobject_close_door[3], alphaVal, time);
				}

		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// 0.3 + 1.8 seconds, giving 2.1 seconds before the state update.
		yield return new WaitForSeconds(1.8f);
		p_int_object_collected_break = 1;
		// Index 3 for the flag and the icon, the same as the door slot.
		p_bool_enable_krishana_objects[3] = true;
		iconsForSelection[3].sprite = iconEnabledSprite[3];
		// Slot 3 in the set chosen by the movement value.
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[3].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			p_gameobject_swf_set2[3].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			p_gameobject_swf_set3[3].SetActive (false);
		}
		// Shared chain; a true flute flag always wins over the others.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}

	/// <summary>
	/// Collect sequence for item index 5, using slot 5 in all three layouts.
	/// </summary>
	IEnumerator kammal_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[5], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					LeanTween.alpha(p_gameobject_close_door[5], alphaVal, time);
					
		}else if(p_int_random_range_movement >= 2){
					LeanTween.alpha(p_gameobject_close_door[5], alphaVal, time);
				}

		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// 0.3 + 1.7 = 2.0 seconds, like flute and shawl, shorter than the 2.1 second items.
		yield return new WaitForSeconds(1.7f);
		p_int_object_collected_break = 1;
		// Index 5 for both the flag and the icon sprite.
		p_bool_enable_krishana_objects[5] = true;
		iconsForSelection[5].sprite = iconEnabledSprite[5];
		// Hides slot 5 of the set that matches the movement value.
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[5].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			p_gameobject_swf_set2[5].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			p_gameobject_swf_set3[5].SetActive (false);
		}
		// Same fifteen-flag chain as the other coroutines.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}

	/// <summary>
	/// Collect sequence for item index 6, using slot 6 in every layout.
	/// </summary>
	IEnumerator maala_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[6], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					LeanTween.alpha(p_gameobject_close_door[6], alphaVal, time);
					
		}else if(p_int_random_range_movement >= 2){
					LeanTween.alpha(p_gameobject_close_door[6], alphaVal, time);
				}
		
		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// 0.3 + 1.2 = 1.5 seconds, the shortest delay here, so the state changes while about 1.0
		// second of the door fade is still running.
		yield return new WaitForSeconds(1.2f);
		p_int_object_collected_break = 1;
		// Index 6 for both the flag and the icon.
		p_bool_enable_krishana_objects[6] = true;
		iconsForSelection[6].sprite = iconEnabledSprite[6];
		// Slot 6 of the matching set is hidden.
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[6].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			p_gameobject_swf_set2[6].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			p_gameobject_swf_set3[6].SetActive (false);
		}
		// Shared priority chain; only the first true flag's dress object is activated.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}

	/// <summary>
	/// Collect sequence for item index 0. Each layout uses a different slot: 0, then 1, then 4.
	/// </summary>
	IEnumerator poomaala_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[0], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					// Layout 1 slot 1 is the layout-0 slot of flute_way_movement.
					LeanTween.alpha(p_gameobject_close_door[1], alphaVal, time);
		}else if(p_int_random_range_movement >= 2){
					// Layout 2+ slot 4 is the layout-0 slot of valakal_way_movement.
					LeanTween.alpha(p_gameobject_close_door[4], alphaVal, time);
				}
		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// Total delay is 2.1 seconds.
		yield return new WaitForSeconds(1.8f);
		p_int_object_collected_break = 1;
		// Flag and icon use index 0 in all layouts.
		p_bool_enable_krishana_objects[0] = true;
		iconsForSelection[0].sprite = iconEnabledSprite[0];
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[0].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			// Layout 1 hides slot 1, matching door 1 above.
			p_gameobject_swf_set2[1].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			// Layout 2 and above hides slot 4, matching door 4 above.
			p_gameobject_swf_set3[4].SetActive (false);
		}
		// First true flag in this order picks the dress object shown.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}

	/// <summary>
	/// Collect sequence for item index 2. Each layout uses a different slot: 2, then 0, then 1.
	/// </summary>
	IEnumerator shawl_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[2], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					// Layout 1 slot 0 is the layout-0 slot of poomaala_way_movement.
					LeanTween.alpha(p_gameobject_close_door[0], alphaVal, time);
		}else if(p_int_random_range_movement >= 2){
					// Layout 2+ slot 1 is the layout-0 slot of flute_way_movement.
					LeanTween.alpha(p_gameobject_close_door[1], alphaVal, time);
				}
		
		
		yield return new WaitForSeconds (0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// 0.3 + 1.7 = 2.0 seconds before the state update.
		yield return new WaitForSeconds(1.7f);
		p_int_object_collected_break = 1;
		// Index 2 for the flag and the icon in every layout.
		p_bool_enable_krishana_objects[2] = true;
		iconsForSelection[2].sprite = iconEnabledSprite[2];
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[2].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			// Layout 1 hides slot 0, matching door 0 above.
			p_gameobject_swf_set2[0].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			// Layout 2 and above hides slot 1, matching door 1 above.
			p_gameobject_swf_set3[1].SetActive (false);
		}
		// Same priority chain, independent of the shawl item itself.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}

	/// <summary>
	/// Collect sequence for item index 7, using slot 7 in every layout.
	/// </summary>
	IEnumerator pijama_way_movement(){
		float time = 2.5f;
		float alphaVal = 0f;
		if (p_int_random_range_movement == 0){
					LeanTween.alpha(p_gameobject_close_door[7], alphaVal, time);
		}else if(p_int_random_range_movement == 1){
					LeanTween.alpha(p_gameobject_close_door[7], alphaVal, time);
					
		}else if(p_int_random_range_movement >= 2){
					LeanTween.alpha(p_gameobject_close_door[7], alphaVal, time);
				}
	
		yield return new WaitForSeconds(0.3f);
		playIconSelectionAudio(_objectIconEnable);
		// 0.3 + 1.8 = 2.1 seconds, leaving about 0.4 seconds of fade when the state changes.
		yield return new WaitForSeconds(1.8f);
		p_int_object_collected_break = 1;
		// Index 7 for both the flag and the icon sprite.
		p_bool_enable_krishana_objects[7] = true;
		iconsForSelection[7].sprite = iconEnabledSprite[7];
		// Slot 7 of the set matching the movement value is hidden.
		if(p_int_random_range_movement == 0){
			p_gameobject_swf[7].SetActive (false);
		}
		if(p_int_random_range_movement == 1){
			p_gameobject_swf_set2[7].SetActive (false);
		}
		if(p_int_random_range_movement >= 2){
			p_gameobject_swf_set3[7].SetActive (false);
		}
		// Same fifteen-flag chain: at most one dress object is activated and none is ever turned
		// off.
		if(p_bool_flute_selected_already == true){
			p_gameobject_dress_object [0].SetActive (true);
		} else if(p_bool_kireedam_selected_already == true){
			p_gameobject_dress_object [1].SetActive (true);
		}else if(p_bool_bangles_left_hand_selected_already == true){
			p_gameobject_dress_object [2].SetActive (true);
		}else if(p_bool_bangles_right_hand_selected_already == true){
			p_gameobject_dress_object [3].SetActive (true);
		}else if(p_bool_left_leg_selected_already == true){
			p_gameobject_dress_object [4].SetActive (true);
		}else if(p_bool_right_leg_selected_already == true){
			p_gameobject_dress_object [5].SetActive (true);
		}else if(p_bool_left_wrist_already == true){
			p_gameobject_dress_object [6].SetActive (true);
		}else if(p_bool_right_wrist_already == true){
			p_gameobject_dress_object [7].SetActive (true);
		}else if(p_bool_belt_already == true){
			p_gameobject_dress_object [8].SetActive (true);
		}else if(p_bool_left_ear_already == true){
			p_gameobject_dress_object [9].SetActive (true);
		}else if(p_bool_right_ear_already == true){
			p_gameobject_dress_object [10].SetActive (true);
		}else if(p_bool_mala_already == true){
			p_gameobject_dress_object [11].SetActive (true);
		}else if(p_bool_poomala_already == true){
			p_gameobject_dress_object [12].SetActive (true);
		}else if(p_bool_shawl_already == true){
			p_gameobject_dress_object [13].SetActive (true);
		}else if(p_bool_pijama_already == true){
			p_gameobject_dress_object [14].SetActive (true);
		}
	}
}

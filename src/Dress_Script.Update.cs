/*
 * Runs every frame in two stages that share this component's fields. First, while any of the
 * fifteen item selection flags is set, it takes the first set flag in a fixed order and compares
 * that item's transform with its paired target transform. Once the two match, it records the
 * current positions of every item group whose break counter is still 1, then clears all selection
 * flags. Second, it raycasts from the main camera through the cursor. On an allowed left click on
 * one of Drawer1 to Drawer10, with both the shared counter and that drawer's counter at 1, it
 * marks both as used, shows one object chosen by p_int_random_range_movement, plays the drawer
 * sound and starts a movement coroutine. Counters only move from 1 to 2 here, so each drawer and
 * each snapshot acts at most once unless something sets them back.
 */
using UnityEngine;

public partial class Dress_Script : MonoBehaviour {

	/// <summary>
	/// Unity calls this once per frame. The placement check runs before the click handling, so a
	/// placement finished in this frame has already cleared the selection flags when the drawer
	/// click is read. The click gate reads the separate "_already" flags, not the selection flags,
	/// so clearing them does not by itself enable or block a click.
	/// </summary>
	void Update () {

		//This is to check, whether the dress is completely placed.....
		if(p_bool_flute_selected || p_bool_kireedam_selected || p_bool_bangles_left_hand_selected || p_bool_bangles_right_hand_selected || p_bool_left_leg_selected
		   || p_bool_right_leg_selected || p_bool_left_wrist || p_bool_right_wrist || p_bool_belt || p_bool_left_ear || p_bool_right_ear
		   || p_bool_mala || p_bool_poomala || p_bool_shawl || p_bool_pijama){

			// The chain takes only the first true flag in this order. If flute and belt are both
			// set, pair 0 is tracked and the belt pair is never looked at in this pass. Indices 0
			// to 14 mean both transform arrays need at least fifteen entries, and entry k of the
			// first array is always compared with entry k of the second.
			if(p_bool_flute_selected)
			{
				// The flute uses pair 0, and each later branch uses the next index, matching the
				// order of the flags in the outer condition.
				p_transform_defualt = p_transform_dress_object[0];
				p_transform_defualt_final = p_transform_dress_object_final[0];
			}
			else if(p_bool_kireedam_selected)
			{
				// The kireedam uses pair 1; the pattern continues up to the pijama at 14.
				p_transform_defualt = p_transform_dress_object[1];
				p_transform_defualt_final = p_transform_dress_object_final[1];
			}
			else if(p_bool_bangles_left_hand_selected)
			{
				p_transform_defualt = p_transform_dress_object[2];
				p_transform_defualt_final = p_transform_dress_object_final[2];
			}
			else if(p_bool_bangles_right_hand_selected)
			{
				p_transform_defualt = p_transform_dress_object[3];
				p_transform_defualt_final = p_transform_dress_object_final[3];
			}
			else if(p_bool_left_leg_selected)
			{
				p_transform_defualt = p_transform_dress_object[4];
				p_transform_defualt_final = p_transform_dress_object_final[4];
			}
			else if(p_bool_right_leg_selected)
			{
				p_transform_defualt = p_transform_dress_object[5];
				p_transform_defualt_final = p_transform_dress_object_final[5];
			}
			else if(p_bool_left_wrist)
			{
				// Wrist items use pairs 6 and 7, after the two hand and two leg items at 2 to 5.
				p_transform_defualt = p_transform_dress_object[6];
				p_transform_defualt_final = p_transform_dress_object_final[6];
			}
			else if(p_bool_right_wrist)
			{
				p_transform_defualt = p_transform_dress_object[7];
				p_transform_defualt_final = p_transform_dress_object_final[7];
			}
			else if(p_bool_belt)
			{
				p_transform_defualt = p_transform_dress_object[8];
				p_transform_defualt_final = p_transform_dress_object_final[8];
			}
			else if(p_bool_left_ear)
			{
				// Ear items use pairs 9 and 10, after the belt at 8.
				p_transform_defualt = p_transform_dress_object[9];
				p_transform_defualt_final = p_transform_dress_object_final[9];
			}
			else if(p_bool_right_ear)
			{
				p_transform_defualt = p_transform_dress_object[10];
				p_transform_defualt_final = p_transform_dress_object_final[10];
			}
			else if(p_bool_mala)
			{
				p_transform_defualt = p_transform_dress_object[11];
				p_transform_defualt_final = p_transform_dress_object_final[11];
			}
			else if(p_bool_poomala)
			{
				p_transform_defualt = p_transform_dress_object[12];
				p_transform_defualt_final = p_transform_dress_object_final[12];
			}
			else if(p_bool_shawl)
			{
				p_transform_defualt = p_transform_dress_object[13];
				p_transform_defualt_final = p_transform_dress_object_final[13];
			}
			else if(p_bool_pijama)
			{
				// The outer condition lists the same fifteen flags as this chain, so one branch
				// always runs. The comparison below therefore never reads a pair left over from an
				// earlier frame.
				p_transform_defualt = p_transform_dress_object[14];
				p_transform_defualt_final = p_transform_dress_object_final[14];
			}
			
			// Unity's Vector3 equality allows only a very small difference, so this holds once the
			// tracked item sits at its target. Until then nothing below runs, the flags stay set,
			// and the same check repeats next frame. If the item never reaches the target, this
			// block keeps running every frame.
			if(p_transform_defualt.position == p_transform_defualt_final.position)
			{
				// This repeats the outer condition, which is still true here because no flag has
				// been cleared yet in this frame.
				if(p_bool_flute_selected || p_bool_kireedam_selected || p_bool_bangles_left_hand_selected || p_bool_bangles_right_hand_selected || p_bool_left_leg_selected
				   || p_bool_right_leg_selected || p_bool_left_wrist || p_bool_right_wrist || p_bool_belt || p_bool_left_ear || p_bool_right_ear
				   || p_bool_mala || p_bool_poomala || p_bool_shawl || p_bool_pijama)
				{
					// Each group is recorded at most once: 1 means not yet recorded, and the
					// change to 2 blocks later passes. Every group still at 1 is recorded on the
					// first completed placement, not only the group of the item that just arrived.
					// For example, with all counters at 1, placing the belt also records the
					// flute, mala and other groups.
					if(p_int_break_vector_flute == 1)
					{
						p_int_break_vector_flute = 2;
						// Copies world positions into the matching vector array by index, so
						// p_vector_dress_flute must be at least as long as
						// p_transform_dress_flute. An empty transform array records nothing but
						// still flips the counter to 2.
						for (int i = 0; i < p_transform_dress_flute.Length; i++) {
							
							p_vector_dress_flute[i] = p_transform_dress_flute[i].position;						
						}
					}

					// Same one-time snapshot for the kireedam group, gated by its own counter.
					if(p_int_break_vector_kireedam == 1)
					{
						p_int_break_vector_kireedam = 2;
						for (int i = 0; i < p_transform_dress_kireedam.Length; i++) {
							
							p_vector_dress_kireedam[i] = p_transform_dress_kireedam[i].position;						
						}
					}

					// The left and right hand groups each have their own counter and arrays, so
					// one can be recorded while the other is already at 2.
					if(p_int_break_vector_bangles_left_hand == 1)
					{
						p_int_break_vector_bangles_left_hand = 2;
						for (int i = 0; i < p_transform_dress_bangles_left_hand.Length; i++) {
							
							p_vector_dress_bangles_left_hand[i] = p_transform_dress_bangles_left_hand[i].position;						
						}
					}

					if(p_int_break_vector_bangles_right_hand == 1)
					{
						p_int_break_vector_bangles_right_hand = 2;
						for (int i = 0; i < p_transform_dress_bangles_right_hand.Length; i++) {
							
							p_vector_dress_bangles_right_hand[i] = p_transform_dress_bangles_right_hand[i].position;						
						}
					}

					// The leg groups follow the same rule: the vector array must be at least as
					// long as the transform array.
					if(p_int_break_vector_left_leg == 1)
					{
						p_int_break_vector_left_leg = 2;
						for (int i = 0; i < p_transform_dress_left_leg.Length; i++) {
							
							p_vector_dress_left_leg[i] = p_transform_dress_left_leg[i].position;						
						}
					}

					if(p_int_break_vector_right_leg == 1)
					{
						p_int_break_vector_right_leg = 2;
						for (int i = 0; i < p_transform_dress_right_leg.Length; i++) {
							
							p_vector_dress_right_leg[i] = p_transform_dress_right_leg[i].position;						
						}
					}

					// The wrist groups are recorded the same way, each once.
					if(p_int_break_vector_left_wrist == 1)
					{
						p_int_break_vector_left_wrist = 2;
						for (int i = 0; i < p_transform_dress_left_wrist.Length; i++) {
							
							p_vector_dress_left_wrist[i] = p_transform_dress_left_wrist[i].position;						
						}
					}

					if(p_int_break_vector_right_wrist == 1)
					{
						p_int_break_vector_right_wrist = 2;
						for (int i = 0; i < p_transform_dress_right_wrist.Length; i++) {
							 
							p_vector_dress_right_wrist[i] = p_transform_dress_right_wrist[i].position;						
						}
					}

					// The belt group snapshot, gated by p_int_break_vector_belt.
					if(p_int_break_vector_belt == 1)
					{
						p_int_break_vector_belt = 2;
						for (int i = 0; i < p_transform_dress_belt.Length; i++) {
							
							p_vector_dress_belt[i] = p_transform_dress_belt[i].position;						
						}
					}

					// The ear groups are each recorded once, as above.
					if(p_int_break_vector_left_ear == 1)
					{
						p_int_break_vector_left_ear = 2;
						for (int i = 0; i < p_transform_dress_left_ear.Length; i++) {
							
							p_vector_dress_left_ear[i] = p_transform_dress_left_ear[i].position;						
						}
					}

					if(p_int_break_vector_right_ear == 1)
					{
						p_int_break_vector_right_ear = 2;
						for (int i = 0; i < p_transform_dress_right_ear.Length; i++) {
							
							p_vector_dress_right_ear[i] = p_transform_dress_right_ear[i].position;						
						}
					}

					// The mala and poomala groups have separate counters, so each is recorded on
					// its own first pass.
					if(p_int_break_vector_mala == 1)
					{
						p_int_break_vector_mala = 2;
						for (int i = 0; i < p_transform_dress_mala.Length; i++) {
							
							p_vector_dress_mala[i] = p_transform_dress_mala[i].position;						
						}
					}

					if(p_int_break_vector_poomala == 1)
					{
						p_int_break_vector_poomala = 2;
						for (int i = 0; i < p_transform_dress_poomala.Length; i++) {
							
							p_vector_dress_poomala[i] = p_transform_dress_poomala[i].position;						
						}
					}

					// The shawl group snapshot, under the same one-time rule.
					if(p_int_break_vector_shawl == 1)
					{
						p_int_break_vector_shawl = 2;
						for (int i = 0; i < p_transform_dress_shawl.Length; i++) {
							
							p_vector_dress_shawl[i] = p_transform_dress_shawl[i].position;						
						}
					}

					// The pijama group is the last of the fifteen checked in this pass.
					if(p_int_break_vector_pijama == 1)
					{
						p_int_break_vector_pijama = 2;
						for (int i = 0; i < p_transform_dress_pijama.Length; i++) {
							
							p_vector_dress_pijama[i] = p_transform_dress_pijama[i].position;						
						}
					}
				}


				// All fifteen flags are cleared, not only the tracked one. An item whose flag was
				// set together with the tracked item is dropped without its own position check.
				// After this, the placement block stays idle until some flag is set again.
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
			}
		}


		
		// The raycast and click handling run every frame, whether or not the placement block ran.
		// Camera.main must find a camera tagged MainCamera for the ray on the next line to be
		// built.
		RaycastHit hit;
		// Cast a ray from the camera to the mouse cursor position:
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Only colliders within 1000 units along the ray through the cursor count. The nearest hit
		// is the one whose name is checked below; with no hit, the frame ends here.
		if(Physics.Raycast(ray, out hit, 1000f))
		{
			// A click is accepted only on the frame the left button goes down, with fewer than two
			// touches, while neither the resume/exit state nor help is on. None of the fifteen
			// "_already" flags may be set, so any one of them blocks every drawer.
			if(Input.GetMouseButtonDown(0) && !scriptCamMovement.resumeOrExitGame && Input.touchCount < 2 && !CamMovement._scriptAccess.showHelp &&
			   !p_bool_flute_selected_already && !p_bool_kireedam_selected_already && !p_bool_bangles_left_hand_selected_already &&
			   !p_bool_bangles_right_hand_selected_already && !p_bool_left_leg_selected_already && !p_bool_right_leg_selected_already &&
			   !p_bool_left_wrist_already && !p_bool_right_wrist_already && !p_bool_belt_already && !p_bool_left_ear_already &&
			   !p_bool_right_ear_already && !p_bool_mala_already && !p_bool_poomala_already && !p_bool_shawl_already && !p_bool_pijama_already)
			{
				// Names are compared exactly, so a renamed drawer object stops responding. Drawer1
				// to Drawer10 map to index 0 to 9 of p_int_left_burrow_break and of the three
				// object arrays, and the else-if chain handles at most one drawer per click.
				if(hit.collider.gameObject.name == "Drawer1")
				{
					// Both counters must be 1. p_int_object_collected_break is shared by all
					// drawers, so once any drawer opens, no other can open until that counter is 1
					// again. The per-drawer entry keeps this drawer from opening twice. Nothing in
					// this method sets either counter back to 1.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[0] == 1)
					{
						// Both counters are set to 2 before the coroutine starts. A click in a
						// later frame fails the check above even while the movement is still
						// running, unless something resets them.
						p_int_left_burrow_break[0] = 2;
						p_int_object_collected_break = 2;

						// p_int_random_range_movement picks one of three arrays: 0 uses
						// p_gameobject_swf, 1 uses p_gameobject_swf_set2, and any value of 2 or
						// more uses p_gameobject_swf_set3. The three ifs are separate, but their
						// ranges don't overlap, so at most one runs. A negative value runs none,
						// yet the drawer is still marked used. For Drawer1 the coroutines are
						// poomaala, shawl and paadasaram in that order.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[0].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(poomaala_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[0].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(shawl_way_movement());
						}
						// This uses greater-or-equal, not equality, so a value of 3 or more still
						// lands in the third array.
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[0].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(paadasaram_way_movement());
						}

						// All "_already" flags were false when the click was accepted, so this
						// chain acts only if one was set since then. For example, the coroutine
						// just started runs up to its first yield before StartCoroutine returns.
						// The chain hides the object at the index of the first set flag, in the
						// same order as the selection chain.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer2")
				{
					// Drawer2 uses index 1 under the same two-counter gate.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[1] == 1)
					{
						p_int_left_burrow_break[1] = 2;
						p_int_object_collected_break = 2;

						// Drawer2 starts flute for 0, poomaala for 1 and shawl for 2 or more.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[1].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(flute_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[1].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(poomaala_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[1].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(shawl_way_movement());
						}

						// Same hiding chain as for Drawer1, again acting only if an "_already"
						// flag was set after the click was accepted.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer3")
				{
					// Drawer3 uses index 2 under the same gate.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[2] == 1)
					{
						p_int_left_burrow_break[2] = 2;
						p_int_object_collected_break = 2;

						// Drawer3 starts shawl for 0, and flute for both 1 and any value of 2 or
						// more. For the last two cases, only the object shown differs.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[2].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(shawl_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[2].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(flute_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[2].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(flute_way_movement());
						}

						// Same hiding chain; index 0 is the flute and index 14 the pijama.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer4")
				{
					// Drawer4 uses index 3 under the same gate.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[3] == 1)
					{
						p_int_left_burrow_break[3] = 2;
						p_int_object_collected_break = 2;

						// Drawer4 starts belt_way_movement whatever the value, so
						// p_int_random_range_movement only decides which of the three objects at
						// index 3 is shown.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[3].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(belt_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[3].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(belt_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[3].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(belt_way_movement());
						}

						// Same hiding chain as the earlier drawers.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer5")
				{
					// Drawer5 uses index 4 under the same gate.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[4] == 1)
					{
						p_int_left_burrow_break[4] = 2;
						p_int_object_collected_break = 2;

						// Drawer5 starts valakal for 0, paadasaram for 1 and poomaala for 2 or
						// more.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[4].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(valakal_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[4].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(paadasaram_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[4].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(poomaala_way_movement());
						}

						// Same hiding chain; only the first set flag in order is acted on.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer6")
				{
					// Drawer6 uses index 5 under the same gate.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[5] == 1)
					{
						p_int_left_burrow_break[5] = 2;
						p_int_object_collected_break = 2;

						// Drawer6 starts kammal_way_movement in all three cases; only the object
						// shown at index 5 changes.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[5].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(kammal_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[5].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(kammal_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[5].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(kammal_way_movement());
						}

						// Same hiding chain as above.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer7")
				{
					// Drawer7 uses index 6. For example, with the shared counter at 1, entry 6 at
					// 1 and a value of 1, both counters become 2, p_gameobject_swf_set2[6] is
					// shown and maala_way_movement starts.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[6] == 1)
					{
						p_int_left_burrow_break[6] = 2;
						p_int_object_collected_break = 2;

						// Drawer7 starts maala_way_movement in all three cases.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[6].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(maala_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[6].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(maala_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[6].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(maala_way_movement());
						}

						// Same hiding chain as above.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer8")
				{
					// Drawer8 uses index 7 under the same gate.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[7] == 1)
					{
						p_int_left_burrow_break[7] = 2;
						p_int_object_collected_break = 2;

						// Drawer8 starts pijama_way_movement in all three cases.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[7].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(pijama_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[7].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(pijama_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[7].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(pijama_way_movement());
						}

						// Same hiding chain as above.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer9")
				{
					// Drawer9 uses index 8 under the same gate.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[8] == 1)
					{
						p_int_left_burrow_break[8] = 2;
						p_int_object_collected_break = 2;

						// Drawer9 starts kireedam_way_movement in all three cases; only the object
						// shown at index 8 varies.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[8].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(kireedam_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[8].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(kireedam_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[8].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(kireedam_way_movement());
						}

						// Same hiding chain as above.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}


				else if(hit.collider.gameObject.name == "Drawer10")
				{
					// Index 9 is the highest used, so p_int_left_burrow_break and each of the
					// three object arrays need at least ten entries.
					if(p_int_object_collected_break == 1 && p_int_left_burrow_break[9] == 1)
					{
						p_int_left_burrow_break[9] = 2;
						p_int_object_collected_break = 2;

						// Drawer10 starts paadasaram for 0, and valakal for 1 and for any value of
						// 2 or more.
						if(p_int_random_range_movement == 0)
						{
							p_gameobject_swf[9].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(paadasaram_way_movement());
						}
						if(p_int_random_range_movement == 1)
						{
							p_gameobject_swf_set2[9].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(valakal_way_movement());
						}
						if(p_int_random_range_movement >= 2)
						{
							p_gameobject_swf_set3[9].SetActive(true);
							playIconSelectionAudio(_openDrawer);
							StartCoroutine(valakal_way_movement());
						}

						// Same hiding chain as above. A click on a collider with any other name
						// passes through all ten branches and changes nothing.
						if(p_bool_flute_selected_already)
						{	p_gameobject_dress_object[0].SetActive(false);	}
						else if(p_bool_kireedam_selected_already)
						{	p_gameobject_dress_object[1].SetActive(false);	}
						else if(p_bool_bangles_left_hand_selected_already)
						{	p_gameobject_dress_object[2].SetActive(false);	}
						else if(p_bool_bangles_right_hand_selected_already)
						{	p_gameobject_dress_object[3].SetActive(false);	}
						else if(p_bool_left_leg_selected_already)
						{	p_gameobject_dress_object[4].SetActive(false);	}
						else if(p_bool_right_leg_selected_already)
						{	p_gameobject_dress_object[5].SetActive(false);	}
						else if(p_bool_left_wrist_already)
						{	p_gameobject_dress_object[6].SetActive(false);	}
						else if(p_bool_right_wrist_already)
						{	p_gameobject_dress_object[7].SetActive(false);	}
						else if(p_bool_belt_already)
						{	p_gameobject_dress_object[8].SetActive(false);	}
						else if(p_bool_left_ear_already)
						{	p_gameobject_dress_object[9].SetActive(false);	}
						else if(p_bool_right_ear_already)
						{	p_gameobject_dress_object[10].SetActive(false);	}
						else if(p_bool_mala_already)
						{	p_gameobject_dress_object[11].SetActive(false);	}
						else if(p_bool_poomala_already)
						{	p_gameobject_dress_object[12].SetActive(false);	}
						else if(p_bool_shawl_already)
						{	p_gameobject_dress_object[13].SetActive(false);	}
						else if(p_bool_pijama_already)
						{	p_gameobject_dress_object[14].SetActive(false);	}
					}
				}
			}
		}
	}
}

/*
 * Starts dragging a dress-up item when a finger lands on its own collider, as the nearest hit on
 * LayerMask, with the in-app popup, resume/exit state and help screen off and under two touches
 * active. Its exact name gives a category and slot n (01–05, 06 for flutes, Thilakam1–5),
 * selecting renderer index n−1 and the value n for that category's reposition field on the shared
 * dress-up script. Slots that call checkForInappPurchase give up on a true result, clearing
 * draggingFinger. Otherwise the item is scaled and drawn at sorting order 11, swiping is blocked,
 * and every p_collider_arjuna_objects collider is disabled.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public partial class SimpleDrag_Dressup_Krishna : MonoBehaviour
{
	/// <summary>
	/// Runs for a new finger press. Nothing changes unless the finger's ray lands on this
	/// component's own GameObject, so a touch on any other item leaves this instance's state alone.
	/// The name comparisons below use C# string ==, so they are exact and case-sensitive: a renamed
	/// object matches no branch.
	/// </summary>
	public void OnFingerDown (Lean.LeanFinger finger)	
		{
		// The ray passes through the finger's current screen point. It is tested against 3D
		// physics colliders, so an item can only be picked up if it has a 3D collider on a layer
		// included in LayerMask.
		Ray rayTouch = finger.GetRay();
		
		// Filled by Physics.Raycast in the condition below. Because && short-circuits,
		// hit.collider is read only after the raycast has returned true, so a missed ray never
		// reaches a null collider.
		RaycastHit hit= new RaycastHit();
		
		
		
			
			
			// All six tests must pass. Physics.Raycast reports the nearest hit at any distance, so
			// an item lying behind another collider on the same layers cannot be grabbed through
			// it. touchCount must be 0 or 1, so a two-finger gesture never starts a drag. The
			// raycast must stay ahead of the hit.collider test for the null reason given above.
			if((!p_script_dress_up.inAppPopUpGO.activeSelf) && Physics.Raycast (rayTouch, out hit, Mathf.Infinity, LayerMask) && (!p_script_cam_movement.resumeOrExitGame) && (Input.touchCount < 2) && (!p_script_cam_movement.showHelp) && (hit.collider.gameObject == gameObject))
			{	
			
			// Cleared only by the item this touch lands on, so the other items' handlers for the
			// same touch leave a pick-up's restriction alone. A touch refused by the purchase
			// check leaves swiping allowed; only a successful pick-up below sets it to true.
			p_script_dress_up.p_bool_restrict_swipe = false;  // To Free swipe from the area
			
			// The finger is stored before the name is examined. A touched object whose name
			// matches none of the branches below therefore keeps this finger while swiping stays
			// allowed. Only the purchase-refusal branches clear it again.
			draggingFinger=finger;
				
				
				// The sound plays before any purchase check runs. A touch that a branch below
				// refuses and returns from still plays the selection sound.
				p_script_dress_up.playIconSelectionAudio(p_script_dress_up._objectSelection);
			
				
				//For Flute
				
				if(hit.collider.gameObject.name == "01_Flute"){
					// When checkForInappPurchase returns true, the item is refused. The finger is
					// forgotten and the method returns before scale, sorting order, swipe
					// restriction, colliders or reposition value change, so the item stays exactly
					// as it was.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					// transform belongs to this object, which the guard has shown to be the
					// touched item. All three axes take fluteSelectionScale, so the held flute
					// keeps its proportions. Nothing here stores the previous scale for later
					// restoring.
					transform.localScale = new Vector3 ( p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale );
					// Index 0 goes with name prefix 01. Sorting order 11 draws this renderer above
					// any sprite on the same sorting layer that has a lower order.
					p_spriterenderer_dress_flute[0].sortingOrder=11;
					
					// Set only after the purchase check has passed, so a refused touch never
					// blocks swiping.
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						// Every collider in the shared p_collider_arjuna_objects array is turned
						// off, so later raycasts pass through them while this item is held. An
						// empty array skips the loop. This method never turns these colliders back
						// on.
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Records which flute slot is held. The value is the number in the name, one more
				// than the renderer index: 01_Flute uses index 0 and writes 1.
				p_script_dress_up.p_int_dress_flute_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Flute"){
					// 02_Flute has no purchase check, so every touch that passes the guard above
					// picks it up.
					transform.localScale = new Vector3 ( p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale );
					// Prefix 02 maps to index 1. The same n−1 rule holds for every numbered branch
					// in this method.
					p_spriterenderer_dress_flute[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
						// Value 2 matches the 02 prefix, so the reposition value stays one ahead
						// of the renderer index.
						p_script_dress_up.p_int_dress_flute_reposition = 2;
					}
			 
				
				else if(hit.collider.gameObject.name == "03_Flute"){
					// A refusal here works as in the 01_Flute branch: nothing about the item
					// changes and draggingFinger ends null.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale );
					// Prefix 03 maps to index 2 of p_spriterenderer_dress_flute.
					p_spriterenderer_dress_flute[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
						
						// Written last, after the colliders are disabled. An early return above
						// leaves the earlier flute reposition value untouched.
						p_script_dress_up.p_int_dress_flute_reposition = 3;
				}
				
				
				else if(hit.collider.gameObject.name == "04_Flute"){
					
					// 04_Flute skips the purchase check, as 02_Flute does.
					transform.localScale = new Vector3 ( p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_flute[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
						// Flute slot 4.
						p_script_dress_up.p_int_dress_flute_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Flute"){
					// 05_Flute and 06_Flute both call the purchase check before anything changes.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale );
					// Index 4, so the flute renderer array needs at least five entries for this
					// branch.
					p_spriterenderer_dress_flute[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
						
						// Flute slot 5.
						p_script_dress_up.p_int_dress_flute_reposition = 5;
				}
				
				else if(hit.collider.gameObject.name == "06_Flute"){
					// 06_Flute is the only sixth slot in the method. Every other category stops at
					// 05 or Thilakam5.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale ,p_script_dress_up.fluteSelectionScale );
					// Index 5, so p_spriterenderer_dress_flute must hold six elements. A shorter
					// array throws IndexOutOfRangeException as soon as this branch is reached.
					p_spriterenderer_dress_flute[5].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
						// Value 6 is the largest reposition value written anywhere in this method.
						p_script_dress_up.p_int_dress_flute_reposition = 6;
				}
				
				
				//For Kireedam
				else if(hit.collider.gameObject.name == "01_Kireedam"){
					
					// The first three kireedam slots call the purchase check. 04 and 05 below go
					// straight to the pick-up.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	} // InApp Purchase
					
					// Kireedam items read kireedamSelectionScale. Each category takes its own
					// scale field from the dress-up script, so changing one leaves the others'
					// held size alone.
					transform.localScale = new Vector3 ( p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale );
					
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_kireedam.
					p_spriterenderer_dress_kireedam[0].sortingOrder=11;
					// As with the flutes, the swipe restriction follows the purchase check, never
					// before it.
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						// The same full collider sweep runs for every category. Holding a kireedam
						// disables exactly the same set as holding a flute.
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Kireedam slot 1. Each category has its own reposition field, so picking up a
				// kireedam leaves the flute value from an earlier pick-up as it was.
				p_script_dress_up.p_int_dress_kireedam_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Kireedam"){
					
					// Gated like 01_Kireedam: a true result means no scale, sorting or collider
					// change.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	} // InApp Purchase
					
					transform.localScale = new Vector3 ( p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale );
					// Prefix 02 maps to index 1.
					p_spriterenderer_dress_kireedam[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Kireedam slot 2.
				p_script_dress_up.p_int_dress_kireedam_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Kireedam"){
					
					// The last gated kireedam slot.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	} // InApp Purchase
					transform.localScale = new Vector3 ( p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_kireedam[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Kireedam slot 3.
				p_script_dress_up.p_int_dress_kireedam_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Kireedam"){
					// 04_Kireedam has no purchase check, so it is held on any guarded touch.
					transform.localScale = new Vector3 ( p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_kireedam[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Kireedam slot 4.
				p_script_dress_up.p_int_dress_kireedam_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Kireedam"){
					// 05_Kireedam also has no purchase check.
					transform.localScale = new Vector3 ( p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale ,p_script_dress_up.kireedamSelectionScale );
					// Index 4, so the kireedam renderer array needs at least five entries.
					p_spriterenderer_dress_kireedam[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Kireedam slot 5, the highest for this category.
				p_script_dress_up.p_int_dress_kireedam_reposition = 5;
				}
				
				
				//For Bangles-Left
				else if(hit.collider.gameObject.name == "01_Bangles-Left"){
					// All five left bangles call the purchase check first.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					// Bangles use valaSelectionScale, which the right bangles and both wrist
					// groups below also use. Changing that one field resizes all four groups when
					// held.
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_bangles_left_hand.
					p_spriterenderer_dress_bangles_left_hand[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-hand bangle slot 1, stored apart from the right-hand field.
				p_script_dress_up.p_int_dress_bangles_left_hand_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Bangles-Left"){
					// Gated, as are all left bangles.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_bangles_left_hand[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-hand bangle slot 2.
				p_script_dress_up.p_int_dress_bangles_left_hand_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Bangles-Left")  {
					// This name and the following left-bangle names carry trailing spaces before
					// the brace only in layout; the string compared is still exactly
					// 03_Bangles-Left.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_bangles_left_hand[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-hand bangle slot 3.
				p_script_dress_up.p_int_dress_bangles_left_hand_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Bangles-Left")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_bangles_left_hand[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-hand bangle slot 4.
				p_script_dress_up.p_int_dress_bangles_left_hand_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Bangles-Left")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 4, so the left bangle renderer array needs five entries.
					p_spriterenderer_dress_bangles_left_hand[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-hand bangle slot 5.
				p_script_dress_up.p_int_dress_bangles_left_hand_reposition = 5;
				}
				
				//For Bangles-Right
				else if(hit.collider.gameObject.name == "01_Bangles-Right"){
					// Right bangles mirror the left ones. Each of the five checks for purchase and
					// writes to its own right-hand renderer array and reposition field.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					// Same valaSelectionScale as the left bangles, so both hands show the same
					// held size.
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_bangles_right_hand.
					p_spriterenderer_dress_bangles_right_hand[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-hand bangle slot 1.
				p_script_dress_up.p_int_dress_bangles_right_hand_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Bangles-Right"){
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_bangles_right_hand[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-hand bangle slot 2.
				p_script_dress_up.p_int_dress_bangles_right_hand_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Bangles-Right")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_bangles_right_hand[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-hand bangle slot 3.
				p_script_dress_up.p_int_dress_bangles_right_hand_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Bangles-Right")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_bangles_right_hand[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-hand bangle slot 4.
				p_script_dress_up.p_int_dress_bangles_right_hand_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Bangles-Right")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 4, the last right-hand bangle renderer used.
					p_spriterenderer_dress_bangles_right_hand[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-hand bangle slot 5.
				p_script_dress_up.p_int_dress_bangles_right_hand_reposition = 5;
				
				}
				
				//For Left Leg
				
				else if(hit.collider.gameObject.name == "01_Left-Leg"){
					// 01_Left-Leg and 02_Left-Leg have no purchase check; 03 to 05 do. Legs use
					// padasaramSelectionScale, which the right-leg branches share.
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_left_leg.
					p_spriterenderer_dress_left_leg[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-leg slot 1.
				p_script_dress_up.p_int_dress_left_leg_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Left-Leg"){
					// 02_Left-Leg is also unchecked.
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_left_leg[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-leg slot 2.
				p_script_dress_up.p_int_dress_left_leg_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Left-Leg")  {
					// The first gated left-leg slot. A refusal leaves its scale and sorting order
					// untouched.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_left_leg[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-leg slot 3.
				p_script_dress_up.p_int_dress_left_leg_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Left-Leg")  {
					// Gated.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_left_leg[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-leg slot 4.
				p_script_dress_up.p_int_dress_left_leg_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Left-Leg")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Index 4 for prefix 05.
					p_spriterenderer_dress_left_leg[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-leg slot 5.
				p_script_dress_up.p_int_dress_left_leg_reposition = 5;
				}
				
				//For Right Leg
				
				else if(hit.collider.gameObject.name == "01_Right-Leg"){
					// Right legs follow the left-leg pattern: 01 and 02 unchecked, 03 to 05 gated,
					// all scaled by padasaramSelectionScale.
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_right_leg.
					p_spriterenderer_dress_right_leg[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-leg slot 1.
				p_script_dress_up.p_int_dress_right_leg_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Right-Leg"){
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_right_leg[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-leg slot 2.
				p_script_dress_up.p_int_dress_right_leg_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Right-Leg")  {
					// The first gated right-leg slot.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_right_leg[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-leg slot 3.
				p_script_dress_up.p_int_dress_right_leg_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Right-Leg")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_right_leg[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-leg slot 4.
				p_script_dress_up.p_int_dress_right_leg_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Right-Leg")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale ,p_script_dress_up.padasaramSelectionScale );
					// Index 4 for prefix 05.
					p_spriterenderer_dress_right_leg[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-leg slot 5.
				p_script_dress_up.p_int_dress_right_leg_reposition = 5;
				}
				
				
				//For Left Wrist
				
				else if(hit.collider.gameObject.name == "01_Left-Wrist"){
					// Left wrists 01 to 03 and 05 call the purchase check; 04_Left-Wrist does not.
					// Wrists share valaSelectionScale with the bangles.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_left_wrist.
					p_spriterenderer_dress_left_wrist[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-wrist slot 1.
				p_script_dress_up.p_int_dress_left_wrist_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Left-Wrist"){
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_left_wrist[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-wrist slot 2.
				p_script_dress_up.p_int_dress_left_wrist_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Left-Wrist")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_left_wrist[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-wrist slot 3.
				p_script_dress_up.p_int_dress_left_wrist_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Left-Wrist")  {
					// 04_Left-Wrist is the one unchecked left wrist, so it is held on any guarded
					// touch.
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_left_wrist[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-wrist slot 4.
				p_script_dress_up.p_int_dress_left_wrist_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Left-Wrist")  {
					// Gated again, like 01 to 03.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 4 for prefix 05.
					p_spriterenderer_dress_left_wrist[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-wrist slot 5.
				p_script_dress_up.p_int_dress_left_wrist_reposition = 5;
				}
				
				
				//For Right Wrist
				
				else if(hit.collider.gameObject.name == "01_Right-Wrist"){
					// Right wrists 01 to 04 call the purchase check; 05_Right-Wrist does not.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_right_wrist.
					p_spriterenderer_dress_right_wrist[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-wrist slot 1.
				p_script_dress_up.p_int_dress_right_wrist_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Right-Wrist"){
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_right_wrist[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-wrist slot 2.
				p_script_dress_up.p_int_dress_right_wrist_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Right-Wrist")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_right_wrist[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-wrist slot 3.
				p_script_dress_up.p_int_dress_right_wrist_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Right-Wrist")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_right_wrist[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-wrist slot 4.
				p_script_dress_up.p_int_dress_right_wrist_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Right-Wrist")  {
					// 05_Right-Wrist skips the purchase check and goes straight to the pick-up.
					transform.localScale = new Vector3 ( p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale ,p_script_dress_up.valaSelectionScale );
					// Index 4 for prefix 05.
					p_spriterenderer_dress_right_wrist[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-wrist slot 5.
				p_script_dress_up.p_int_dress_right_wrist_reposition = 5;
				}
				
				//For Belt
				
				else if(hit.collider.gameObject.name == "01_Belt"){
					// Belts 01 to 03 call the purchase check; 04 and 05 do not. All belts use
					// beltSelectionScale.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_belt.
					p_spriterenderer_dress_belt[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Belt slot 1.
				p_script_dress_up.p_int_dress_belt_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Belt"){
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_belt[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Belt slot 2.
				p_script_dress_up.p_int_dress_belt_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Belt")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_belt[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Belt slot 3.
				p_script_dress_up.p_int_dress_belt_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Belt")  {
					// 04_Belt is unchecked.
					transform.localScale = new Vector3 ( p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_belt[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Belt slot 4.
				p_script_dress_up.p_int_dress_belt_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Belt")  {
					// 05_Belt is unchecked too.
					transform.localScale = new Vector3 ( p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale ,p_script_dress_up.beltSelectionScale );
					// Index 4 for prefix 05.
					p_spriterenderer_dress_belt[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Belt slot 5.
				p_script_dress_up.p_int_dress_belt_reposition = 5;
				}
				
				
				//For Left Ear
				
				else if(hit.collider.gameObject.name == "01_Left-Ear"){
					// 01_Left-Ear and 02_Left-Ear have no purchase check; 03 to 05 do. Ears use
					// kammalSelectionScale, which the right ears share.
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_left_ear.
					p_spriterenderer_dress_left_ear[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-ear slot 1.
				p_script_dress_up.p_int_dress_left_ear_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Left-Ear"){
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_left_ear[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-ear slot 2.
				p_script_dress_up.p_int_dress_left_ear_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Left-Ear")  {
					// The first gated left-ear slot.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_left_ear[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-ear slot 3.
				p_script_dress_up.p_int_dress_left_ear_reposition = 3;
				}

				else if(hit.collider.gameObject.name == "04_Left-Ear")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_left_ear[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-ear slot 4.
				p_script_dress_up.p_int_dress_left_ear_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Left-Ear")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Index 4 for prefix 05.
					p_spriterenderer_dress_left_ear[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Left-ear slot 5.
				p_script_dress_up.p_int_dress_left_ear_reposition = 5;
				}
				
				
				//For Right Ear
				
				else if(hit.collider.gameObject.name == "01_Right-Ear"){
					// Right ears match the left: 01 and 02 unchecked, 03 to 05 gated.
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_right_ear.
					p_spriterenderer_dress_right_ear[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-ear slot 1.
				p_script_dress_up.p_int_dress_right_ear_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Right-Ear"){
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_right_ear[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-ear slot 2.
				p_script_dress_up.p_int_dress_right_ear_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Right-Ear")  {
					// The first gated right-ear slot.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_right_ear[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-ear slot 3.
				p_script_dress_up.p_int_dress_right_ear_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Right-Ear")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_right_ear[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-ear slot 4.
				p_script_dress_up.p_int_dress_right_ear_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Right-Ear")  {
					// The last gated ear slot. As in every gated branch, a refusal returns before
					// the scale set on the next line.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale ,p_script_dress_up.kammalSelectionScale );
					
					// Index 4 for prefix 05.
					p_spriterenderer_dress_right_ear[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Right-ear slot 5.
				p_script_dress_up.p_int_dress_right_ear_reposition = 5;
				}
				
				//For Mala
				else if(hit.collider.gameObject.name == "Thilakam1"){
					// These names end in a digit rather than starting with a two-digit prefix, but
					// the same mapping holds: Thilakam1 uses index 0 of
					// p_spriterenderer_dress_mala and writes 1 to p_int_dress_mala_reposition.
					// Thilakam1 and Thilakam2 are unchecked; 3 to 5 are gated.
					transform.localScale = new Vector3 ( p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale );
					// Index 0 for Thilakam1.
					p_spriterenderer_dress_mala[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Mala slot 1.
				p_script_dress_up.p_int_dress_mala_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "Thilakam2"){
					// Thilakam2 is also unchecked.
					transform.localScale = new Vector3 ( p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale );
					// Index 1 for Thilakam2.
					p_spriterenderer_dress_mala[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Mala slot 2.
				p_script_dress_up.p_int_dress_mala_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "Thilakam3")  {
					// The first gated Thilakam name.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale );
					// Index 2 for Thilakam3.
					p_spriterenderer_dress_mala[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Mala slot 3.
				p_script_dress_up.p_int_dress_mala_reposition = 3;
				}

				else if(hit.collider.gameObject.name == "Thilakam4")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale );
					// Index 3 for Thilakam4.
					p_spriterenderer_dress_mala[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Mala slot 4.
				p_script_dress_up.p_int_dress_mala_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "Thilakam5")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale ,p_script_dress_up.thilakamSelectionScale );
					// Index 4 for Thilakam5.
					p_spriterenderer_dress_mala[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Mala slot 5.
				p_script_dress_up.p_int_dress_mala_reposition = 5;
				}
				
				
				//For Necklace
				else if(hit.collider.gameObject.name == "01_Poomala")  {
					// Poomala 01 to 03 call the purchase check; 04 and 05 do not.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					// poomalaSelectionScale is applied before the rotation reset on the next line.
					// Both are local values, so neither step affects the other.
					transform.localScale = new Vector3 ( p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale );
					// Only poomala and pijama clear their local rotation on pick-up. Any tilt from
					// an earlier placement is dropped, so the item is held at its parent's
					// orientation.
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_poomala.
					p_spriterenderer_dress_poomala[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Poomala slot 1.
				p_script_dress_up.p_int_dress_poomala_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Poomala")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale );
					// The rotation reset is repeated in every poomala branch, gated or not.
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Index 1 for prefix 02.
					p_spriterenderer_dress_poomala[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Poomala slot 2.
				p_script_dress_up.p_int_dress_poomala_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Poomala")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale );
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Index 2 for prefix 03.
					p_spriterenderer_dress_poomala[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Poomala slot 3.
				p_script_dress_up.p_int_dress_poomala_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Poomala")  {
					// 04_Poomala is unchecked but still gets the scale and rotation reset.
					transform.localScale = new Vector3 ( p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale );
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Index 3 for prefix 04.
					p_spriterenderer_dress_poomala[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Poomala slot 4.
				p_script_dress_up.p_int_dress_poomala_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Poomala")  {
					// 05_Poomala is unchecked.
					transform.localScale = new Vector3 ( p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale ,p_script_dress_up.poomalaSelectionScale );
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Index 4 for prefix 05.
					p_spriterenderer_dress_poomala[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Poomala slot 5.
				p_script_dress_up.p_int_dress_poomala_reposition = 5;
				}
				
				
				//For Shawl
				else if(hit.collider.gameObject.name == "01_Shawl"){
					// 01_Shawl and 02_Shawl have no purchase check; 03 to 05 do. Shawls keep their
					// rotation, unlike poomala and pijama.
					transform.localScale = new Vector3 ( p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale );
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_shawl.
					p_spriterenderer_dress_shawl[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Shawl slot 1.
				p_script_dress_up.p_int_dress_shawl_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Shawl"){
					transform.localScale = new Vector3 ( p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale );
					// Index 1 for prefix 02.
					p_spriterenderer_dress_shawl[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Shawl slot 2.
				p_script_dress_up.p_int_dress_shawl_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Shawl")  {
					// The first gated shawl slot.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale );
					// Index 2 for prefix 03.
					p_spriterenderer_dress_shawl[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Shawl slot 3.
				p_script_dress_up.p_int_dress_shawl_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Shawl")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale );
					// Index 3 for prefix 04.
					p_spriterenderer_dress_shawl[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Shawl slot 4.
				p_script_dress_up.p_int_dress_shawl_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Shawl")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale ,p_script_dress_up.shawlSelectionScale );
					// Index 4 for prefix 05.
					p_spriterenderer_dress_shawl[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Shawl slot 5.
				p_script_dress_up.p_int_dress_shawl_reposition = 5;
				}
				
				
				//For Pijama
				else if(hit.collider.gameObject.name == "01_Pijama")  {
					// Pijama 01 to 03 call the purchase check; 04 and 05 do not. Like poomala,
					// every pijama branch resets local rotation.
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale );
					// Clears any local rotation so the pijama is held at its parent's orientation.
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Prefix 01 maps to index 0 of p_spriterenderer_dress_pijama.
					p_spriterenderer_dress_pijama[0].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Pijama slot 1.
				p_script_dress_up.p_int_dress_pijama_reposition = 1;
				}
				
				else if(hit.collider.gameObject.name == "02_Pijama")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale );
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Index 1 for prefix 02.
					p_spriterenderer_dress_pijama[1].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Pijama slot 2.
				p_script_dress_up.p_int_dress_pijama_reposition = 2;
				}
				
				else if(hit.collider.gameObject.name == "03_Pijama")  {
					if(p_script_dress_up.checkForInappPurchase()){	draggingFinger=null;return;	}
					transform.localScale = new Vector3 ( p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale );
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Index 2 for prefix 03.
					p_spriterenderer_dress_pijama[2].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Pijama slot 3.
				p_script_dress_up.p_int_dress_pijama_reposition = 3;
				}
				
				else if(hit.collider.gameObject.name == "04_Pijama")  {
					// 04_Pijama is unchecked.
					transform.localScale = new Vector3 ( p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale );
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Index 3 for prefix 04.
					p_spriterenderer_dress_pijama[3].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Pijama slot 4.
				p_script_dress_up.p_int_dress_pijama_reposition = 4;
				}
				
				else if(hit.collider.gameObject.name == "05_Pijama")  {
					// The last branch, also unchecked. A name outside every listed pattern falls
					// through all the else-ifs: scale, sorting, colliders and swipe stay as they
					// were, but draggingFinger is still set.
					transform.localScale = new Vector3 ( p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale ,p_script_dress_up.pijamaSelectionScale );
					transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
					// Index 4 for prefix 05.
					p_spriterenderer_dress_pijama[4].sortingOrder=11;
					p_script_dress_up.p_bool_restrict_swipe = true;
				
						for(int i=0;i<p_script_dress_up.p_collider_arjuna_objects.Length;i++)
						{
							p_script_dress_up.p_collider_arjuna_objects[i].enabled =false;
						}
				
				// Pijama slot 5. This is the last reposition value written before the method ends.
				p_script_dress_up.p_int_dress_pijama_reposition = 5;
				}
			
			}
	}
		
}

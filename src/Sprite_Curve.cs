/*
 * Moves arjuna_dress through up to five waypoints in a fixed order, default, first, second, third,
 * fourth, at 12 units per second. Setting one of the public flags to true, for example in the
 * Inspector, starts the chain at that stage. Each stage moves the dress until it reaches its
 * waypoint, then clears its own flag and sets the next one. The chain stops after the fourth
 * waypoint.
 */
using UnityEngine;

public class Sprite_Curve : MonoBehaviour {

	/// <summary>
	/// arjuna_dress is the only transform that moves; the other five only supply target positions.
	/// </summary>
	public Transform arjuna_dress, arjuna_dress_default_postion, arjuna_dress_first_postion, arjuna_dress_second_postion, arjuna_dress_third_postion, arjuna_dress_fourth_postion;

	public bool arjuna_bool_dress_default_postion = false, arjuna_bool_dress_first_postion = false, arjuna_bool_dress_second_postion = false, arjuna_bool_dress_third_postion = false, arjuna_bool_dress_fourth_postion = false;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (arjuna_bool_dress_default_postion) {
			// At 60 fps the step is 0.2 units. MoveTowards lands exactly on the target instead of
			// overshooting, so the equality test below can become true.
			arjuna_dress.position = Vector3.MoveTowards (arjuna_dress.position, arjuna_dress_default_postion.position, Time.deltaTime * 12);
			
			if (arjuna_dress.position == arjuna_dress_default_postion.position) {
				arjuna_bool_dress_default_postion = false;
				// The next block runs later in this same Update, so the move toward the first
				// waypoint starts in the same frame.
				arjuna_bool_dress_first_postion = true;
			}
		}
				
		if (arjuna_bool_dress_first_postion) {
			arjuna_dress.position = Vector3.MoveTowards(arjuna_dress.position, arjuna_dress_first_postion.position, Time.deltaTime * 12);

			if (arjuna_dress.position == arjuna_dress_first_postion.position) {
				arjuna_bool_dress_first_postion = false;
				arjuna_bool_dress_second_postion = true;
			}
		}

		if(arjuna_bool_dress_second_postion){
			arjuna_dress.position = Vector3.MoveTowards(arjuna_dress.position, arjuna_dress_second_postion.position, Time.deltaTime * 12);

			if (arjuna_dress.position == arjuna_dress_second_postion.position) {
				arjuna_bool_dress_second_postion = false;
				arjuna_bool_dress_third_postion = true;
			}
		}
		
		if (arjuna_bool_dress_third_postion) {
			arjuna_dress.position = Vector3.MoveTowards(arjuna_dress.position, arjuna_dress_third_postion.position, Time.deltaTime * 12);
			
			if (arjuna_dress.position == arjuna_dress_third_postion.position) {
				arjuna_bool_dress_third_postion = false;
				arjuna_bool_dress_fourth_postion = true;
			}
		}

		if (arjuna_bool_dress_fourth_postion) {
			arjuna_dress.position = Vector3.MoveTowards(arjuna_dress.position, arjuna_dress_fourth_postion.position, Time.deltaTime * 12);
			
			if (arjuna_dress.position == arjuna_dress_fourth_postion.position) {
				// Clearing the last flag ends the sequence and leaves the dress at the fourth
				// waypoint.
				arjuna_bool_dress_fourth_postion = false;
			}

		}
	}
}

/*
 * Handles a click on one of eight bird buttons in the sing-a-song scene. On release it checks that
 * no popup, exit, recording or help state is active on the shared SingSongController._main. It
 * then animates the bird and hands its clip to the controller when the bird is free or the full
 * pack is enabled. It marks this bird as the only selected entry in selectedBird and clears the
 * four singer flags, so bird and singer choices stay mutually exclusive. Birds three to eight
 * first call checkForInappPurchase, and freeze time and audio instead of selecting when it returns
 * true.
 */
using UnityEngine;

public class BirdButton : MonoBehaviour
{
	/// <summary>
	/// Clip handed to SetMainMusic together with orderOfSong when the bird is playable.
	/// </summary>
	public AudioClip audioClip;
	public int orderOfSong;

	/// <summary>
	/// Set one flag per button in the inspector; if several are true, only the first in the if/else
	/// chain from bird1 to bird8 picks the selection, and bird1 or bird2 also opens the animation
	/// and music gate below.
	/// </summary>
	public bool bird1;
	public bool bird2;
	public bool bird3;
	public bool bird4;
	public bool bird5;
	public bool bird6;
	public bool bird7;
	public bool bird8;


	/// <summary>
	/// Runs on mouse release over this object's collider, so the object needs a collider, and all
	/// state is read from the SingSongController._main singleton.
	/// </summary>
	void OnMouseUp()
	{
		// Any open purchase popup, pending save-and-exit, active recording or open help panel
		// swallows the click entirely.
		if(!SingSongController._main.inAppPopUpGO.activeSelf && 
		   !SingSongController._main.saveResumeAndExit && 
		   !SingSongController._main._isRecording && 
		   !SingSongController._main.helpOpened)
		{
			// Birds 1 and 2 always play; the others play only when the full pack is enabled. This
			// runs before the purchase checks below, so with the full pack, music for birds 3 to 8
			// is already set even if their branch then returns.
			if(bird1 || bird2 || globals.FULL_VERSION_PACK_ENABLED)
			{
				// Assumes an Animator with a "Bird" state on this object.
				Animator anim = gameObject.GetComponent<Animator>();
				anim.Play("Bird");
				SingSongParticleManager.EmitBirdParticles(this.transform.position, 5);
				SingSongController._main.SetMainMusic(audioClip, orderOfSong);
			}
			// Each branch writes all eight selectedBird slots so exactly one is true, and clears
			// the singer flags that LadySingerButton sets, keeping a single active performer.
			if(bird1)
			{
				SingSongController._main.selectedBird[0] = true;
				SingSongController._main.selectedBird[1] = false;
				SingSongController._main.selectedBird[2] = false;
				SingSongController._main.selectedBird[3] = false;
				SingSongController._main.selectedBird[4] = false;
				SingSongController._main.selectedBird[5] = false;
				SingSongController._main.selectedBird[6] = false;
				SingSongController._main.selectedBird[7] = false;
				
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
			}
			else if(bird2)
			{
				SingSongController._main.selectedBird[0] = false;
				SingSongController._main.selectedBird[1] = true;
				SingSongController._main.selectedBird[2] = false;
				SingSongController._main.selectedBird[3] = false;
				SingSongController._main.selectedBird[4] = false;
				SingSongController._main.selectedBird[5] = false;
				SingSongController._main.selectedBird[6] = false;
				SingSongController._main.selectedBird[7] = false;
				
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
			}
			else if(bird3)
			{
				// When the check returns true the game is frozen with timeScale 0 and a global
				// audio pause, and the return skips the selection writes, leaving the previous
				// choice in place.
				if(SingSongController._main.checkForInappPurchase())
				{
					Time.timeScale = 0;
					AudioListener.pause = true;
					return;
				}
				
				// The index is always the bird number minus one, so bird3 writes true at index 2
				// and bird8 at index 7.
				SingSongController._main.selectedBird[0] = false;
				SingSongController._main.selectedBird[1] = false;
				SingSongController._main.selectedBird[2] = true;
				SingSongController._main.selectedBird[3] = false;
				SingSongController._main.selectedBird[4] = false;
				SingSongController._main.selectedBird[5] = false;
				SingSongController._main.selectedBird[6] = false;
				SingSongController._main.selectedBird[7] = false;
				
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
			}
			else if(bird4)
			{
				// Same gate as bird3; birds 4 to 8 repeat it unchanged.
				if(SingSongController._main.checkForInappPurchase())
				{
					Time.timeScale = 0;
					AudioListener.pause = true;
					return;
				}
				
				SingSongController._main.selectedBird[0] = false;
				SingSongController._main.selectedBird[1] = false;
				SingSongController._main.selectedBird[2] = false;
				SingSongController._main.selectedBird[3] = true;
				SingSongController._main.selectedBird[4] = false;
				SingSongController._main.selectedBird[5] = false;
				SingSongController._main.selectedBird[6] = false;
				SingSongController._main.selectedBird[7] = false;
				
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
			}
			else if(bird5)
			{
				if(SingSongController._main.checkForInappPurchase())
				{
					Time.timeScale = 0;
					AudioListener.pause = true;
					return;
				}
				
				SingSongController._main.selectedBird[0] = false;
				SingSongController._main.selectedBird[1] = false;
				SingSongController._main.selectedBird[2] = false;
				SingSongController._main.selectedBird[3] = false;
				SingSongController._main.selectedBird[4] = true;
				SingSongController._main.selectedBird[5] = false;
				SingSongController._main.selectedBird[6] = false;
				SingSongController._main.selectedBird[7] = false;
				
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
			}
			else if(bird6)
			{
				if(SingSongController._main.checkForInappPurchase())
				{
					Time.timeScale = 0;
					AudioListener.pause = true;
					return;
				}
				
				SingSongController._main.selectedBird[0] = false;
				SingSongController._main.selectedBird[1] = false;
				SingSongController._main.selectedBird[2] = false;
				SingSongController._main.selectedBird[3] = false;
				SingSongController._main.selectedBird[4] = false;
				SingSongController._main.selectedBird[5] = true;
				SingSongController._main.selectedBird[6] = false;
				SingSongController._main.selectedBird[7] = false;
				
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
			}
			else if(bird7)
			{
				if(SingSongController._main.checkForInappPurchase())
				{
					Time.timeScale = 0;
					AudioListener.pause = true;
					return;
				}
				
				SingSongController._main.selectedBird[0] = false;
				SingSongController._main.selectedBird[1] = false;
				SingSongController._main.selectedBird[2] = false;
				SingSongController._main.selectedBird[3] = false;
				SingSongController._main.selectedBird[4] = false;
				SingSongController._main.selectedBird[5] = false;
				SingSongController._main.selectedBird[6] = true;
				SingSongController._main.selectedBird[7] = false;
				
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
			}
			else if(bird8)
			{
				if(SingSongController._main.checkForInappPurchase())
				{
					Time.timeScale = 0;
					AudioListener.pause = true;
					return;
				}
				
				SingSongController._main.selectedBird[0] = false;
				SingSongController._main.selectedBird[1] = false;
				SingSongController._main.selectedBird[2] = false;
				SingSongController._main.selectedBird[3] = false;
				SingSongController._main.selectedBird[4] = false;
				SingSongController._main.selectedBird[5] = false;
				SingSongController._main.selectedBird[6] = false;
				SingSongController._main.selectedBird[7] = true;
				
				SingSongController._main.orangeLadySelected = false;
				SingSongController._main.whiteLadySelected = false;
				SingSongController._main.male1Selected = false;
				SingSongController._main.male2Selected = false;
			}
		}
	}
}

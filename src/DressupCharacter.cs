/*
 * Fades a background sprite and two icon sprites in when the object is enabled, and fades them out
 * when the activity icon is touched, with Update driven by two flags. OnEnable activates the
 * sprites, starts the fade-in and freezes input; the fade-in clears the freeze once alpha reaches
 * 1. The touch handlers raycast from the finger: hitting the main-menu icon loads the "Home"
 * scene, and hitting the activity icon spawns an effect and starts the fade-out. During the
 * fade-out, the activity selection object is activated once alpha drops below 0.5. Below 0,
 * everything is deactivated and reset to transparent so the next enable fades in again.
 */
using UnityEngine;
using Lean;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DressupCharacter : MonoBehaviour 
{
	public SpriteRenderer gameBGSpriteRenderer;
	public GameObject gameBGgameObject;
	
	public SpriteRenderer activityHomeIconSpriteRenderer;
	public GameObject activityHomeIconGameObject;
	
	public SpriteRenderer mainMenuIconSpriteRenderer;
	public GameObject mainMenuIconGameObject;
	

	/// <summary>
	/// Shared alpha written to all three sprites; it rises to 1 during fade-in and falls below 0
	/// during fade-out.
	/// </summary>
	public float alphaOfGameSprites;
	public bool fadeOutGameplayScreen;
	public bool fadeInGameplayScreen;
	public GameObject ActivitySelectionAndPlayGameObject;
	public GameObject thisGameObject;
	RaycastHit hit;
	Ray ray;

	/// <summary>
	/// While true, touch handlers ignore hits; it is set on enable and on icon selection, and
	/// cleared when either fade finishes.
	/// </summary>
	public bool gameplayFreezed;


	public GameObject ActivityAndMainMenuIconSelectionEffect;
	public Transform iconSelectionEffectInstantiatePosition;
	


	
	/// <summary>
	/// Alpha units per second: at 0.3 a fade-out from 1 takes about 3.3 seconds, and at 0.5 a
	/// fade-in from 0 takes 2 seconds.
	/// </summary>
	public float fadeOutSpeed =  0.3f;
	public float fadeInSpeed = 0.5f;

	string mainMenuSceneName = "Home";


	// Use this for initialization
	void Start () 
	{

		gameBGSpriteRenderer.color = new Color(1f,1f,1f,0f); // set alpha 0 , to later fade in
		activityHomeIconSpriteRenderer.color = new Color(1f,1f,1f,0f);
		mainMenuIconSpriteRenderer.color = new Color(1f,1f,1f,0f);

		// Starts the shared alpha at 0 to match the sprites just made transparent.
		alphaOfGameSprites = gameBGSpriteRenderer.color.a;

	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(fadeInGameplayScreen == true)
		{
			alphaOfGameSprites += fadeInSpeed * Time.deltaTime;
			// Each sprite keeps its own RGB; only alpha changes.
			gameBGSpriteRenderer.color  = new Color(gameBGSpriteRenderer.color.r,gameBGSpriteRenderer.color.g,gameBGSpriteRenderer.color.b,alphaOfGameSprites);
			activityHomeIconSpriteRenderer.color = new Color(activityHomeIconSpriteRenderer.color.r,activityHomeIconSpriteRenderer.color.g,activityHomeIconSpriteRenderer.color.b,alphaOfGameSprites);
			mainMenuIconSpriteRenderer.color = new Color(mainMenuIconSpriteRenderer.color.r,mainMenuIconSpriteRenderer.color.g,mainMenuIconSpriteRenderer.color.b,alphaOfGameSprites);

			// Any overshoot past 1 is discarded by writing exact opaque colors and alpha 1.
			if(alphaOfGameSprites >= 1f)
			{
				fadeInGameplayScreen = false;

				gameBGSpriteRenderer.color  = new Color(1f,1f,1f,1f);
				activityHomeIconSpriteRenderer.color = new Color(1f,1f,1f,1f);
				mainMenuIconSpriteRenderer.color = new Color(1f,1f,1f,1f);

				alphaOfGameSprites = 1f;
				gameplayFreezed = false;
			}
		}	
		


		if(fadeOutGameplayScreen == true)
		{

			alphaOfGameSprites -= fadeOutSpeed * Time.deltaTime;
			gameBGSpriteRenderer.color  = new Color(gameBGSpriteRenderer.color.r,gameBGSpriteRenderer.color.g,gameBGSpriteRenderer.color.b,alphaOfGameSprites);
			activityHomeIconSpriteRenderer.color = new Color(activityHomeIconSpriteRenderer.color.r,activityHomeIconSpriteRenderer.color.g,activityHomeIconSpriteRenderer.color.b,alphaOfGameSprites);
			mainMenuIconSpriteRenderer.color = new Color(mainMenuIconSpriteRenderer.color.r,mainMenuIconSpriteRenderer.color.g,mainMenuIconSpriteRenderer.color.b,alphaOfGameSprites);
			
			
			
			if(alphaOfGameSprites < 0.5f)
			{
				// This runs on every fade-out frame below 0.5, so the selection screen appears
				// halfway through the fade.
				ActivitySelectionAndPlayGameObject.SetActive(true);

			}



			
			// The check is strictly below 0, so the last drawn frame may carry a slightly negative
			// alpha.
			if(alphaOfGameSprites < 0f)
			{

				fadeOutGameplayScreen = false;

				gameBGgameObject.SetActive(false);
				activityHomeIconGameObject.SetActive(false);
				mainMenuIconGameObject.SetActive(false);
				
				// Deactivating this object triggers OnDisable, which removes the touch
				// subscriptions.
				thisGameObject.SetActive(false);


				//Initializing the screen to fade back in when it gets enabled

				gameBGSpriteRenderer.color  = new Color(1f,1f,1f,0f); 
				activityHomeIconSpriteRenderer.color = new Color(1f,1f,1f,0f);
				mainMenuIconSpriteRenderer.color = new Color(1f,1f,1f,0f);

				// Left at 0 so the next fade-in starts from fully transparent.
				alphaOfGameSprites = 0f;
				gameplayFreezed = false;
				


			}

			
		}	
	}

	protected virtual void OnEnable()
	{
		//enable the sprites when this script is enabled , later fade in
		gameBGgameObject.SetActive(true);
		activityHomeIconGameObject.SetActive(true);
		mainMenuIconGameObject.SetActive(true);

		fadeInGameplayScreen = true;
		gameplayFreezed = true;


		// Subscribed here and removed in OnDisable, so the handlers only run while this object is
		// active.
		LeanTouch.OnFingerHeldSet += OnFingerHeld;
		LeanTouch.OnFingerTap += OnFingerTap;

		
	}

	protected virtual void OnDisable()
	{

		LeanTouch.OnFingerHeldSet -= OnFingerHeld;
		LeanTouch.OnFingerTap -= OnFingerTap;


	}

	public void OnFingerHeld(LeanFinger finger)
	{
		ray = finger.GetRay();

		// Physics.Raycast only hits 3D colliders, so each icon needs one to be picked.
		if (Physics.Raycast(ray, out hit, Mathf.Infinity) == true)
		{
			if(gameplayFreezed == false)
			{

				if(hit.collider.gameObject == mainMenuIconGameObject)
				{
					ResetGameplay();
					
					Application.LoadLevel(mainMenuSceneName);
				}
				
				
				else if(hit.collider.gameObject == activityHomeIconGameObject)
				{

					//instantiate a selection prefab effect and its autodestruct
					GameObject effect = Instantiate(ActivityAndMainMenuIconSelectionEffect,iconSelectionEffectInstantiatePosition.position,Quaternion.identity) as GameObject; 
					Destroy(effect,5f);


					ResetGameplay();
					// Input stays frozen through the whole fade-out until alpha drops below 0.
					fadeOutGameplayScreen = true;

					


				}
			}

		}
		
		
	}
	



	/// <summary>
	/// Handles a tap with the same checks and actions as OnFingerHeld.
	/// </summary>
	public void OnFingerTap(LeanFinger finger)
	{

		ray = finger.GetRay();
		

		
		if (Physics.Raycast(ray, out hit, Mathf.Infinity) == true)
		{
			
			

			if(gameplayFreezed == false)
			{
				if(hit.collider.gameObject == mainMenuIconGameObject)
				{
					ResetGameplay();
					
					Application.LoadLevel(mainMenuSceneName);
				}
				
				
				else if(hit.collider.gameObject == activityHomeIconGameObject)
				{

					//instantiate a selection prefab effect and its autodestruct
					GameObject effect = Instantiate(ActivityAndMainMenuIconSelectionEffect,iconSelectionEffectInstantiatePosition.position,Quaternion.identity) as GameObject; 
					Destroy(effect,5f);

					ResetGameplay();
					fadeOutGameplayScreen = true;

				}
			}
			
			
		}
		
		
	}





	/// <summary>
	/// Freezes input and syncs the shared alpha with the background's current alpha, so a fade-out
	/// begins from the sprite's actual opacity.
	/// </summary>
	void ResetGameplay()
	{

		gameplayFreezed = true;

		alphaOfGameSprites = gameBGSpriteRenderer.color.a;

		

	}
}

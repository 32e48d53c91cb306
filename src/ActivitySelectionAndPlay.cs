/*
 * Runs the home hub through the static Lean.LeanTouch finger events. A 3D raycast from the finger
 * picks either an activity, matched by the name of the collider's GameObject against
 * `activityName`, or a character object. Holding on an activity without dragging loads the scene
 * with that name. While dragging, a highlight that stays lit loads its scene once a timer in
 * Update runs out. Touching a character hides the hub, spawns an effect, plays a clip and starts a
 * fade of the home background in Update. Partway through the fade the dress-up object is enabled,
 * and at the end the hub disables itself.
 */
using UnityEngine;

public class ActivitySelectionAndPlay : MonoBehaviour {

	public GameObject[] activityHighlightSpriteObjects;
	public GameObject[] activitySelectionObjects;
	public string[] activityName;

	public GameObject[] characterObjects;
	public GameObject characterSelectionEffect;

	public AudioSource audioSource;
	public AudioClip aClipCharacterSelection;

	public float fadeOutSpeed = 0.3f;
	public float fadeInSpeed = 0.5f;

	public SpriteRenderer homeBGSpriteRenderer;
	public GameObject homeBGgameObject;
	public float alphaOfHomeBGSprite;

	public bool fadeOutHomeScreen;
	public bool fadeInHomeScreen;
	public GameObject thisGameObject;

	private RaycastHit hit;
	private Ray ray;

	/// <summary>
	/// Once set, this blocks all further touch handling; nothing in this class clears it.
	/// </summary>
	public bool aNewActivitySelected;
	public bool dragingFinger;
	public float activityHighlightedSince;

	void Start()
	{
		// The background is forced fully opaque, and its alpha is copied so the fade always starts
		// from 1.
		homeBGSpriteRenderer.color = new Color(1,1,1,1);
		alphaOfHomeBGSprite = homeBGSpriteRenderer.color.a;
	}
	protected virtual void OnEnable()
	{
		Lean.LeanTouch.OnFingerDown += this.OnFingerDown;
		Lean.LeanTouch.OnFingerHeldSet += this.OnFingerHeld;
		Lean.LeanTouch.OnFingerUp += this.OnFingerUp;
		Lean.LeanTouch.OnDrag += this.OnDrag;

		// The hub comes back whole when DressupCharacter enables it again.
		homeBGgameObject.SetActive(true);
		foreach(GameObject go in characterObjects) go.SetActive(true);
		foreach(GameObject go in activitySelectionObjects) go.SetActive(true);
	}
	
	protected virtual void OnDisable()
	{
		// The events are static, so unsubscribing here stops a disabled hub from still reacting to
		// touches.
		Lean.LeanTouch.OnFingerDown -= OnFingerDown;
		Lean.LeanTouch.OnFingerHeldSet -= this.OnFingerHeld;
		Lean.LeanTouch.OnFingerUp -= OnFingerUp;
		Lean.LeanTouch.OnDrag -= OnDrag;
	}

	public GameObject DressupCharacterGameObject;
	public void OnFingerDown(Lean.LeanFinger finger)
	{
		ray = finger.GetRay();

		// `Physics.Raycast` is 3D, so activity and character objects need 3D colliders.
		if(Physics.Raycast(ray, out hit, Mathf.Infinity) && !aNewActivitySelected)
		{
			for(int i = 0; i < activityHighlightSpriteObjects.Length; i++)
			{
				// The collider's GameObject name must equal `activityName[i]`, which is also the
				// scene name loaded, and index i must line up with the highlight array.
				if(hit.collider.gameObject.name == activityName[i])
				{
					activityHighlightSpriteObjects[i].SetActive(true);
				}
			}

			for(int i = 0; i < characterObjects.Length;i++)
			{
				if(hit.collider.gameObject == characterObjects[i])
				{
					characterObjects[i].SetActive(false);
					
					// The effect is placed at the finger's world position at distance 8 and
					// removed after 3 seconds.
					GameObject instantiatedCharEffect = (GameObject)Instantiate(characterSelectionEffect, finger.GetWorldPosition(8), Quaternion.identity);
					
					Destroy(instantiatedCharEffect, 3);
					
					DisableActivitySelectionObjects();

					if(aClipCharacterSelection != null)
					{
						audioSource.Stop();
						audioSource.clip = aClipCharacterSelection;
						audioSource.Play();
					}

					fadeOutHomeScreen = true;
				}
			}
		}
	}

	public void OnFingerHeld(Lean.LeanFinger finger)
	{
		ray = finger.GetRay();
		
		if(Physics.Raycast(ray, out hit, Mathf.Infinity) && !aNewActivitySelected)
		{
			for(int i = 0; i < activityHighlightSpriteObjects.Length; i++)
			{
				if(hit.collider.gameObject.name == activityName[i])
				{
					// While dragging, a hold only lights the highlight and the Update timer
					// decides. Without a drag, the hold loads the scene at once.
					if(dragingFinger)
					{
						activityHighlightSpriteObjects[i].SetActive(true);
					}else{
						aNewActivitySelected = true;
						DisableActivitySelectionObjects();
						Application.LoadLevel(activityName[i]);
					}
				}
			}
		}
	}
	public void OnFingerUp(Lean.LeanFinger finger)
	{
		ray = finger.GetRay();
		
		// The drag state and timer are reset on release, so the next touch starts fresh.
		dragingFinger = false;

		activityHighlightedSince = 0;

		if(Physics.Raycast(ray, out hit, Mathf.Infinity) && !aNewActivitySelected)
		{
			for(int i = 0; i < activityHighlightSpriteObjects.Length; i++)
			{
				if(hit.collider.gameObject.name == activityName[i])
				{
					activityHighlightSpriteObjects[i].SetActive(false);
				}
			}
		}
	}

	public void OnDrag(Vector2 pixels)
	{
		for(int i = 0; i < activityHighlightSpriteObjects.Length; i++)
		{
			activityHighlightSpriteObjects[i].SetActive(false);
		}
		
		ray = new Ray();
		
		dragingFinger = true;
	}

	void DisableActivitySelectionObjects()
	{
		// This loops over the highlight array's length but indexes `activitySelectionObjects`, so
		// both arrays must be the same length.
		for(int i = 0; i < activityHighlightSpriteObjects.Length; i++)
		{
		activitySelectionObjects[i].SetActive(false);
		}

		for(int i = 0; i < characterObjects.Length;i++)
		{
			characterObjects[i].SetActive(false);
		}
	}

	void Update()
	{
		if(fadeOutHomeScreen)
		{
			// With `fadeOutSpeed` at 0.3, alpha falls from 1 to below 0.5 after about 1.7 seconds
			// and below 0 after about 3.3 seconds.
			alphaOfHomeBGSprite -= fadeOutSpeed * Time.deltaTime;
			homeBGSpriteRenderer.color = new Color(homeBGSpriteRenderer.color.r, homeBGSpriteRenderer.color.g, homeBGSpriteRenderer.color.b, alphaOfHomeBGSprite);
			
			if(alphaOfHomeBGSprite < (0.5f))
			{
				// This runs every frame once alpha is under 0.5, until the fade ends.
				DressupCharacterGameObject.SetActive(true);
			}
			
			
			if(alphaOfHomeBGSprite < (0))
			{
				fadeOutHomeScreen = false;
				
				homeBGgameObject.SetActive(false);
				
				thisGameObject.SetActive(false);

                // Start does not run again on re-enable, so the opaque alpha is restored here for
                // the next fade.
                homeBGSpriteRenderer.color = new Color(1,1,1,1);
                alphaOfHomeBGSprite = 1;
			}
		}

		if(dragingFinger)
		{
			for(int i = 0; i < activityHighlightSpriteObjects.Length; i++)
			{
				if(activityHighlightSpriteObjects[i].activeSelf)
				{
					// The timer grows by 3 per second for each lit highlight, so with one
					// highlight lit it reaches 2 after about 0.67 seconds.
					activityHighlightedSince += 3 * Time.deltaTime;

					if(activityHighlightedSince >= 2)
					{
						aNewActivitySelected = true;
						DisableActivitySelectionObjects();
						Application.LoadLevel(activityName[i]);
					}
				}
			}
		}
	}
}

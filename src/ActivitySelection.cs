/*
 * Mostly holds inspector references and state for the activity-selection screen: transforms,
 * icons, fade and shrink values, and selection flags. Other scripts read these; for example,
 * AccessAllGames turns on `gameSelectionEffects[0]`. Its own methods only play a clip on the
 * shared source and load a scene by name.
 */
using UnityEngine;

public class ActivitySelection : MonoBehaviour {

	public Transform currentActivityPosition;
	public Transform selectedActivityPosition;
	public Transform activityIndicator;
	public Transform selectedActivityIndicatorPosition;
	public Transform[] activitiesIndicatorUpDownPosition;
	public Transform[] activitiesUpDownPosition;
	public Transform[] activities;
	public Transform activitiesCombinedObjectPosition;

	public GameObject[] currentActivityIndicatorIcon;

	public GameObject[] closeIconInActivity;
	public SpriteRenderer[] closeIconInActivitySpriteR;

	public GameObject[] homeIconInActivity;
	public SpriteRenderer[] homeIconInActivitySpriteR;

	public bool activityHomeIconsActivated = true;

	public float scrollSpeedBwActivities = 35f;
	public float scrollSpeedBwActivityIndicators = 3f;

	public bool[] selectedActivity;

	public bool scrollUpDownActivities;
	public bool scrollUpDownActivityIndicator;
	public int i;
	public int temp;
	public int a;

	private RaycastHit hit;
	private Ray ray;

	public bool fadeInOutHomeAndCloseIcon;
	private float alpha0ValueOfIconSprites;
	private float alpha1ValueOfIconSprites = 1;
	public float fadeInOutSpeed = 0.5f;

	public Transform iconOriginalSize;
	public Transform iconShrinkSize;
	public float iconShrinkRescaleSpeed = 0.8f;

	public GameObject selectedIcon;

	public bool fingerOverIcon;
	public float timeSinceFingerDownOnAIcon;

	/// <summary>
	/// AccessAllGames.Start enables entry 0, so this array needs at least one element.
	/// </summary>
	public GameObject[] gameSelectionEffects;

	public AudioClip clipGameSelection;
	public AudioSource aSourceGameSelection;
	public void playAudio(AudioClip _clip)
    {
		// Stopping first means a new clip cuts off whatever was playing instead of waiting for it.
		aSourceGameSelection.Stop();
		aSourceGameSelection.clip = _clip;
		aSourceGameSelection.Play();
    }

	public void openScene(string scene)
	{
		// Loads by name, so the scene must be included in the build settings.
		Application.LoadLevel(scene);
	}
}

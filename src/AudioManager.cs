using UnityEngine;

// Plays the story's sounds on the AudioSource of the scene's AudioManager object.
public class AudioManager : MonoBehaviour
{
	static AudioSource source;

	void Awake()
	{
		source = GetComponent<AudioSource>();
	}

	public static void PlaySound(AudioClip clip)
	{
		source.clip = clip;
		source.Play();
	}
}

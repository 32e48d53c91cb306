/*
 * Moves one shared bird particle system to a point and emits a burst there; callers go through the
 * static instance set in Start.
 */
using UnityEngine;

public class SingSongParticleManager : MonoBehaviour {

	public static SingSongParticleManager _main;

    public ParticleSystem partBird;

	public static void EmitBirdParticles(Vector3 where, int ammount)
	{
		_main.partBird.gameObject.transform.position = where;
		_main.partBird.Emit(ammount);
	}
	
	// Use this for initialization
	void Start () {
	
		_main=this;
	}
}

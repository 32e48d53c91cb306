using UnityEngine;

// The puzzle's shared state.
public class Common : MonoBehaviour
{
	public bool startTimer;
	public bool resumeExitScreen;
	public int p_int_piece_joined;
}

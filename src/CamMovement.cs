using UnityEngine;

// The dress-up camera's state that the dress-up scripts read: whether the resume/exit prompt or
// the help is showing.
public class CamMovement : MonoBehaviour
{
	public static CamMovement _scriptAccess;
	public bool resumeOrExitGame;
	public bool showHelp;

	void Awake()
	{
		_scriptAccess = this;
	}
}

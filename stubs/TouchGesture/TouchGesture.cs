// Stand-in for the TouchGesture plug-in: the type and its settings type, which the game only declares.
public class TouchGesture
{
	[System.Serializable]
	public class GestureSettings { }
}

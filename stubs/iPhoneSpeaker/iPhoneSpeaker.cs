// Stand-in for the iOS speaker plug-in (a device plug-in): routing sound to the speaker does nothing here.
public static class iPhoneSpeaker
{
	public static void ForceToSpeaker() { }
}

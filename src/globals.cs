// The game's shared flags.
public class globals
{
	public static bool FULL_VERSION_PACK_ENABLED = false;
	public static bool soomlaInitialised = false;
	public static int clickChecker = 1;
}

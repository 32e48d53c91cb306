/*
 * Selects how sharing is shown; mobile code exposes it as a settable property.
 */
namespace Facebook.Unity
{
    public enum ShareDialogMode
    {
      AUTOMATIC,
      NATIVE,
      WEB,
      FEED,
    }
}

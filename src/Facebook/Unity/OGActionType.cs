/*
 * Defines three action type values as named constants for callers.
 */
namespace Facebook.Unity {
    public enum OGActionType {
        SEND,
        ASKFOR,
        TURN,
    }
}

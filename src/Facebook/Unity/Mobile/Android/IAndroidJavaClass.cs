/*
 * Wraps static Java calls, either returning a T or passing args.
 */
namespace Facebook.Unity.Mobile.Android {
internal interface IAndroidJavaClass {
    T CallStatic<T>(string methodName);

    void CallStatic(string methodName, params object[] args);
}
}

/*
 * Adds handlers that receive string messages for invite and deferred-link completion.
 */
namespace Facebook.Unity.Mobile {
  internal interface IMobileFacebookCallbackHandler : IFacebookCallbackHandler
  {
  void OnAppInviteComplete(string message);
  void OnFetchDeferredAppLinkComplete(string message);
  }
}

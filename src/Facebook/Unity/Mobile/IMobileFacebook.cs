/*
 * Adds mobile-only members to IFacebook: a settable share dialog mode, app invites and deferred
 * app link fetching through typed callbacks.
 */
using System;
using Facebook.Unity;

namespace Facebook.Unity.Mobile {
using Facebook.Unity;

internal interface IMobileFacebook : IFacebook
{
    ShareDialogMode ShareDialogMode { get; set; }

    void AppInvite(
        Uri appLinkUrl,
        Uri previewImageUrl,
        FacebookDelegate<IAppInviteResult> callback);

    void FetchDeferredAppLink(FacebookDelegate<IAppLinkResult> callback);
}
}

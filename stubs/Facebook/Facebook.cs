// Stand-in for the Facebook SDK (a sign-in service): only the types the game's Facebook files name.
// IAppInviteResult extends the game's own IResult, so this file is compiled with the game
// (src/Game.csproj), not with Stubs.csproj.
namespace Facebook.Unity
{
	public interface IFacebook { }
	public interface IFacebookCallbackHandler { }
	public interface IAppInviteResult : IResult { }
	public class AccessToken { }
}

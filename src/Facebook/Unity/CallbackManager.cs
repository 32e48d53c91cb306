/*
 * Result contracts for platform operations: IResult carries the shared error text, cancellation
 * flag, raw response and parsed dictionary, and each derived interface adds the fields one kind of
 * operation returns, such as a login token or post id.
 */
using System.Collections;
using System.Collections.Generic;

namespace Facebook.Unity {
    /// <summary>
    /// Internal-only extension, so CallbackId stays hidden from the public IResult surface.
    /// </summary>
    internal interface IInternalResult: IResult {

        string CallbackId { get; }

    }
    public interface IResult {

        string Error { get; }


        IDictionary<string, object> ResultDictionary { get; }


        string RawResult { get; }


        bool Cancelled { get; }
    }

    public interface IGraphResult: IResult {

        IList<object> ResultList { get; }


        UnityEngine.Texture2D Texture { get; }
    }

    public interface IAppLinkResult : IResult
  {
    string Url { get; }

    string TargetUrl { get; }
    
    string Ref { get; }
    
    IDictionary<string, object> Extras { get; }
  }

    public interface IGroupCreateResult: IResult {

        string GroupId { get; }
    }

    public interface ILoginResult : IResult {

        AccessToken AccessToken { get; }
    }

    public interface IShareResult: IResult {

        string PostId { get; }
    }

    public interface IAppRequestResult : IResult
    {
        string RequestID { get; }

        IEnumerable<string> To { get; }
    }
}

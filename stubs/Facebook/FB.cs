// Stand-in for the Facebook SDK for Unity (Facebook.Unity): FB, AccessToken, ILoginResult. The SDK starts up, but no
// Facebook account can sign in on this device: every login is refused with an error, on a later frame.
using System.Collections.Generic;
using GooglePlayGames.OurUtils;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }

        bool Cancelled { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; private set; }

        public string UserId { get; private set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(InitDelegate onInitComplete)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                IsInitialized = true;
                if (onInitComplete != null)
                {
                    onInitComplete();
                }
            });
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (callback != null)
                {
                    callback(new LoginResult());
                }
            });
        }

        private class LoginResult : ILoginResult
        {
            public string Error
            {
                get { return "No Facebook account can sign in on this device"; }
            }

            public bool Cancelled
            {
                get { return false; }
            }

            public AccessToken AccessToken
            {
                get { return null; }
            }
        }
    }
}

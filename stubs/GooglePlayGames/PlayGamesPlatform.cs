// Stand-in for Google Play Games: PlayGamesPlatform sign-in and server-side access. No Play Games player is signed in on
// this device: sign-in ends Canceled and no auth code is given, on a later frame.
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi
{
    public enum SignInStatus
    {
        Success,
        InternalError,
        Canceled
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public void Authenticate(Action<SignInStatus> callback)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (callback != null)
                {
                    callback(SignInStatus.Canceled);
                }
            });
        }

        public void RequestServerSideAccess(bool forceRefreshToken, Action<string> callback)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                if (callback != null)
                {
                    callback(null);
                }
            });
        }
    }
}

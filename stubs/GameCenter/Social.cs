// Stand-in for the Unity engine's Social API on its Game Center platform (UnityEngine.Social, UnityEngine.SocialPlatforms).
// No Game Center player is signed in on this device: authentication is refused, on a later frame.
using System;
using GooglePlayGames.OurUtils;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }

        void Authenticate(Action<bool, string> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private static readonly ILocalUser s_LocalUser = new GameCenterLocalUser();

        public static ILocalUser localUser
        {
            get { return s_LocalUser; }
        }

        private class GameCenterLocalUser : ILocalUser
        {
            public string id
            {
                get { return string.Empty; }
            }

            public bool authenticated
            {
                get { return false; }
            }

            public void Authenticate(Action<bool, string> callback)
            {
                PlayGamesHelperObject.RunOnGameThread(() =>
                {
                    if (callback != null)
                    {
                        callback(false, "No Game Center player is signed in on this device");
                    }
                });
            }
        }
    }
}

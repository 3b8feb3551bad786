// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the social platform the player signs in to (Google's on Android). There is none here, so
// signing in always fails.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    /// <summary>The player of this device on the social platform.</summary>
    public interface ILocalUser
    {
        /// <summary>Signs the player in; <paramref name="callback"/> gets whether it worked.</summary>
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    /// <summary>The social platform.</summary>
    public static class Social
    {
        private static readonly ILocalUser s_LocalUser = new NoLocalUser();

        public static ILocalUser localUser
        {
            get { return s_LocalUser; }
        }

        /// <summary>A player that never gets signed in.</summary>
        private sealed class NoLocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                Debug.Log("Social: no platform to sign in to; sign-in failed");
                if (callback != null)
                {
                    callback(false);
                }
            }
        }
    }
}

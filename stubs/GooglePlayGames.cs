// Stand-in for the games-service sign-in package (GooglePlayGames) and the service's Android types that
// src's declarations name. Activate makes it the social platform; the local user's Authenticate answers
// that sign-in failed, as there is no account here. The other types are empty: no job calls the
// declarations that name them.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            Console.WriteLine("Games service: platform activated");
            return Instance;
        }

        public ILocalUser localUser { get; } = new LocalUser();

        class LocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                Console.WriteLine("Games service: not signed in (no account here)");
                callback(false);
            }
        }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
    public class ResponseStatus { }
    public class CommonStatusCodes { }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch { }
    public class Invitation { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
    public class PlayerStats { }
}

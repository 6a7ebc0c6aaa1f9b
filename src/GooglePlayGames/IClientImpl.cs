/*
 * Internal platform hooks: an implementation builds the native platform configuration, creates
 * token clients for a player, and fetches player stats through a native API client pointer with a
 * status callback. TokenClient returns email directly or by callback, plus access and ID tokens.
 */
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient(string playerId, bool reset);

        void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);
    }

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

    internal interface TokenClient
    {
        string GetEmail();

        void GetEmail(Action<CommonStatusCodes, string> callback);

        string GetAccessToken();

        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        void SetRationale(string rationale);
    }
}

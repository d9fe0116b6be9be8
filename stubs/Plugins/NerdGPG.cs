// Stand-in for NerdGPG (Google Play Games): services are available; GPGSocial signs in a local player and keeps a local leaderboard.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class NerdGPG
{
    static NerdGPG instance;

    public static NerdGPG Instance() { return instance ?? (instance = new NerdGPG()); }

    /// <summary>
    /// Calls back at once with SUCCESS, while the real plugin reports the device's Google Play
    /// services status.
    /// </summary>
    public void CheckStatus(Action<string> callback) { callback("SUCCESS"); }
}

public class GPGSocial : ISocialPlatform
{
    readonly LocalUser user = new LocalUser();
    readonly Dictionary<string, long> best = new Dictionary<string, long>();

    public ILocalUser localUser { get { return user; } }

    public void ReportScore(long score, string board, Action<bool> callback)
    {
        long old;
        if (user.authenticated && (!best.TryGetValue(board, out old) || score > old))
            best[board] = score;
        callback(user.authenticated);
    }

    public void ShowLeaderboardUI()
    {
        Engine.Write("Google Play Games: leaderboards");
        foreach (var board in best)
            Engine.Write("Leaderboard " + board.Key + ": " + board.Value);
    }

    class LocalUser : ILocalUser
    {
        public bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }
}

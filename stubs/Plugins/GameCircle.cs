// Stand-in for Amazon GameCircle: the local player is signed in by Init; scores go to a local in-memory leaderboard.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GameCirclePopupLocation { BOTTOM_CENTER }

public class GameCircleManager : MonoBehaviour
{
}

public static class AGSClient
{
    internal static bool IsReady;

    public static event Action ServiceReadyEvent;
    /// <summary>
    /// The not-ready event discards its handlers, and Init below raises ServiceReadyEvent at once
    /// inside the call, so the not-ready path never fires in this stub.
    /// </summary>
    public static event Action<string> ServiceNotReadyEvent { add { } remove { } }

    public static void SetPopUpLocation(GameCirclePopupLocation location) { }

    public static void Init(bool supportsLeaderboards, bool supportsAchievements, bool supportsWhispersync)
    {
        IsReady = true;
        ServiceReadyEvent?.Invoke();
    }

    public static void ShowGameCircleOverlay() { Engine.Write("GameCircle: overlay"); }
}

public static class AGSLeaderboardsClient
{
    static readonly Dictionary<string, long> best = new Dictionary<string, long>();

    public static event Action<string> SubmitScoreSucceededEvent;
    public static event Action<string, string> SubmitScoreFailedEvent;

    public static void SubmitScore(string leaderboardId, long score)
    {
        if (!AGSClient.IsReady)
        {
            SubmitScoreFailedEvent?.Invoke(leaderboardId, "UNRECOVERABLE");
            return;
        }
        long old;
        // Unlike GameCircle, which sends scores to Amazon's service, this stub keeps only the
        // highest score per board in memory and reports success at once.
        if (!best.TryGetValue(leaderboardId, out old) || score > old)
            best[leaderboardId] = score;
        SubmitScoreSucceededEvent?.Invoke(leaderboardId);
    }

    public static void ShowLeaderboardsOverlay()
    {
        Engine.Write("GameCircle: leaderboards");
        foreach (var board in best)
            Engine.Write("Leaderboard " + board.Key + ": " + board.Value);
    }
}

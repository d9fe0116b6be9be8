/*
 * Implements the shared game-service base on the Amazon GameCircle plugin as a lazily made
 * singleton. The constructor creates a hidden GameObject holding a GameCircleManager that survives
 * scene loads. Authenticate hooks the ready and not-ready events before starting the client, and
 * PostScore submits scores and routes each result to the base handlers.
 */
using System;
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class OMGameCircles : OMGameServiceBase {

    static OMGameCircles _GameCircles;
    static GameObject _GameObject;
    // Scores posted whose result has not come yet: the result handlers are hooked once for all of them.
    int _PendingScores;
    /// <summary>
    /// The constructor is private, so Instance is the only way in. HideAndDontSave keeps the object
    /// out of the hierarchy and out of saved scenes.
    /// </summary>
    OMGameCircles()
    {
        _GameObject = new GameObject("AmazonGameCircles");
        _GameObject.hideFlags = HideFlags.HideAndDontSave;
        _GameObject.AddComponent<GameCircleManager>();
        GameObject.DontDestroyOnLoad(_GameObject);
    }

    public static IOMGameService Instance () 
    {
        // Made with new, it has no engine object, so Unity's == null is always true for it.
        if(ReferenceEquals(_GameCircles, null))
        {
            _GameCircles = new OMGameCircles();
        }
        return _GameCircles;
    }

    public override string Name {
        get {
            return "Amazon Game Circles";
        }
    }

    public override void Authenticate()
    {
        if(!IsAuthenticated) 
        {
            // Removing before adding means repeated calls before sign-in leave a single
            // subscription for each event; removing a handler not yet added does nothing.
            AGSClient.ServiceReadyEvent -= OnServiceReady;
            AGSClient.ServiceNotReadyEvent -= OnServiceNotReady;
            AGSClient.ServiceReadyEvent += OnServiceReady;
            AGSClient.ServiceNotReadyEvent += OnServiceNotReady;
            AGSClient.SetPopUpLocation(GameCirclePopupLocation.BOTTOM_CENTER);
            AGSClient.Init(true, false, false);

        }
    }

    protected override void OnServiceReady()
    {
        base.OnServiceReady();
    }

    public override void ShowProfileUI()
    {
        base.ShowProfileUI();
        AGSClient.ShowGameCircleOverlay();
    }

    public override void ShowLeaderboardUI()
    {
        base.ShowLeaderboardUI();
        AGSLeaderboardsClient.ShowLeaderboardsOverlay();
    }

    public override void PostScore(string leaderboardId, long score)
    {
        base.PostScore(leaderboardId, score);
        // For two posts in a row, the first takes the count from 0 to 1 and subscribes, and the
        // second only raises it to 2. Each result lowers the count, and the last one, reaching 0,
        // unsubscribes.
        if (_PendingScores++ == 0)
        {
            AGSLeaderboardsClient.SubmitScoreSucceededEvent += OnScorePosted;
            AGSLeaderboardsClient.SubmitScoreFailedEvent += OnScoreNotPosted;
        }
        AGSLeaderboardsClient.SubmitScore(leaderboardId, score);
    }

    protected override void OnScorePosted(string leaderboardId)
    {
        base.OnScorePosted(leaderboardId);
        if (--_PendingScores == 0)
        {
            AGSLeaderboardsClient.SubmitScoreSucceededEvent -= OnScorePosted;
            AGSLeaderboardsClient.SubmitScoreFailedEvent -= OnScoreNotPosted;
        }
    }

    protected override void OnScoreNotPosted(string leaderboardId, string error)
    {
        // The plugin's "unrecoverable" error, in any letter case, is reported as the shared
        // not-signed-in message.
        if(error.ToLower() == "unrecoverable")
        {
            error = OMGameServiceMessage.MSG_NOT_SIGNED_IN;
        }
        base.OnScoreNotPosted(leaderboardId, error);
        if (--_PendingScores == 0)
        {
            AGSLeaderboardsClient.SubmitScoreSucceededEvent -= OnScorePosted;
            AGSLeaderboardsClient.SubmitScoreFailedEvent -= OnScoreNotPosted;
        }
    }

}

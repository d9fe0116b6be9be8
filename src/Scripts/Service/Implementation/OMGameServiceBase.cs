/*
 * Defines shared status strings and an abstract MonoBehaviour base for game-service backends.
 * Subclasses implement Authenticate and report outcomes through the protected On methods, which
 * update the authenticated flag and raise the matching public events; the leaderboard, score and
 * profile calls do nothing unless overridden.
 */
using UnityEngine;

public static class OMGameServiceMessage {
    public static readonly string MSG_NOT_SIGNED_IN = "Game Service Not Signed In";
    public static readonly string SUCCESS = "SUCCESS";
    public static readonly string SERVICE_MISSING =  "SERVICE_MISSING";
    public static readonly string SERVICE_VERSION_UPDATE_REQUIRED = "SERVICE_VERSION_UPDATE_REQUIRED";
    public static readonly string SERVICE_DISABLED = "SERVICE_DISABLED";
    public static readonly string SERVICE_INVALID = "SERVICE_INVALID";
}

public abstract class OMGameServiceBase : MonoBehaviour, IOMGameService {
	
    public event System.Action ServiceReady;
    public event System.Action<string> ServiceNotReady;
    public event System.Action<string> ScorePosted;
    public event System.Action<string, string> ScoreNotPosted;
    public abstract string Name { get; }
    private bool _IsAuthenticated = false;
    public bool IsAuthenticated { get { return _IsAuthenticated; } }

    public abstract void Authenticate();

    public virtual void ShowLeaderboardUI()
    {
    }

    public virtual void PostScore(string leaderboardId, long score)
    {
    }

    public virtual void ShowProfileUI()
    {
    }

    /// <summary>
    /// The flag is set before ServiceReady fires, so handlers already see IsAuthenticated as true.
    /// </summary>
    protected virtual void OnServiceReady()
    {
        _IsAuthenticated = true;
        if(ServiceReady != null)
        {
            ServiceReady();
        }
    }

    /// <summary>
    /// Clearing the flag here means a service that was signed in earlier reads as not authenticated
    /// after a failure report.
    /// </summary>
    protected virtual void OnServiceNotReady(string error)
    {
        _IsAuthenticated = false;
        if(ServiceNotReady != null)
        {
            ServiceNotReady(error);
        }
    }

    /// <summary>
    /// Score reports leave IsAuthenticated unchanged; the null check skips raising when no handler
    /// is attached.
    /// </summary>
    protected virtual void OnScorePosted(string leaderboardId)
    {
        if(ScorePosted != null)
        {
            ScorePosted(leaderboardId);
        }
    }

    protected virtual void OnScoreNotPosted(string leaderboardId, string error)
    {
        if(ScoreNotPosted != null)
        {
            ScoreNotPosted(leaderboardId, error);
        }
    }

}

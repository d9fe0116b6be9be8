/*
 * Implements the shared game-service base on Unity's Social API, with GPGSocial as its active
 * platform, as a lazily made singleton. Authenticate first asks NerdGPG for the service status and
 * signs in the local user only on SUCCESS. Both outcomes end in OnAuthenticate, which reports the
 * service as ready or not ready.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;
using UnityEngine.SocialPlatforms;

public class OMGoogleGameServices : OMGameServiceBase
{
    static GameObject _GameObject;
    static OMGoogleGameServices _GameService;
    static string _ServiceStatus;

    /// <summary>
    /// Social.Active is global, so once Instance is first called, every Social call goes through
    /// GPGSocial.
    /// </summary>
    OMGoogleGameServices()
    {
        Social.Active = new GPGSocial();
    }

    public override void Authenticate()
    {
        if (!IsAuthenticated)
        {
            NerdGPG.Instance().CheckStatus(OnCheckStatus);
        }
    }

    public void OnCheckStatus(string msg)
    {
        OTDebug.Message(msg);
        _ServiceStatus = msg;
        if (_ServiceStatus != OMGameServiceMessage.SUCCESS)
            OnAuthenticate(false);
        else
            Social.localUser.Authenticate(OnAuthenticate);
    }

    public override void ShowProfileUI()
    {
        base.ShowProfileUI();
        Social.ShowLeaderboardUI();
    }

    public override void ShowLeaderboardUI()
    {
        base.ShowLeaderboardUI();
        Social.ShowLeaderboardUI();
    }

    public override void PostScore(string leaderboardId, long score)
    {
        Social.ReportScore(score, leaderboardId, state => OnPostScore(leaderboardId, state));  
    }

    public static OMGoogleGameServices Instance()
    {
        // Made with new, it has no engine object, so Unity's == null is always true for it.
        if (ReferenceEquals(_GameService, null))
        {
            _GameService = new OMGoogleGameServices();
        }
        return _GameService;
    }

    public override string Name
    {
        get
        {
            return "Google Game Services";
        }
    }

    void OnAuthenticate(bool state)
    {
        if (state)
        {
            OnServiceReady();
        }
        else
        {
            // A good status check followed by a failed sign-in is reported as not signed in;
            // otherwise the stored status message itself is passed on.
            OnServiceNotReady(_ServiceStatus == OMGameServiceMessage.SUCCESS ? OMGameServiceMessage.MSG_NOT_SIGNED_IN : _ServiceStatus);
        }
    }

    void OnPostScore(string leaderboardId, bool state)
    {
        if (state)
            OnScorePosted(leaderboardId);
        else
            OnScoreNotPosted(leaderboardId, string.Empty);
    }
}

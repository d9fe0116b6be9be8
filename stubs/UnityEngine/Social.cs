// Stand-in for Unity's Social API (UnityEngine, UnityEngine.SocialPlatforms): calls go to the platform set in Social.Active.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ShowLeaderboardUI();
        void ReportScore(long score, string board, Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>
        /// Active starts null here, so calls throw until it is set; Unity supplies a default
        /// platform.
        /// </summary>
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }
}

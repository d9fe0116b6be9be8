/// <summary>
/// Scores are kept in SecurePlayerPref under "PlayMode_" plus the given name.
/// </summary>
public static class Score
{
    /// <summary>
    /// Playmode Score Key Prefix
    /// </summary>
    private static string PlayModeScoreKeyPrefix = "PlayMode_";

    /// <summary>
    /// Gets or sets the high score.
    /// </summary>
    /// <value>The high score.</value>
    public static int HighScore
    {
        // Stored under the key "PlayMode_HighScore".
        get { return GetScore ("HighScore"); }
        set { SetScore ("HighScore", value); }
    }

    /// <summary>
    /// Total Score Key
    /// </summary>
    public static string TotalScore = "TotalScore";

    /// <summary>
    /// Sets the score.
    /// </summary>
    /// <param name="playMode">Play mode.</param>
    /// <param name="score">Score.</param>
    public static void SetScore (string playMode, int score)
    {
        // Defaults to keeping only a higher value.
        SetScore (playMode, score, false, ScoreType.Ascending);
    }

    /// <summary>
    /// Sets the score.
    /// </summary>
    /// <param name="playMode">Play mode.</param>
    /// <param name="score">Score.</param>
    /// <param name="IsCumulative">If set to <c>true</c> is cumulative.</param>
    public static void SetScore (string playMode, int score, bool IsCumulative, ScoreType scoreType)
    {
        // Check for negative score.
        if (score < 0)
            return;

        string scoreKey = PlayModeScoreKeyPrefix + playMode;

        if (IsCumulative)
        {
            // Cumulative adds to the stored value and ignores scoreType.
            SecurePlayerPref.SetInt (scoreKey, SecurePlayerPref.GetInt (scoreKey) + score);
        }
        else
        {
            switch (scoreType)
            {
                case ScoreType.Ascending:
                    // Only a strictly greater score is stored.
                    if (score > SecurePlayerPref.GetInt (scoreKey))
                    {
                        SecurePlayerPref.SetInt (scoreKey, score);
                    }
                    break;
                case ScoreType.Descending:
                    // For descending scores a lower value wins, so an absent key must be detected
                    // first. The check uses the raw PlayerPrefs key.
                    if (!UnityEngine.PlayerPrefs.HasKey (scoreKey) || score < SecurePlayerPref.GetInt (scoreKey))
                    {
                        SecurePlayerPref.SetInt (scoreKey, score);
                    }
                    break;
                case ScoreType.None:
                    // Overwrites unconditionally; the scoreboard saves the resumable total this
                    // way.
                    SecurePlayerPref.SetInt (scoreKey, score);
                    break;
            }
        }
    }

    /// <summary>
    /// Gets the score.
    /// </summary>
    /// <returns>The score.</returns>
    /// <param name="playMode">Play mode.</param>
    public static int GetScore (string playMode)
    {
        string scoreKey = PlayModeScoreKeyPrefix + playMode;
        return SecurePlayerPref.GetInt (scoreKey);
    }
}

/*
 * Keeps the running score for a session, shows it on a text sprite and writes it after each
 * scoring call into a persisted "Premature" slot so an interrupted game can resume. WaveStarted
 * resets the per-wave state, then each death arrives through AddScore and each smash through
 * AddSmashScore. Kill points go into both TotalScore and WaveScore, and the attacker counter
 * counts down. When it reaches zero, the wave bonus is chosen from the wave size and from whether
 * every kill happened in attack or in escape. Crossing each life threshold grants a life, or a
 * perfect-score bonus when lives are full, and GameOver records the high score.
 */
using System;
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;
using AlveTo.Game.MyLovelyCheese.Pattern;
using UnityEngine;

public class ScoreBoard : MonoBehaviour
{
    const string FAST_KILL_TITLE = "Fast Kill";
    const string RISKY_KILL_TITLE = "Risky Kill";
    const string FAST_PLATOON_KILL_TITLE = "Fast Platoon Kill";
    const string RISKY_PLATOON_KILL_TITLE = "Risky Platoon Kill";
    const string SMASH_KILL_TITLE = "Smash Kill";
    const string PLATOON_KILL = "Platoon Kill";
    const string LUCKY_KILL_TITLE = "Lucky Kill";
    const string PREMATURE_SCORE_KEY = "Premature";

    OTTextSprite ScoreBoardSprite;
    LifeManager _LifeManager;

    public IScene Scene;

    public bool isGameOver;

    public int LifeAwardScore = 250000;

    public PlayModeManager PlayModeMan;

    public AudioSourceContainer GameOverFX;

    public AudioSourceContainer LuckyKillFX;

    public AudioSourceContainer FastKillFX;

    public AudioSourceContainer RiskyKillFX;

    public AudioSourceContainer AddLifeFX;

    public AudioSourceContainer PerfectScoreFX;

    public int SmashKillScore = 100;
    public int SmashHitScore = 50;
    public int LuckyKillScore = 500;
    public int YellowMouseScore = 100;
    public int GreenMouseScore = 100;
    public int RatScore = 200;
    public int YellowCupScore = 100;
    public int GreenCupScore = 100;

    public int PlatoonSize = 12;

    public int PerfectScore = 100000;

    public int FastKillMultiplier = 1;

    public int RiskyKillMultiplier = 2;

    public int PlatoonKillMultiplier = 2;

    public int FastPlatoonKillMultiplier = 3;

    public int RiskyPlattonKillMultiplier = 4;

    /// <summary>
    /// Copied from the play mode in Start; every per-kill value is multiplied by it and then
    /// truncated to int.
    /// </summary>
    float ScoreMultiplier = 1.0f;
    /// <summary>
    /// Index of the next life threshold, which is LifeAwardScore * AddLifeCounter * play-mode
    /// multiplier; with the defaults and a multiplier of 1 these are 250000, 500000 and so on.
    /// </summary>
    int AddLifeCounter = 1;
    public int TotalScore;
    int WaveScore;
    int NumOfKillsInWave;
    /// <summary>
    /// Set by WaveStarted and decremented on each "Attacker" death; zero means the wave is
    /// finished.
    /// </summary>
    int numOfAttackersInWave;
    bool KilledInAttack;
    bool KilledInEscape;
    /// <summary>
    /// Starts at 1 so the bonus WaveScore*(multiplier - 1) is zero when no bonus case applies.
    /// </summary>
    int WaveScoreMultiplier;
    bool isMassWave = false;

    /// <summary>
    /// Position of the latest Attacker death, where wave bonus and life effects are shown.
    /// </summary>
    Vector3 LastPosition;

    OTTween ScoreTween;

    void Start ()
    {
        ScoreMultiplier = PlayModeMan.PlayMode.ScoreMultiplier;
        _LifeManager = GameObject.Find ("LifeManager").GetComponent<LifeManager> ();
        ScoreBoardSprite = GetComponent<OTTextSprite>();

        // Restored from Settings so thresholds already passed before a premature exit are not
        // awarded again after resuming.
        AddLifeCounter = Settings.AddLifeCounter;

        if (Settings.IsResumeFromPrematureExit)
        {
            TotalScore = Score.GetScore (PREMATURE_SCORE_KEY);
            Log ("Resumed from premature exit.");
        }
        else
        {
            TotalScore = 0;
            Log ("New game is started");
        }

        ShowTotalScore (TotalScore);
    }

    public void GameOver ()
    {
        OTSprite GameOverCoverSprite = OT.CreateSpriteAt ("GameOverCover", new Vector2 (0, 0));
        GameOverMenu gameOver = GameOverCoverSprite.GetComponent<GameOverMenu> ();

        if (GameOverFX)
        {
            GameOverFX.Play ();
        }
      
        // A tie does not count as a new high score; the HighScore setter also only stores values
        // larger than the stored one.
        if (TotalScore > Score.HighScore)
        {
            gameOver.SetScore (TotalScore, true);
            Score.HighScore = TotalScore;
        }
        else
        {
            gameOver.SetScore (TotalScore, false);
        }

        isGameOver = true;
        // Clearing the flag makes the next Start begin from zero instead of the saved Premature
        // score.
        Settings.IsResumeFromPrematureExit = false;
    }

    public void WaveStarted (int numOfAttackers)
    {
        KilledInAttack = false;
        KilledInEscape = false;
        WaveScore = 0;
        NumOfKillsInWave = 0;
        WaveScoreMultiplier = 1;
        numOfAttackersInWave = numOfAttackers;

        // With the default PlatoonSize, a wave of 12 or more attackers uses the platoon bonuses.
        if (numOfAttackers >= PlatoonSize)
        {
            isMassWave = true;
        }
        else
        {
            isMassWave = false;
        }
    }

    private void AddTotalScore (int score)
    {
        TotalScore += score;

        // At most one threshold is handled per call; if one large addition crosses two, the
        // counter moves by one and the second award waits for a later call.
        if (TotalScore >= LifeAwardScore * AddLifeCounter * PlayModeMan.PlayMode.ScoreMultiplier)
        {
            if (_LifeManager.AvailableLives == _LifeManager.MaxNumOfLives)
            {
                // The play-mode multiplier is truncated here, so a multiplier of 1.5 gives a
                // 100000 bonus. The bonus is added directly, without another threshold check.
                int perfectScore = PerfectScore * (int) PlayModeMan.PlayMode.ScoreMultiplier;

                TotalScore += perfectScore;
                Effect.PerfectScore (LastPosition, perfectScore);

                if (PerfectScoreFX != null)
                {
                    PerfectScoreFX.Play ();
                }
            }
            else
            {
                _LifeManager.AddLife ();
                Effect.AddedLife (LastPosition);

                if (AddLifeFX != null)
                {
                    AddLifeFX.Play ();
                }
            }

            AddLifeCounter++;
        }

        ShowTotalScore (TotalScore);
    }

    private bool AllKilledInAttack ()
    {
        // Requires the wave to be finished and every kill to have been in attack; a mixed wave
        // fails both this and AllKilledInEscape.
        if (KilledInAttack && !KilledInEscape && numOfAttackersInWave == 0)
        {
            return true;
        }
        return false;
    }

    private bool AllKilledInEscape ()
    {
        if (KilledInEscape && !KilledInAttack && numOfAttackersInWave == 0)
        {
            return true;
        }
        return false;
    }

    private void ShowTotalScore (double totalScore)
    {
        // Persists the life counter with the score so a resumed game continues from the same
        // threshold.
        Settings.AddLifeCounter = AddLifeCounter;

        // ScoreType.None overwrites unconditionally, so the slot always holds the current total,
        // even when it is lower.
        Score.SetScore (PREMATURE_SCORE_KEY, Convert.ToInt32 (totalScore), false, ScoreType.None);
        ScoreBoardSprite.text = ScoreManager.ScoreCommaSeperator (totalScore);
    }

    private void ShowKillSign (Vector3 position, string text, int multiplier, MultiplierType type, float duration)
    {
        KillSign.Show (Scene, position, text, multiplier, type, duration);
    }

    private void Log (string message)
    {

    }

    private void ProcessWaveFinalScore ()
    {
        #region Mass Wave

        // For platoon waves exactly one of the three branches applies; mixed attack and escape
        // kills fall through to the plain platoon multiplier.
        if (isMassWave)
        {
            if (AllKilledInAttack ())
            {
                // For example, 12 kills all in attack give 12*3 = 36, so the bonus added below is
                // WaveScore*35.
                WaveScoreMultiplier = NumOfKillsInWave*FastPlatoonKillMultiplier;
               
                ShowKillSign (LastPosition, FAST_PLATOON_KILL_TITLE,
                    WaveScoreMultiplier, MultiplierType.Multiply, 2);

                if (FastKillFX != null)
                {
                    FastKillFX.Play ();
                }

                Effect.FastKill (LastPosition);

                Log (string.Format ("Fast Platoon Kill X{0}.", WaveScoreMultiplier));
            }

            if (AllKilledInEscape ())
            {
                WaveScoreMultiplier = NumOfKillsInWave*RiskyPlattonKillMultiplier;
               
                ShowKillSign (LastPosition, RISKY_PLATOON_KILL_TITLE,
                    WaveScoreMultiplier, MultiplierType.Multiply, 2);

                if (RiskyKillFX != null)
                {
                    RiskyKillFX.Play ();
                }

                Effect.RiskyKill (LastPosition);

                Log (string.Format ("Risky Platoon Kill X{0}.", WaveScoreMultiplier));
            }

            if (!AllKilledInEscape () && !AllKilledInAttack ())
            {
                WaveScoreMultiplier = NumOfKillsInWave*PlatoonKillMultiplier;

                ShowKillSign (LastPosition, PLATOON_KILL,
                  WaveScoreMultiplier, MultiplierType.Multiply, 2);

                Log (string.Format ("Platoon Kill X{0}.", WaveScoreMultiplier));
            }

        }
        #endregion

        #region Wave

        else if (NumOfKillsInWave > 1)
        {

            // Waves below platoon size with two or more kills get a bonus only if all kills share
            // one death state; otherwise the multiplier stays 1 and nothing is added.
            if (AllKilledInAttack ())
            {
                WaveScoreMultiplier = NumOfKillsInWave*FastKillMultiplier;

                ShowKillSign (LastPosition, FAST_KILL_TITLE,
                    WaveScoreMultiplier, MultiplierType.Multiply, 2);

                if (FastKillFX != null)
                {
                    FastKillFX.Play ();
                }

                Effect.FastKill (LastPosition);

                Log (string.Format ("Fast Kill X{0}.", WaveScoreMultiplier));
            }

            if (AllKilledInEscape ())
            {
                WaveScoreMultiplier = NumOfKillsInWave*RiskyKillMultiplier; 

                ShowKillSign (LastPosition, RISKY_KILL_TITLE,
                    WaveScoreMultiplier, MultiplierType.Multiply, 2);

                if (RiskyKillFX != null)
                {
                    RiskyKillFX.Play ();
                }

                Effect.RiskyKill (LastPosition);

                Log (string.Format ("Risky Kill X{0}.", WaveScoreMultiplier));
            }
        }
        #endregion

        // For example, three yellow mice at 100 each, all killed in attack, give a multiplier of
        // 3*1 = 3 and a bonus of 300*2 = 600. Lucky and smash points are not part of WaveScore.
        AddTotalScore (WaveScore*(WaveScoreMultiplier - 1));
    }

    private bool IsLuckyKill (OTObject owner, DeathState death)
    {
        // A kill counts as lucky only beyond x = ±550 and only when the attacker died while
        // escaping.
        if ((owner.position.x < -550) || (owner.position.x > 550))
        {
            if (death == DeathState.InEscape)
            {
                return true;
            }
        }

        return false;
    }

    void ProcessWaveScore (OTObject owner, AttackerType type, DeathState death)
    {
        // Counted before the type switch, so types without a case still count toward the
        // multiplier but add no points.
        NumOfKillsInWave++;

        switch (type)
        {
            case AttackerType.YellowMouse:
                // TotalScore is raised directly, bypassing AddTotalScore, so a life threshold
                // crossed here is only detected on the next AddTotalScore call.
                TotalScore += (int) (YellowMouseScore*ScoreMultiplier);
                WaveScore += (int) (YellowMouseScore*ScoreMultiplier);
                break;
            case AttackerType.GreenMouse:
                TotalScore += (int) (GreenMouseScore*ScoreMultiplier);
                WaveScore += (int) (GreenMouseScore*ScoreMultiplier);
                break;
            case AttackerType.Rat:
                TotalScore += (int) (RatScore*ScoreMultiplier);
                WaveScore += (int) (RatScore*ScoreMultiplier);
                break;
        }

        // Every death state other than InAttack is treated as an escape.
        if (death == DeathState.InAttack)
        {
            KilledInAttack = true;
        }
        else
        {
            KilledInEscape = true;
        }

        if (IsLuckyKill (owner, death))
        {
            if (LuckyKillFX != null)
            {
                LuckyKillFX.Play ();
            }

            ShowKillSign (owner.gameObject.transform.position, LUCKY_KILL_TITLE,
                (int) (LuckyKillScore*ScoreMultiplier),
                MultiplierType.Sum, 1);

            AddTotalScore ((int) (LuckyKillScore*ScoreMultiplier));
        }

        // Runs on the kill that empties the counter, after its own points and any lucky bonus are
        // already in WaveScore and TotalScore.
        if (numOfAttackersInWave == 0)
        {
            ProcessWaveFinalScore ();
        }

        ShowTotalScore (TotalScore);
    }

    public void AddSmashScore (OTObject owner, SmashType type)
    {
        // SmashType values other than Hit and Smashed add nothing.
        if (type == SmashType.Hit)
        {
            AddTotalScore ((int) (SmashHitScore*ScoreMultiplier));
            ShowTotalScore (TotalScore);
        }
        else if (type == SmashType.Smashed)
        {
            AddTotalScore ((int) (SmashKillScore*ScoreMultiplier));
            ShowTotalScore (TotalScore);

            ShowKillSign (owner.gameObject.transform.position, SMASH_KILL_TITLE,
                (int) (SmashKillScore*ScoreMultiplier),
                MultiplierType.Sum, 0.5f);
        }
    }

    public void AddScore (OTObject owner, DeathState death)
    {
        if (owner.tag == "AttackerCup")
        {
            // Any cup uses YellowCupScore. It adds to WaveScore but changes neither the kill count
            // nor the attacker counter.
            TotalScore += (int) (YellowCupScore*ScoreMultiplier);
            WaveScore += (int) (YellowCupScore*ScoreMultiplier);
            ShowTotalScore (TotalScore);
        }

        if (owner.tag == "Attacker")
        {
            AttackerBehaviour attacker = owner.GetComponent<AttackerBehaviour> ();

            // Z is flattened to 0 for the effects shown at this position.
            LastPosition = new Vector3 (owner.position.x, owner.position.y, 0);

            numOfAttackersInWave--;

            if (attacker != null)
            {
                ProcessWaveScore (owner, attacker.AttackerType, death);
            }
        }
    }
}

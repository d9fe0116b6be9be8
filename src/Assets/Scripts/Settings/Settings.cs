/*
 * Builds save-file paths under the persistent data folder and wraps PlayerPrefs for a resume flag
 * and the saved run state. The wave, lives and life-counter getters read stored values only while
 * the resume flag is on. Otherwise they return fresh-run defaults, so old values left in
 * PlayerPrefs are ignored.
 */
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese
{
    public static class FilePath {
        public static string Settings
        {
            get { return Application.persistentDataPath + "/o.dat"; }
        }

        public static string Scores
        {
            get { return Application.persistentDataPath + "/s.dat"; }
        }

        public static string CurrentPlayMode
        {
            get { return Application.persistentDataPath + "/current.pms"; }
        }
    }

    public class Settings
    {
        private static string PrematureExitKey = "IsPrematureExit";
        private static string WaveNumberKey = "WaveNumber";
        private static string LivesNumberKey = "LivesNumber";
        private static string AddLifeCounterKey = "AddLifeCounter";

        public static bool IsResumeFromPrematureExit
        {
            get
            {
                // True only when the key exists and holds exactly 1; a missing key or any other
                // number gives false.
                bool retValue = false;

                if (PlayerPrefs.HasKey (PrematureExitKey) &&
                    (PlayerPrefs.GetInt (PrematureExitKey) == 1))
                {
                    retValue = true;
                }

                return retValue;
            }
            set
            {
                if (value)
                {
                    PlayerPrefs.SetInt (PrematureExitKey, 1);
                }
                else
                {
                    PlayerPrefs.SetInt (PrematureExitKey, 0);
                }
            }
        }

        public static int AddLifeCounter
        {
            get
            {
                // A fresh run starts the counter at 1.
                int retValue = 1;

                if (IsResumeFromPrematureExit && PlayerPrefs.HasKey (AddLifeCounterKey))
                {
                    retValue = PlayerPrefs.GetInt (AddLifeCounterKey);
                }

                return retValue;
            }
            set
            {
                PlayerPrefs.SetInt (AddLifeCounterKey, value);
            }
        }

        public static int WaveNumber
        {
            get
            {
                int retValue = 0;

                // With the flag off, a stored 7 is ignored and 0 comes back; with the flag on and
                // 7 stored, 7 comes back.
                if (IsResumeFromPrematureExit && PlayerPrefs.HasKey (WaveNumberKey))
                {
                    retValue = PlayerPrefs.GetInt (WaveNumberKey);
                }

                return retValue;
            }
            set
            {
                // Writes whatever the flag is, so a value saved now is read back only while the
                // flag is on.
                PlayerPrefs.SetInt (WaveNumberKey, value);
            }
        }

        public static int NumOfLives
        {
            get
            {
                // A fresh run gets int.MaxValue lives.
                int retValue = int.MaxValue;

                if (IsResumeFromPrematureExit && PlayerPrefs.HasKey (LivesNumberKey))
                {
                    retValue = PlayerPrefs.GetInt (LivesNumberKey);
                }

                return retValue;
            }
            set
            {
                PlayerPrefs.SetInt (LivesNumberKey, value);
            }
        }
    }
}

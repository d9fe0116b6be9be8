/*
 * Spawns effect prototypes by name: weather overlays without a position, and hit, kill and life
 * popups at a given position. Blood appears on a smash only while IsBloodEnabled is set. PlayMode
 * and IsBloodEnabled are static settings shared by every caller.
 */
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese
{
    public static class Effect
    {
        public static PlayMode PlayMode { get; set; }
        public static bool IsBloodEnabled { get; set; }

        public static void RainHeavy () { OT.CreateSprite ("RainHeavy"); }
        public static void FireRain () { OT.CreateSprite ("FireRain"); }
        public static void SkyRays () { OT.CreateSprite ("SkyRays"); }

        public static void GeneralHit (Vector3 pos) { OT.CreateSpriteAt ("GeneralHit", pos); }
        public static void CatSlash (Vector3 pos) { OT.CreateSpriteAt ("CatSlash", pos); }
        public static void AddedLife (Vector3 pos) { OT.CreateSpriteAt ("LifeAdded", pos); }
        public static void FastKill (Vector3 pos) { OT.CreateSpriteAt ("FastKill", pos); }
        public static void RiskyKill (Vector3 pos) { OT.CreateSpriteAt ("RiskyKill", pos); }

        public static void AttackerSmashed (AttackerType type, Vector3 pos)
        {
            if (IsBloodEnabled)
                OT.CreateSpriteAt ("Blood", pos);
        }

        /// <summary>
        /// The cast relies on the PerfectScore prototype being a text sprite; a score of 12345
        /// shows as "+12,345".
        /// </summary>
        public static void PerfectScore (Vector3 pos, int score)
        {
            ((OTTextSprite) OT.CreateSpriteAt ("PerfectScore", pos)).text = "+" + ScoreManager.ScoreCommaSeperator (score);
        }
    }
}

/*
 * Holds one play mode's configuration as public fields with defaults, marked serializable so Unity
 * can store it. The purchase menu reads Title, Price, FeaturesText and Background from it to fill
 * in its labels and screenshot.
 */
using UnityEngine;
using System.Xml.Serialization;
using AlveTo.Game.MyLovelyCheese.Pattern;


namespace AlveTo.Game.MyLovelyCheese
{
	[System.Serializable]
	public class PlayModeSettings
	{
		public string Name = "Play Mode's Name";
		public string Title = "Untitled";
		public int InitialLives = 3;
		public int MaxLives = 3;
		[Multiline] public string FeaturesText;
		public ScoreType ScoreType;
		public bool IsCumulative = false;
		public PlayModePenaltyType LifePenaltyType;
		public PlayModePenaltyType ScorePenaltyType = PlayModePenaltyType.None;
		public float ScoreMultiplier = 1f;
		public PlayModeAttackWavePatternType AttackWavePatternType;
		public AttackWaveDifficaly MinimumDifficulty = AttackWaveDifficaly.VeryEasy;
		public int SpeedIncreaseRatio = 0;
		public int SpeedIncreaseTreshold = 0;
		public int SpeedIncreaseAfterWaveNum = 0;
		public float StartSpeedMultiplier;
		public SerializableColor TintColor;
		/// <summary>
		/// The purchase menu lower-cases this and prefixes "scr_" to load its screenshot, so it
		/// needs a value whenever that menu opens.
		/// </summary>
		public string Background;
		public string Price;
	}
}

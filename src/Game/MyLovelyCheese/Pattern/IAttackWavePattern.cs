/*
 * A wave pattern with names, a speed multiplier, movement patterns and a difficulty; GetAttackWave
 * returns a pattern for a requested difficulty and speed multiplier.
 */
namespace AlveTo.Game.MyLovelyCheese.Pattern
{
	public interface IAttackWavePattern
	{
		string Name { get; }
		string PatternName { get; set; }
		int SpeedMultiplier { get; set; }
		MovementPattern[] MovementPatterns { get; set; }
		AttackWaveDifficaly Difficalty { get; set; }
		IAttackWavePattern GetAttackWave(AttackWaveDifficaly difficalty, int speedMultiplyer);
	}
}

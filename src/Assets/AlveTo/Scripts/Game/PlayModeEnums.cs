/*
 * Play mode enums: the penalty type has only None, and the wave pattern type has no named members.
 */
namespace AlveTo.Game.MyLovelyCheese
{
	public enum PlayModePenaltyType { None }

	public enum PlayModeAttackWavePatternType { }
}

/*
 * Pairs an attack wave difficulty with the integer percentage share given to the constructor.
 */
using AlveTo.Game.MyLovelyCheese.Pattern;

internal class AttackWaveDifficaltyShare {

	public AttackWaveDifficaly Difficalty;
	public int SharePercentage;

	public AttackWaveDifficaltyShare(AttackWaveDifficaly difficalty, int sharePercentage)
	{
		Difficalty = difficalty;
		SharePercentage = sharePercentage;
	}
}

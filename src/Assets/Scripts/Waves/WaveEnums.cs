/*
 * Wave difficulty from VeryEasy to VeryHard, and platoon sizes including None.
 */
namespace AlveTo.Game.MyLovelyCheese.Pattern
{
	public enum AttackWaveDifficaly { VeryEasy, Easy, Normal, Hard, VeryHard }

	public enum PlatoonSize { None, Small, Medium, Large }
}

/*
 * Plain data holder for one attack wave's settings: attacker and column counts, attack and escape
 * sides, two gap flags and speed values.
 */
namespace AlveTo.Game.MyLovelyCheese.Pattern
{
	public class AttackWaveProp : ObjectBase
	{
		public int NumOfAttackers;
		
		public GridPointSide AttackSide;
		
		public GridPointSide EscapeSide;
		
		public bool InBetweenGap;
		
		public bool InColumnGap;
		
		public int NumOfAttackColumns;
		
		public int AttackSpeed;
		
		public int EscapeSpeed;
		
		public int SpeedMultiplyer;
		
		public AttackWaveProp ()
		{
		}
	}
}

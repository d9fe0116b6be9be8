/*
 * Enumerations for attacker kinds, whether an attacker died attacking or escaping, hit versus
 * smash, behaviour state and facing.
 */
namespace AlveTo.Game.MyLovelyCheese
{
	public enum AttackerType { Uknown, YellowMouse, GreenMouse, Rat, YellowMouseCup, GreenMouseCup, RollingBlade }

	public enum DeathState { InAttack, InEscape }

	public enum SmashType { Hit, Smashed }
}

public enum AttackerBehaviourState { None, Attack, Escape, Dead }

public enum FaceDir { Left, Right }

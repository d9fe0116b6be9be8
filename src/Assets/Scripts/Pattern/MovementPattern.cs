/*
 * Holds one attacker's route as plain data: which attacker, the grid points it attacks from,
 * targets and escapes to, and its speeds and delays.
 */
namespace AlveTo.Game.MyLovelyCheese
{
    public class MovementPattern
    {
        public AttackerType AttackerType;
        public GridPoint AttackPoint;
        public GridPoint TargetPoint;
        public GridPoint EscapePoint;
        public float AttackSpeed;
        public float EscapeSpeed;
        public float AttackDelay;
        public float EscapeDelay;

        public MovementPattern ()
        {
        }

        public MovementPattern (AttackerType type)
        {
            AttackerType = type;
        }
    }
}

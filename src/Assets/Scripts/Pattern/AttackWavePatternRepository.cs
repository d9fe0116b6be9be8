/*
 * Supplies attack waves built on one shared PlayGrid. The constructor registers seven pattern
 * generators. Callers can get a wave from a random generator, from one chosen by name, a
 * single-attacker opening wave, or a hand-built two-attacker wave along one row. Each generator
 * turns a difficulty and speed multiplier into an IAttackWavePattern through GetAttackWave. The
 * special waves use RandomAttackWave output as a shell and replace its MovementPatterns.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
    public sealed class AttackWavePatternRepository
    {
        List<IAttackWavePattern> _AttackWavePatterns;
        PlayGrid PlayGrid;

        public AttackWavePatternRepository (PlayGrid playGrid)
        {
            PlayGrid = playGrid;

            _AttackWavePatterns = new List<IAttackWavePattern> ();
            _AttackWavePatterns.Add (new DiagonalLineWave (playGrid));
            _AttackWavePatterns.Add (new DiamondAttackWave (playGrid));
            _AttackWavePatterns.Add (new LineAttackWave (playGrid));
            _AttackWavePatterns.Add (new QueueAttackWave (playGrid));
            _AttackWavePatterns.Add (new ZigZagAttackWave (playGrid));
            _AttackWavePatterns.Add (new WingAttackWave(playGrid));
            _AttackWavePatterns.Add(new RandomAttackWave(playGrid));
        }

        public IAttackWavePattern GetAttackWavePattern (AttackWaveDifficaly difficalty, int speedMultplyer)
        {
            // Range with ints excludes the maximum, so with seven generators the index runs from 0
            // to 6, each equally likely.
            int index = UnityEngine.Random.Range (0, _AttackWavePatterns.Count);

            IAttackWavePattern pattern = _AttackWavePatterns [index].GetAttackWave (difficalty, speedMultplyer);
            return pattern;
        }

        public IAttackWavePattern GetAttakWavePatternByName (string name, AttackWaveDifficaly difficalty,
            int speedMultplyer)
        {
            IAttackWavePattern desiredPattern = null;
            foreach (var pattern in _AttackWavePatterns)
            {
                // Names compare case-insensitively. The loop does not stop at a match, so if
                // several match the last one wins, and no match returns null.
                if (pattern.Name.ToLower () == name.ToLower ())
                {
                    desiredPattern = pattern.GetAttackWave (difficalty, speedMultplyer);
                }
            }

            return desiredPattern;
        }

        public IAttackWavePattern GetFirstWave (int speedMultiplier)
        {
            RandomAttackWave randomAttackWave = new RandomAttackWave (PlayGrid);
            // Keeps only the first movement pattern, so the opening wave has a single attacker;
            // the generated wave must hold at least one pattern.
            IAttackWavePattern pattern = randomAttackWave.GetAttackWave (AttackWaveDifficaly.VeryEasy, speedMultiplier);
            pattern.MovementPatterns = new MovementPattern[] { pattern.MovementPatterns[0] };

            return pattern;
        }

        public IAttackWavePattern GetTempWave ()
        {
            // Rows are counted from 1, and Range(1, Rows + 1) gives 1 to Rows inclusive.
            int row = UnityEngine.Random.Range (1, PlayGrid.Rows + 1);
            // Gives 1 or 2: a 1 attacks from the Left side and escapes Right, and a 2 does the
            // reverse.
            int randomSide = UnityEngine.Random.Range (1, 3);
            GridPointSide side1 = GridPointSide.None;
            GridPointSide side2 = GridPointSide.None;
            if (randomSide == 1)
            {
                side1 = GridPointSide.Left;
                side2 = GridPointSide.Right;
            }
            else
            {
                side1 = GridPointSide.Right;
                side2 = GridPointSide.Left;
            }

            MovementPattern movementPattern = new MovementPattern ();
            movementPattern.AttackPoint = new GridPoint (row, 1, side1);
            movementPattern.EscapePoint = new GridPoint (row, 1, side2);
            movementPattern.AttackSpeed = 500;
            movementPattern.EscapeSpeed = 500;
            // The target is column 0 with side None on the same row, while both the attack and
            // escape points sit in column 1 with a side.
            movementPattern.TargetPoint = new GridPoint (row, 0, GridPointSide.None);
            // Gives 1 to 5 and every value has a case, so Uknown is never left in place.
            int attackerRandom = UnityEngine.Random.Range (1, 6);
            AttackerType attackerType = AttackerType.Uknown;
            switch (attackerRandom)
            {
                case 1:
                    attackerType = AttackerType.YellowMouse;
                    break;
                case 2:
                    attackerType = AttackerType.GreenMouse;
                    break;
                case 3:
                    attackerType = AttackerType.Rat;
                    break;
                case 4:
                    attackerType = AttackerType.YellowMouseCup;
                    break;
                case 5:
                    attackerType = AttackerType.GreenMouseCup;
                    break;
            }
            movementPattern.AttackerType = attackerType;

            //Rolling Blade
            MovementPattern movementPattern1 = new MovementPattern ();
            // The rolling blade follows exactly the same row, sides and speeds as the mouse above.
            movementPattern1.AttackPoint = new GridPoint (row, 1, side1);
            movementPattern1.EscapePoint = new GridPoint (row, 1, side2);
            movementPattern1.AttackSpeed = 500;
            movementPattern1.EscapeSpeed = 500;
            movementPattern1.TargetPoint = new GridPoint (row, 0, GridPointSide.None);
            movementPattern1.AttackerType = AttackerType.RollingBlade;

            List<MovementPattern> movementPatternList = new List<MovementPattern> ();
            movementPatternList.Add (movementPattern);
            movementPatternList.Add (movementPattern1);

            RandomAttackWave randomAttackWave = new RandomAttackWave (PlayGrid);
            // A speed multiplier of 0 is passed because the generated movement patterns are
            // replaced by the two built here.
            IAttackWavePattern pattern = randomAttackWave.GetAttackWave (AttackWaveDifficaly.VeryEasy, 0);
            pattern.MovementPatterns = movementPatternList.ToArray ();

            return pattern;
        }
    }
}

/*
 * Builds attack waves on randomly chosen rows for five difficulty levels. The constructor
 * registers one generator method in each inherited difficulty list. Each generator picks a count,
 * creates that many movement patterns with random sides and delays, and passes them with a
 * weighted share table to ByShareDisturb. Harder levels raise the count and add two-hit and
 * RollingBlade entries to the shares.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
    public class RandomAttackWave : AttackWavePattern
    {

        /// <summary>
        /// Adds exactly one generator to each of the five difficulty lists, so every level has a
        /// single pattern to choose from.
        /// </summary>
        public RandomAttackWave(PlayGrid playGrid) : base(playGrid)
        {
            
            Name = "Random Attack";

            VeryEasyPatterns.Add(VeryEasy1);
            EasyPatterns.Add(Easy1);
            NormalPatterns.Add(Normal1);
            HardPatterns.Add(Hard1);
            VeryHardPatterns.Add(VeryHard1);
        }

        //VERY EASY
        private MovementPattern[] VeryEasy1(int speedMultiplyer)
        {
            // UnityEngine.Random.Range with int arguments excludes the upper bound, so this yields
            // 3, 4 or 5 attackers.
            int amount = UnityEngine.Random.Range(3, 6);
            List<MovementPattern> patterns = new List<MovementPattern>();
            // The loop indexes this list from 0 to amount minus one, so it must hold at least that
            // many rows or indexing throws.
            var rowIndexies = UnrepeatedRandomRows(false);
            for (int i = 0; i < amount; i++)
                patterns.Add(CreateMovemmentPattern(AttackerType.Uknown, rowIndexies[i], 1, 600, 650, RandomSide(), RandomSide(), RandomDelay(), speedMultiplyer));
            // The weights add up to 100, split evenly between two separate RandomOneHitAttacker
            // draws.
            AttackerShare[] attackerShare = new[] {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50)
            };

            return ByShareDisturb(patterns.ToArray(), attackerShare);
        }

        //EASY
        private MovementPattern[] Easy1(int speedMultiplyer)
        {
            // With the exclusive upper bound, this gives 5 to 7 attackers.
            int amount = UnityEngine.Random.Range(5, 8);
            List<MovementPattern> patterns = new List<MovementPattern>();
            var rowIndexies = UnrepeatedRandomRows(false);
            for (int i = 0; i < amount; i++)
                patterns.Add(CreateMovemmentPattern(AttackerType.Uknown, rowIndexies[i], 1, 650, 700, RandomSide(), RandomSide(), RandomDelay(), speedMultiplyer));
            // The weights add up to 100, with 40 + 40 for one-hit attackers and 20 for
            // RollingBlade.
            AttackerShare[] attackerShare = new[] {
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(AttackerType.RollingBlade, 20)
            };

            return ByShareDisturb(patterns.ToArray(), attackerShare);
        }

        //NORMAL
        private MovementPattern[] Normal1(int speedMultiplyer)
        {
            // Range(7, 8) can only return 7, so Normal always has seven attackers.
            int amount = UnityEngine.Random.Range(7, 8);
            List<MovementPattern> patterns = new List<MovementPattern>();
            var rowIndexies = UnrepeatedRandomRows(false);
            for (int i = 0; i < amount; i++)
                patterns.Add(CreateMovemmentPattern(AttackerType.Uknown, rowIndexies[i], 1, 650, 700, RandomSide(), RandomSide(), RandomDelay(), speedMultiplyer));
            // The weights add up to 100, and a two-hit attacker now takes 20 of them.
            AttackerShare[] attackerShare = new[] {
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomTwoHitAttacker(), 20),
                new AttackerShare(AttackerType.RollingBlade, 20)
            };

            return ByShareDisturb(patterns.ToArray(), attackerShare);
        }

        //HARD
        private MovementPattern[] Hard1(int speedMultiplyer)
        {
            // A fixed count of 9, so the row list must have at least nine entries.
            int amount = 9;
            List<MovementPattern> patterns = new List<MovementPattern>();
            var rowIndexies = UnrepeatedRandomRows(false);
            for (int i = 0; i < amount; i++)
                patterns.Add(CreateMovemmentPattern(AttackerType.Uknown, rowIndexies[i], 1, 550, 600, RandomSide(), RandomSide(), RandomDelay(), speedMultiplyer));
            // The two-hit share rises to 40, the largest single weight, out of a total of 100.
            AttackerShare[] attackerShare = new[] {
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 10),
                new AttackerShare(RandomTwoHitAttacker(), 40),
                new AttackerShare(AttackerType.RollingBlade, 20),
            };

            return ByShareDisturb(patterns.ToArray(), attackerShare);
        }

        //VERY HARD
        private MovementPattern[] VeryHard1(int speedMultiplyer)
        {
            // A fixed count of 10, the most of any level.
            int amount = 10;
            List<MovementPattern> patterns = new List<MovementPattern>();
            var rowIndexies = UnrepeatedRandomRows(false);
            for (int i = 0; i < amount; i++)
                patterns.Add(CreateMovemmentPattern(AttackerType.Uknown, rowIndexies[i], 1, 650, 650, RandomSide(), RandomSide(), RandomDelay(), speedMultiplyer));
            AttackerShare[] attackerShare = new[] {
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 10),
                new AttackerShare(RandomTwoHitAttacker(), 40),
                new AttackerShare(AttackerType.RollingBlade, 20)
            };

            return ByShareDisturb(patterns.ToArray(), attackerShare);
        }
    }
}

/*
 * Builds the attack patterns for a wave in which attackers cross the grid in straight rows, sorted
 * into five difficulty tiers. The constructor empties the inherited pattern lists and fills them
 * with this class's pattern methods, each of which takes a speed multiplier and returns an array
 * of MovementPattern. Each pattern method fills an AttackWaveProp and builds movement either as
 * one line through CreateLinePattern or as several queues through CreateRandomQueues. It then
 * assigns attacker types through UniformDisturb or ByShareDisturb, and some patterns also pass the
 * result through AddOppositeAttackers. CreateRandomQueues gives each queue its own row, drawn from
 * a shuffled pool of odd rows, and its own random pair of sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
    /// <summary>
    /// This attack wave sends attackers in queues along randomly chosen rows.
    /// </summary>
    public class QueueAttackWave : LineAttackWave
    {
        /// <summary>
        /// Registers each difficulty method as an entry in its tier list. The tiers hold 5, 6, 6, 4
        /// and 8 methods, from very easy to very hard.
        /// </summary>
        public QueueAttackWave(PlayGrid playGrid)
            : base(playGrid)
        {
            // Display name of the wave, replacing whatever the base constructor assigned.
            Name = "Queue Attack";

            // Clear the base one
            ClearPatterns();

            // Method groups are converted to delegates here. Each one is invoked later with a
            // speed multiplier and builds a fresh random layout on every call.
            VeryEasyPatterns.Add(VeryEasy1);
            VeryEasyPatterns.Add(VeryEasy2);
            VeryEasyPatterns.Add(VeryEasy3);
            VeryEasyPatterns.Add(VeryEasy4);
            VeryEasyPatterns.Add(VeryEasy5);

            // The easy tier brings in RollingBlade shares and the first patterns that use
            // AddOppositeAttackers.
            EasyPatterns.Add(Easy1);
            EasyPatterns.Add(Easy2);
            EasyPatterns.Add(Easy3);
            EasyPatterns.Add(Easy4);
            EasyPatterns.Add(Easy5);
            EasyPatterns.Add(Easy6);

            // Normal is the first tier whose share tables include RandomTwoHitAttacker.
            NormalPatterns.Add(Normal1);
            NormalPatterns.Add(Normal2);
            NormalPatterns.Add(Normal3);
            NormalPatterns.Add(Normal4);
            NormalPatterns.Add(Normal5);
            NormalPatterns.Add(Normal6);

            // The hard tier has the fewest entries: four.
            HardPatterns.Add(Hard1);
            HardPatterns.Add(Hard2);
            HardPatterns.Add(Hard3);
            HardPatterns.Add(Hard4);

            // The very hard tier has the most entries, eight, and holds the fastest pattern,
            // VeryHard1 at speed 700.
            VeryHardPatterns.Add(VeryHard1);
            VeryHardPatterns.Add(VeryHard2);
            VeryHardPatterns.Add(VeryHard3);
            VeryHardPatterns.Add(VeryHard4);
            VeryHardPatterns.Add(VeryHard5);
            VeryHardPatterns.Add(VeryHard6);
            VeryHardPatterns.Add(VeryHard7);
            VeryHardPatterns.Add(VeryHard8);
        }

        /// <summary>
        /// Builds numOfQueues copies of the line described by prop, each on its own odd row with
        /// its own attack side, and concatenates them into one flat array. Precondition:
        /// numOfQueues must not exceed PlayGrid.Rows / 2, because queue i reads rowPool[i] and a
        /// larger count would throw IndexOutOfRangeException. The five-queue callers therefore need
        /// at least 10 rows.
        /// </summary>
        protected MovementPattern[] CreateRandomQueues(AttackWaveProp prop, int numOfQueues)
        {
            // Holds one array per queue until all queues are built. They are flattened at the end.
            var queuePatterns = new List<MovementPattern[]>();

            // Prepare a pool from which we draw row numbers without duplicate. Since at most there will be 5 queue, we draw random odd numbers.
            // The purpose is to avoid randomly generating two queues on the same row
            int[] rowPool = new int[PlayGrid.Rows / 2];
            // Fills the pool with odd values: with Rows = 10 (or 11) the pool is [1, 3, 5, 7, 9].
            // Any two rows taken from it differ by at least 2, so two queues never share a row or
            // lie on adjacent rows.
            for (int i = 1; i <= PlayGrid.Rows / 2; i++)
            {
                rowPool[i - 1] = i * 2 - 1;
            }
            // Shuffles by random pairwise swaps. The loop bound calls Random.Range again on every
            // test, and the integer overload excludes its upper limit, so the number of swaps
            // varies from run to run. With Rows = 10, each check draws a bound between 5 and 9.
            for (int i = 0; i < UnityEngine.Random.Range(5, PlayGrid.Rows); i++)
            {
                int a = UnityEngine.Random.Range(0, rowPool.Length);
                int b = UnityEngine.Random.Range(0, rowPool.Length);
                // Drawing the same index twice just skips that swap, since swapping a slot with
                // itself changes nothing.
                if (a != b)
                {
                    int temp = rowPool[a];
                    rowPool[a] = rowPool[b];
                    rowPool[b] = temp;
                }
            }

            // Queue i takes pool slot i. Because the pool entries are distinct, every queue lands
            // on a different row. With 5 queues and Rows = 10, all five odd rows are used and only
            // their order is random.
            for (int i = 0; i < numOfQueues; i++)
            {
                // CreateLinePattern is called once per queue with the same prop. The row and side
                // fields it produced are overwritten in the loop below, so the AttackSide and
                // EscapeSide set on prop by the callers do not reach the queues.
                MovementPattern[] queue = CreateLinePattern(prop);

                // The side is drawn per queue, so queues in one wave can enter from different
                // sides. Every attacker in a queue enters from attackSide and leaves from its
                // opposite.
                GridPointSide attackSide = RandomSide();
                GridPointSide escapeSide = OppositeSide(attackSide);
                foreach (MovementPattern pattern in queue)
                {
                    pattern.AttackPoint.Row = rowPool[i];
                    // The escape row copies the attack row, so each attacker leaves on the row it
                    // entered and crosses the grid in a straight line.
                    pattern.EscapePoint.Row = pattern.AttackPoint.Row;
                    pattern.AttackPoint.Side = attackSide;
                    pattern.EscapePoint.Side = escapeSide;
                }

                queuePatterns.Add(queue);
            }

            // Flattens the queues in creation order: all patterns of queue 0 first, then queue 1,
            // and so on. Order within each queue is kept.
            var result = new List<MovementPattern>();
            foreach (MovementPattern[] queuePattern in queuePatterns.ToArray())
            {
                foreach (MovementPattern pattern in queuePattern)
                {
                    result.Add(pattern);
                }
            }
            return result.ToArray();
        }

        #region Very Easy Difficulty Patterns

        /// <summary>
        /// One line of five columns at speed 500, entering from a random side and leaving from the
        /// opposite one. This is the only pattern in the class that uses UniformDisturb with a
        /// single random one-hit attacker type. Every pattern method here sets NumOfAttackers to 1,
        /// both gap flags to false and escape speed equal to attack speed; they differ in speed,
        /// column count, queue count and share table.
        /// </summary>
        MovementPattern[] VeryEasy1(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            return UniformDisturb(CreateLinePattern(prop), RandomOneHitAttacker());
        }

        /// <summary>
        /// Same line as VeryEasy1, but ByShareDisturb splits attacker types 50/50 between two
        /// RandomOneHitAttacker draws. These are separate calls, so they can yield two different
        /// types or the same type twice.
        /// </summary>
        MovementPattern[] VeryEasy2(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50)
            };
            return ByShareDisturb(CreateLinePattern(prop), shares);

        }

        /// <summary>
        /// The first queue pattern in the easiest tier: two queues of three columns each, drawn
        /// from the row pool.
        /// </summary>
        MovementPattern[] VeryEasy3(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50)
            };
            // The two queues may enter from different sides, because CreateRandomQueues picks a
            // side per queue instead of using prop.AttackSide.
            return ByShareDisturb(CreateRandomQueues(prop, 2), shares);
        }

        /// <summary>
        /// Three three-column queues. This needs PlayGrid.Rows / 2 of at least 3, that is at least
        /// 6 rows.
        /// </summary>
        MovementPattern[] VeryEasy4(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 3), shares);

        }

        /// <summary>
        /// A single eight-column queue. With one queue only rowPool[0] is read, so the row is
        /// whichever odd value the shuffle left at the front of the pool.
        /// </summary>
        MovementPattern[] VeryEasy5(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 8;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 1), shares);

        }

        #endregion

        #region Easy Difficulty Patterns

        /// <summary>
        /// A five-column line at the faster speed of 550. The share table adds RollingBlade:
        /// weights 40 + 40 + 20 total 100, so about a fifth of the line is RollingBlade.
        /// </summary>
        MovementPattern[] Easy1(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(AttackerType.RollingBlade, 20)
            };
            return ByShareDisturb(CreateLinePattern(prop), shares);
        }

        /// <summary>
        /// Two three-column queues at speed 500, with the same 40/40/20 share table as Easy1.
        /// </summary>
        MovementPattern[] Easy2(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(AttackerType.RollingBlade, 20)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 2), shares);
        }

        /// <summary>
        /// One five-column queue at 550, with RollingBlade lowered to 10 of 100.
        /// </summary>
        MovementPattern[] Easy3(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(AttackerType.RollingBlade, 10)
            };
            // The attackers chosen by share are passed through AddOppositeAttackers together with
            // the caller's speedMultiplyer, so the added attackers follow the same multiplier.
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 1), shares), 2, 500, 550, speedMultiplyer, false);
        }

        /// <summary>
        /// Same as Easy3 but with two queues, so the pool must supply two distinct odd rows.
        /// </summary>
        MovementPattern[] Easy4(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(AttackerType.RollingBlade, 10)
            };
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 2), shares), 2, 500, 550, speedMultiplyer, false);
        }

        /// <summary>
        /// Two eight-column queues at 550 with no opposite attackers added.
        /// </summary>
        MovementPattern[] Easy5(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 8;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(AttackerType.RollingBlade, 10)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 2), shares);
        }

        /// <summary>
        /// Five two-column queues, the largest queue count used. On a 10-row grid this uses every
        /// odd row, 1, 3, 5, 7 and 9.
        /// </summary>
        MovementPattern[] Easy6(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(AttackerType.RollingBlade, 10)
            };
            // CreateRandomQueues(prop, 5) throws if PlayGrid.Rows / 2 is below 5, so this pattern
            // needs a grid of at least 10 rows.
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 5), shares), 2, 500, 550, speedMultiplyer, false);
        }

        #endregion

        #region Normal Difficulty Patterns

        /// <summary>
        /// A seven-column line at 550 and the first table with RandomTwoHitAttacker. Weights 25 +
        /// 25 + 20 + 30 total 100, with RollingBlade taking the largest single share.
        /// </summary>
        MovementPattern[] Normal1(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 7;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 25),
                new AttackerShare(RandomOneHitAttacker(), 25),
                new AttackerShare(RandomTwoHitAttacker(), 20),
                new AttackerShare(AttackerType.RollingBlade, 30)
            };
            return ByShareDisturb(CreateLinePattern(prop), shares);
        }

        /// <summary>
        /// A nine-column line at 500. Unlike the other patterns, EscapeSide comes from its own
        /// RandomSide call and not from OppositeSide, so the escape side is not tied to the attack
        /// side.
        /// </summary>
        MovementPattern[] Normal2(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 9;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(AttackerType.RollingBlade, 30)
            };
            return ByShareDisturb(CreateLinePattern(prop), shares);
        }

        /// <summary>
        /// Two four-column queues at a slower 450. Two-hit attackers take 40 of 100, so the lower
        /// speed comes with more attackers that need two hits.
        /// </summary>
        MovementPattern[] Normal3(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 4;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomTwoHitAttacker(), 40),
                new AttackerShare(AttackerType.RollingBlade, 20)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 2), shares);
        }

        /// <summary>
        /// Four two-column queues at 600, which needs at least 8 rows. Opposite attackers are then
        /// added, with 1, 550 and 600 as the extra arguments.
        /// </summary>
        MovementPattern[] Normal4(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(AttackerType.RollingBlade, 10)
            };
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 4), shares), 1, 550, 600, speedMultiplyer, false);
        }

        /// <summary>
        /// Two seven-column queues at 600 with a four-entry table: 35 + 35 + 20 + 10.
        /// </summary>
        MovementPattern[] Normal5(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 7;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomTwoHitAttacker(), 20),
                new AttackerShare(AttackerType.RollingBlade, 10)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 2), shares);
        }

        /// <summary>
        /// Two five-column queues at 550 with the same table as Normal5, plus opposite attackers
        /// built from the arguments 2, 500 and 550.
        /// </summary>
        MovementPattern[] Normal6(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomTwoHitAttacker(), 20),
                new AttackerShare(AttackerType.RollingBlade, 10)
            };
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 2), shares), 2, 500, 550, speedMultiplyer, false);

        }

        #endregion

        #region Hard Difficulty Patterns

        /// <summary>
        /// A nine-column line at 600. It has the same share table as Normal2, but the escape side
        /// is always the opposite of the attack side.
        /// </summary>
        MovementPattern[] Hard1(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 9;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(AttackerType.RollingBlade, 30)
            };
            return ByShareDisturb(CreateLinePattern(prop), shares);
        }

        /// <summary>
        /// The same setup as Normal3 except for speed, 500 instead of 450.
        /// </summary>
        MovementPattern[] Hard2(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 4;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomTwoHitAttacker(), 40),
                new AttackerShare(AttackerType.RollingBlade, 20)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 2), shares);
        }

        /// <summary>
        /// Five two-column queues, so again at least 10 rows. The table lists RollingBlade before
        /// the two-hit entry, and the weights still total 100.
        /// </summary>
        MovementPattern[] Hard3(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomTwoHitAttacker(), 20)
            };
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 5), shares), 2, 550, 600, speedMultiplyer, false);

        }

        /// <summary>
        /// One ten-column queue at 650, then opposite attackers with the arguments 2, 550 and 600.
        /// </summary>
        MovementPattern[] Hard4(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 650;
            prop.EscapeSpeed = 650;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 10;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomTwoHitAttacker(), 20)
            };
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 1), shares), 2, 550, 600, speedMultiplyer, false);
        }

        #endregion

        #region  VeryHard Difficulty Patterns

        /// <summary>
        /// A ten-column line at 700, the highest speed in the class, with the 20/20/30/30 share
        /// table.
        /// </summary>
        MovementPattern[] VeryHard1(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 700;
            prop.EscapeSpeed = 700;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 10;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(AttackerType.RollingBlade, 30)
            };
            return ByShareDisturb(CreateLinePattern(prop), shares);
        }

        /// <summary>
        /// Three three-column queues at 500. The table has a single one-hit entry, so one-hit,
        /// two-hit and RollingBlade types split 40/30/30.
        /// </summary>
        MovementPattern[] VeryHard2(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(AttackerType.RollingBlade, 30)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 3), shares);
        }

        /// <summary>
        /// Three four-column queues made only of one-hit types, split 50/50 between two independent
        /// draws.
        /// </summary>
        MovementPattern[] VeryHard3(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 4;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 3), shares);
        }

        /// <summary>
        /// Four three-column queues with the 50/50 one-hit table. It needs PlayGrid.Rows / 2 of at
        /// least 4.
        /// </summary>
        MovementPattern[] VeryHard4(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50)
            };
            return ByShareDisturb(CreateRandomQueues(prop, 4), shares);

        }

        /// <summary>
        /// One ten-column queue at 650 with the four-entry table.
        /// </summary>
        MovementPattern[] VeryHard5(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 650;
            prop.EscapeSpeed = 650;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 10;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomTwoHitAttacker(), 20)
            };
            // Passes 4 as the second argument of AddOppositeAttackers, the largest value any
            // pattern in this class passes there.
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 1), shares), 4, 500, 550, speedMultiplyer, false);

        }

        /// <summary>
        /// Five two-column queues at 550, which needs at least 10 rows, then AddOppositeAttackers
        /// with 3, 550 and 600.
        /// </summary>
        MovementPattern[] VeryHard6(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomTwoHitAttacker(), 20)
            };
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 5), shares), 3, 550, 600, speedMultiplyer, false);

        }

        /// <summary>
        /// Three four-column queues at 500, then AddOppositeAttackers with 1 and the higher values
        /// 600 and 650.
        /// </summary>
        MovementPattern[] VeryHard7(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 4;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomTwoHitAttacker(), 20)
            };
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 3), shares), 1, 600, 650, speedMultiplyer, false);

        }

        /// <summary>
        /// Like VeryHard7 but with three-column queues at 550, and AddOppositeAttackers takes 550
        /// and 600.
        /// </summary>
        MovementPattern[] VeryHard8(int speedMultiplyer)
        {
            var prop = new AttackWaveProp();
            prop.NumOfAttackers = 1;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = false;
            prop.InBetweenGap = false;

            var shares = new AttackerShare[]
            {
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(RandomOneHitAttacker(), 35),
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomTwoHitAttacker(), 20)
            };
            return AddOppositeAttackers(ByShareDisturb(CreateRandomQueues(prop, 3), shares), 1, 550, 600, speedMultiplyer, false);

        }


        #endregion

    }
}

/*
 * Builds line-shaped attack waves for a grid game. Each wave method fills an AttackWaveProp with
 * counts, sides, speeds and gap flags. CreateLinePattern turns that into one movement pattern per
 * attacker: a run of rows, repeated over one or more columns. The constructor registers every wave
 * method in the five difficulty lists inherited from AttackWavePattern, so they can later be
 * invoked with a speed multiplier. Each method passes its line to ByShareDisturb with an
 * AttackerShare table. Some also apply AddOppositeAttackers, or merge two opposite lines through
 * IntegrateMovementPatterns. Start rows, and many sides and gap flags, are drawn at random on
 * every call, so repeated calls of one method can produce different waves.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
    /// <summary>
    /// Pattern source for the "Line Attack" wave family. It declares no fields of its own and works
    /// through the inherited PlayGrid, helper methods and pattern lists.
    /// </summary>
    public class LineAttackWave : AttackWavePattern
    {


        /// <summary>
        /// Passes the grid to the base and registers the builders by difficulty: six very easy, six
        /// easy, five normal, ten hard and seven very hard. The methods are added as delegates and
        /// are not called here, so nothing random happens until a list entry is invoked.
        /// </summary>
        public LineAttackWave(PlayGrid playGrid)
            : base(playGrid)
        {
            Name = "Line Attack";
            VeryEasyPatterns.Add(VeryEasy1);
            VeryEasyPatterns.Add(VeryEasy2);
            VeryEasyPatterns.Add(VeryEasy3);
            VeryEasyPatterns.Add(VeryEasy4);
            VeryEasyPatterns.Add(VeryEasy5);
            VeryEasyPatterns.Add(VeryEasy6);

            EasyPatterns.Add(Easy1);
            EasyPatterns.Add(Easy2);
            EasyPatterns.Add(Easy3);
            EasyPatterns.Add(Easy4);
            EasyPatterns.Add(Easy5);
            EasyPatterns.Add(Easy6);

            NormalPatterns.Add(Normal1);
            NormalPatterns.Add(Normal2);
            NormalPatterns.Add(Normal3);
            NormalPatterns.Add(Normal4);
            NormalPatterns.Add(Normal5);

            HardPatterns.Add(Hard1);
            HardPatterns.Add(Hard2);
            HardPatterns.Add(Hard3);
            HardPatterns.Add(Hard4);
            HardPatterns.Add(Hard5);
            HardPatterns.Add(Hard6);
            HardPatterns.Add(Hard7);
            HardPatterns.Add(Hard8);
            HardPatterns.Add(Hard9);
            HardPatterns.Add(Hard10);

            VeryHardPatterns.Add(VeryHard1);
            VeryHardPatterns.Add(VeryHard2);
            VeryHardPatterns.Add(VeryHard3);
            VeryHardPatterns.Add(VeryHard4);
            VeryHardPatterns.Add(VeryHard5);
            VeryHardPatterns.Add(VeryHard6);
            VeryHardPatterns.Add(VeryHard7);
        }

        /// <summary>
        /// Turns prop into MovementPattern entries: NumOfAttackers rows in each of
        /// NumOfAttackColumns columns. The result holds attackers times columns entries, counted
        /// after any clamping. Fitting the line to the grid is done by writing the adjusted
        /// attacker count and gap flag back into prop before they are used.
        /// </summary>
        protected MovementPattern[] CreateLinePattern(AttackWaveProp prop)
        {
            int numOfRows = 0;
            int gap = 1;
            // A line cannot use more rows than the grid has, so the count is capped at
            // PlayGrid.Rows; on an 8-row grid a request for 10 attackers becomes 8.
            if (prop.NumOfAttackers > PlayGrid.Rows)
            {
                prop.NumOfAttackers = PlayGrid.Rows;
            }
            // With a free row between neighbours, n attackers span 2n-1 rows. If that overflows
            // the grid, the spacing is dropped instead of the count. Example: 5 attackers on an
            // 8-row grid would need 9 rows, so they are packed into 5 adjacent rows.
            if ((prop.NumOfAttackers * 2) - 1 > PlayGrid.Rows)
            {
                prop.InBetweenGap = false;
            }
            // numOfRows is the height of the whole line and gap is the step between attacker rows.
            // The two must agree, because the start row below is chosen so that exactly numOfRows
            // rows fit.
            if (prop.InBetweenGap)
            {
                numOfRows = (prop.NumOfAttackers * 2) - 1;
                gap = 2;
            }
            else
            {
                numOfRows = prop.NumOfAttackers;
                gap = 1;
            }
            // Unity's integer Random.Range excludes its upper bound, so the first row is drawn
            // from 1 to Rows - numOfRows + 1 and the last attacker lands at most on row Rows.
            // Example: 10 rows and 5 spaced attackers give numOfRows 9 and a first row of 1 or 2,
            // so the attacker rows are 1,3,5,7,9 or 2,4,6,8,10.
            int firstRowIndex = UnityEngine.Random.Range(1, PlayGrid.Rows - numOfRows + 2);
            List<MovementPattern> mp = new List<MovementPattern>();
            int cGap = 0;
            // cGap plays the role of gap for columns: 2 leaves an empty column between attack
            // columns, and 1 places them side by side.
            if (prop.InColumnGap)
            {
                cGap = 2;
            }
            else
            {
                cGap = 1;
            }
            // Columns start at 1 and step by cGap up to NumOfAttackColumns * cGap, which yields
            // exactly NumOfAttackColumns columns. Example: 3 columns give 1,2,3 without the gap
            // and 1,3,5 with it. With one column only column 1 is visited, whatever the flag. Zero
            // columns leave the list empty.
            for (int c = 1; c <= prop.NumOfAttackColumns * cGap; c += cGap)
            {
                for (int i = 0; i < prop.NumOfAttackers; i++)
                {
                    // Every column repeats the same row sequence, so the columns form a block of
                    // identical lines. All entries start as AttackerType.Uknown and take the same
                    // speeds, sides and multiplier from prop.
                    mp.Add(CreateMovemmentPattern(AttackerType.Uknown,
                        firstRowIndex + (i * gap), c,
                        prop.AttackSpeed, prop.EscapeSpeed,
                        prop.AttackSide, prop.EscapeSide,
                        prop.SpeedMultiplyer));
                }
            }

            // Entries are ordered column by column, and within a column by rising row index.
            return mp.ToArray();
        }

        #region Very Easy

        /// <summary>
        /// Five attackers in one column at speed 400, escaping opposite their entry side. Both gap
        /// flags are random, and two randomly chosen one-hit types split the line evenly through
        /// ByShareDisturb.
        /// </summary>
        private MovementPattern[] VeryEasy1(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            // OppositeSide is taken from the side just drawn, so AttackSide must be assigned
            // before EscapeSide.
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            // RandomInBetweenGap also feeds the column flag. With a single column that flag has no
            // effect, because the column loop in CreateLinePattern only reaches column 1.
            prop.InColumnGap = RandomInBetweenGap();
            // If the draw asks for spacing but 9 rows do not fit, CreateLinePattern switches the
            // gap off again.
            prop.InBetweenGap = RandomInBetweenGap();
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            // ByShareDisturb receives the untyped line after CreateLinePattern has clamped it, so
            // it works on the adjusted attacker count.
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Two columns of three spaced attackers. Each column spans 5 rows, and the columns sit at
        /// 1 and 2 or at 1 and 3, depending on the random column flag.
        /// </summary>
        private MovementPattern[] VeryEasy2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Requests ten spaced attackers, which needs 19 rows. On a smaller grid CreateLinePattern
        /// drops the gap, and on fewer than 10 rows it also cuts the count to the row total.
        /// </summary>
        private MovementPattern[] VeryEasy3(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 10;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Seven spaced attackers in one column spanning 13 rows. The escape side is the
        /// GridPointSide.Random member itself rather than a side chosen here, so it is not tied to
        /// the entry side.
        /// </summary>
        private MovementPattern[] VeryEasy4(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Three columns of five spaced attackers, 15 entries in all, placed at columns 1,2,3 or
        /// 1,3,5.
        /// </summary>
        private MovementPattern[] VeryEasy5(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Five columns of three spaced attackers, 15 entries. Every column occupies the same 5-row
        /// band, starting at one shared random row.
        /// </summary>
        private MovementPattern[] VeryEasy6(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }
        #endregion
        #region Easy

        /// <summary>
        /// Like VeryEasy1 but at speed 500, with spacing always requested. The share table adds
        /// RollingBlade at 20 beside two one-hit shares of 40.
        /// </summary>
        private MovementPattern[] Easy1(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 40),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Same layout as VeryEasy2, two columns of three spaced attackers, moving at 500 instead
        /// of 400.
        /// </summary>
        private MovementPattern[] Easy2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// VeryEasy1 at speed 500: five attackers in one column with random row and column gap
        /// flags.
        /// </summary>
        private MovementPattern[] Easy3(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = RandomInBetweenGap();
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Five columns of three spaced attackers at 400. The typed line then goes through
        /// AddOppositeAttackers with 1, 500, 550, the multiplier and true. Every Easy and Normal
        /// wave that calls it passes these same values.
        /// </summary>
        private MovementPattern[] Easy4(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };

            // The line is typed by ByShareDisturb first and only that result goes into
            // AddOppositeAttackers, so the share table here is not passed on to that step.
            return AddOppositeAttackers(ByShareDisturb(CreateLinePattern(prop), share),
                        1, 500, 550, speedMultiplyer, true);
        }

        /// <summary>
        /// Three columns of five spaced attackers at 400, followed by the same AddOppositeAttackers
        /// step as Easy4.
        /// </summary>
        private MovementPattern[] Easy5(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };

            return AddOppositeAttackers(ByShareDisturb(CreateLinePattern(prop), share),
                        1, 500, 550, speedMultiplyer, true);
        }
        /// <summary>
        /// One column of seven spaced attackers with the GridPointSide.Random escape, followed by
        /// the AddOppositeAttackers step used in Easy4.
        /// </summary>
        private MovementPattern[] Easy6(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };

            return AddOppositeAttackers(ByShareDisturb(CreateLinePattern(prop), share),
                        1, 500, 550, speedMultiplyer, true);
        }
        #endregion
        #region Normal

        /// <summary>
        /// One column of five spaced attackers at 500. The shares are Rat 40, RollingBlade 20 and
        /// two random one-hit types at 20 each.
        /// </summary>
        private MovementPattern[] Normal1(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(AttackerType.Rat, 40),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Three columns of three spaced attackers at 400, split evenly among RollingBlade, Rat and
        /// two random one-hit types.
        /// </summary>
        private MovementPattern[] Normal2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 25),
                new AttackerShare(AttackerType.Rat, 25),
                new AttackerShare(RandomOneHitAttacker(), 25),
                new AttackerShare(RandomOneHitAttacker(), 25),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }
        /// <summary>
        /// Seven spaced attackers in one column at 500 with the GridPointSide.Random escape,
        /// followed by AddOppositeAttackers with 1, 500, 550.
        /// </summary>
        private MovementPattern[] Normal3(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };

            return AddOppositeAttackers(ByShareDisturb(CreateLinePattern(prop), share),
                        1, 500, 550, speedMultiplyer, true);
        }

        /// <summary>
        /// Column spacing is fixed on here instead of drawn, so the three columns always land on 1,
        /// 3 and 5. Each column carries a 9-row line, and the shares add a random two-hit type and
        /// RollingBlade at 20 each.
        /// </summary>
        private MovementPattern[] Normal4(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomTwoHitAttacker(), 20),
                new AttackerShare(AttackerType.RollingBlade, 20),
            };

            return AddOppositeAttackers(ByShareDisturb(CreateLinePattern(prop), share),
                        1, 500, 550, speedMultiplyer, true);
        }

        /// <summary>
        /// Builds two lines with the same settings and share table from opposite sides, then merges
        /// them with IntegrateMovementPatterns.
        /// </summary>
        private MovementPattern[] Normal5(int speedMultiplyer)
        {
            // Holds each line's typed array until both can be merged at the end.
            List<MovementPattern[]> allMp = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(AttackerType.Rat, 40),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            // The first line is typed and stored before prop is changed, because the second call
            // below reuses prop.
            allMp.Add(ByShareDisturb(CreateLinePattern(prop), share));

            // The second line enters from the opposite of the first line's attack side, which is
            // where the first line escapes. It then escapes toward the opposite of that new side.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // CreateLinePattern draws a fresh start row on this call, so the two lines need not
            // occupy the same rows.
            allMp.Add(ByShareDisturb(CreateLinePattern(prop), share));


            // IntegrateMovementPatterns receives the lines in the order they were built, first
            // line first.
            return IntegrateMovementPatterns(allMp);
        }

        #endregion
        #region Hard
        /// <summary>
        /// Seven spaced attackers in one column at 500, with a random two-hit type taking a share
        /// of 60 and two one-hit types taking 20 each.
        /// </summary>
        private MovementPattern[] Hard1(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomTwoHitAttacker(), 60),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// The escape side comes from its own RandomSide call instead of OppositeSide, so it is
        /// drawn independently of the attack side.
        /// </summary>
        private MovementPattern[] Hard2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomTwoHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 30),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Five spaced attackers in one column with the GridPointSide.Random escape. There are four
        /// shares: RollingBlade 30, a two-hit type 40 and two one-hit types at 30 each.
        /// </summary>
        private MovementPattern[] Hard3(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 30),
                new AttackerShare(RandomTwoHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 30),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Three columns of three spaced attackers. Attack and escape sides are drawn
        /// independently, and RollingBlade holds the largest share at 40.
        /// </summary>
        private MovementPattern[] Hard4(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 40),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Same layout and shares as Hard4, but the escape side is the GridPointSide.Random member.
        /// </summary>
        private MovementPattern[] Hard5(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 40),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Ten spaced attackers with independently drawn sides. On grids under 19 rows this falls
        /// back to adjacent rows, as in VeryEasy3.
        /// </summary>
        private MovementPattern[] Hard6(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 10;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Two opposite lines built as in Normal5, sharing one share table. Each line has two
        /// columns of five spaced attackers at the slower speed 300.
        /// </summary>
        private MovementPattern[] Hard7(int speedMultiplyer)
        {
            List<MovementPattern[]> allMp = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 300;
            prop.EscapeSpeed = 300;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomTwoHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            allMp.Add(ByShareDisturb(CreateLinePattern(prop), share));

            // Same side swap as Normal5: the second line enters on the side the first one escapes
            // toward.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            allMp.Add(ByShareDisturb(CreateLinePattern(prop), share));


            return IntegrateMovementPatterns(allMp);
        }

        /// <summary>
        /// Another two-line wave like Hard7, with one column per line at 450 and a two-hit share of
        /// 30.
        /// </summary>
        private MovementPattern[] Hard8(int speedMultiplyer)
        {
            List<MovementPattern[]> allMp = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 25),
                new AttackerShare(RandomOneHitAttacker(), 25),
            };
            allMp.Add(ByShareDisturb(CreateLinePattern(prop), share));

            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            // The second line again picks its own start row, so the two lines may cover the same
            // rows or be offset.
            allMp.Add(ByShareDisturb(CreateLinePattern(prop), share));


            return IntegrateMovementPatterns(allMp);
        }

        /// <summary>
        /// Seven spaced attackers in one column at 500, followed by AddOppositeAttackers with 2,
        /// 600, 650. Every Hard and VeryHard wave that calls it passes these values.
        /// </summary>
        private MovementPattern[] Hard9(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };

            return AddOppositeAttackers(ByShareDisturb(CreateLinePattern(prop), share),
                        2, 600, 650, speedMultiplyer, true);
        }

        /// <summary>
        /// Three columns of five spaced attackers at 450, followed by the same 2, 600, 650
        /// AddOppositeAttackers step as Hard9.
        /// </summary>
        private MovementPattern[] Hard10(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };

            return AddOppositeAttackers(ByShareDisturb(CreateLinePattern(prop), share),
                        2, 600, 650, speedMultiplyer, true);
        }
        #endregion
        #region Very Hard
        /// <summary>
        /// Seven spaced attackers in one column with independently drawn sides and a two-hit share
        /// of 60. Speed, layout and shares match Hard1; only the escape side differs.
        /// </summary>
        private MovementPattern[] VeryHard1(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomTwoHitAttacker(), 60),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Matches Hard2 in count, speed and shares, but escapes through the GridPointSide.Random
        /// member instead of a RandomSide draw.
        /// </summary>
        private MovementPattern[] VeryHard2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomTwoHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 30),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Ten spaced attackers at 450 with the GridPointSide.Random escape. CreateLinePattern fits
        /// the gap and count to the grid, as in VeryEasy3.
        /// </summary>
        private MovementPattern[] VeryHard3(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 10;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Three columns of four spaced attackers, 12 entries, each column covering 7 rows, with
        /// RollingBlade at 40 and a two-hit type at 30.
        /// </summary>
        private MovementPattern[] VeryHard4(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 4;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 40),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Three columns of seven spaced attackers at 400 with independently drawn sides. That
        /// gives 21 entries, each column spanning 13 rows when the gap fits.
        /// </summary>
        private MovementPattern[] VeryHard5(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 50),
                new AttackerShare(RandomOneHitAttacker(), 50),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// Six columns of five spaced attackers with column spacing fixed on. Columns 1, 3, 5, 7, 9
        /// and 11 each carry a 9-row line, 30 entries in all.
        /// </summary>
        private MovementPattern[] VeryHard6(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 6;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomTwoHitAttacker(), 20),
                new AttackerShare(AttackerType.RollingBlade, 20),
            };
            return ByShareDisturb(CreateLinePattern(prop), share);
        }

        /// <summary>
        /// The VeryHard4 layout and share table, followed by AddOppositeAttackers with 2, 600, 650.
        /// </summary>
        private MovementPattern[] VeryHard7(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 4;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            AttackerShare[] share =
            {
                new AttackerShare(AttackerType.RollingBlade, 40),
                new AttackerShare(RandomTwoHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 20),
                new AttackerShare(RandomOneHitAttacker(), 20),
            };
            return AddOppositeAttackers(ByShareDisturb(CreateLinePattern(prop), share),
                        2, 600, 650, speedMultiplyer, true);
        }

        #endregion
    }

}

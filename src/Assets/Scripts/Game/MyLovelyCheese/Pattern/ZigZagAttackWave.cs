/*
 * Builds zigzag attack waves for a PlayGrid and files them into the five difficulty lists
 * inherited from LineAttackWave. Each builder fills an AttackWaveProp and gets a straight pattern
 * from CreateLinePattern. CreateZigZagFromLinePattern then moves every even-indexed entry one
 * column over, and ByShareDisturb receives that array with an AttackerShare table. Some builders
 * repeat the steps with AttackSide replaced by OppositeSide of itself and join the two arrays with
 * IntegrateMovementPatterns. Some pass the result through AddOppositeAttackers last. The caller
 * supplies only speedMultiplyer, and every builder stores it on prop.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
    /// <summary>
    /// ZigZag attack wave pattern.
    /// </summary>
    public class ZigZagAttackWave : LineAttackWave
    {
        /// <summary>
        /// The base constructor runs first with the same grid. This body then names the wave and
        /// registers 37 builders: 5 very easy, 5 easy, 9 normal, 10 hard and 8 very hard. Each Add
        /// stores a delegate made from a method group and does not call the builder. RandomSide,
        /// the Random...Attacker calls and RandomInBetweenGap therefore run on each later call of a
        /// builder, not once here.
        /// </summary>
        public ZigZagAttackWave(PlayGrid playgrid)
            :base(playgrid)
        {
            // The assignment comes after the base constructor has run, so this name replaces any
            // value the base constructor set.
            this.Name = "Zigzag Attack";

            // ClearPatterns runs before any builder is added. If it were moved below the Add
            // calls, it would act on the builders registered here and not on the state left by the
            // base constructor.
            ClearPatterns();

            // Every very easy builder uses only RandomOneHitAttacker entries, two of them at 50
            // each, with speeds between 450 and 500.
            this.VeryEasyPatterns.Add(VeryEasy1);
            this.VeryEasyPatterns.Add(VeryEasy2);
            this.VeryEasyPatterns.Add(VeryEasy3);
            this.VeryEasyPatterns.Add(VeryEasy4);
            this.VeryEasyPatterns.Add(VeryEasy5);

            // Easy1 and Easy5 are the first builders to add a fixed RollingBlade entry to the
            // share table, and Easy1 also adds a RandomTwoHitAttacker entry.
            this.EasyPatterns.Add(Easy1);
            this.EasyPatterns.Add(Easy2);
            this.EasyPatterns.Add(Easy3);
            this.EasyPatterns.Add(Easy4);
            this.EasyPatterns.Add(Easy5);

            // Every normal builder except Normal1 uses the same four-entry share table: two
            // one-hit entries at 30, a two-hit entry at 20 and RollingBlade at 20.
            this.NormalPatterns.Add(Normal1);
            this.NormalPatterns.Add(Normal2);
            this.NormalPatterns.Add(Normal3);
            this.NormalPatterns.Add(Normal4);
            this.NormalPatterns.Add(Normal5);
            this.NormalPatterns.Add(Normal6);
            this.NormalPatterns.Add(Normal7);
            this.NormalPatterns.Add(Normal8);
            this.NormalPatterns.Add(Normal9);

            // Hard2 is the only hard builder that sets EscapeSide to GridPointSide.Random. Hard4
            // is the first builder in the file to pass 2, not 1, as the first argument of
            // AddOppositeAttackers.
            this.HardPatterns.Add(Hard1);
            this.HardPatterns.Add(Hard2);
            this.HardPatterns.Add(Hard3);
            this.HardPatterns.Add(Hard4);
            this.HardPatterns.Add(Hard5);
            this.HardPatterns.Add(Hard6);
            this.HardPatterns.Add(Hard7);
            this.HardPatterns.Add(Hard8);
            this.HardPatterns.Add(Hard9);
            this.HardPatterns.Add(Hard10);

            // VeryHard1 and VeryHard2 set EscapeSide to GridPointSide.Random, and VeryHard8 asks
            // for six attack columns, the highest count in the file.
            this.VeryHardPatterns.Add(VeryHard1);
            this.VeryHardPatterns.Add(VeryHard2);
            this.VeryHardPatterns.Add(VeryHard3);
            this.VeryHardPatterns.Add(VeryHard4);
            this.VeryHardPatterns.Add(VeryHard5);
            this.VeryHardPatterns.Add(VeryHard6);
            this.VeryHardPatterns.Add(VeryHard7);
            this.VeryHardPatterns.Add(VeryHard8);
        }

        /// <summary>
        /// Changes the array it is given and returns that same array, so callers can wrap it
        /// directly around CreateLinePattern without making a copy. Only entries 0, 2, 4 and so on
        /// get a Column one higher, and the odd entries keep their place. If five entries all start
        /// in column 3, they come out as 4, 3, 4, 3, 4. An empty array passes through unchanged,
        /// and a null array throws NullReferenceException when Length is read.
        /// </summary>
        MovementPattern[] CreateZigZagFromLinePattern(MovementPattern[] linePattern)
        {
            // Parity is counted over the whole array, not within each attack column. When
            // NumOfAttackColumns is above one, which attackers shift depends on the order in which
            // CreateLinePattern laid the entries out.
            for (int i = 0; i < linePattern.Length; i++)
            {
                // Index 0 is even, so the first entry always moves. For odd lengths one more entry
                // moves than stays: 3 entries shift 2, 5 shift 3, 7 shift 4, and 10 shift 5.
                if(i % 2 == 0)
                {
                    // The shift is exactly one column. Running the helper twice on one array would
                    // move the even entries by two, so each builder applies it once to each
                    // CreateLinePattern result.
                    linePattern[i].AttackPoint.Column++;
                }
            }
            return linePattern;
        }

        //Very Easy 1
        MovementPattern[] VeryEasy1(int speedMultiplyer) {
            // Single zigzag: five attackers in one column, EscapeSide taken as OppositeSide of the
            // random AttackSide, both speeds 500, and both gap flags on.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            // The two entries come from separate RandomOneHitAttacker calls, and their second
            // arguments, 50 and 50, sum to 100.
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            // The calls run from the inside out: CreateLinePattern builds the line from prop, the
            // helper shifts it, and ByShareDisturb gets the shifted array together with the share
            // table.
            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Very Easy 2
        MovementPattern[] VeryEasy2(int speedMultiplyer) {
            // Uses the same settings as VeryEasy1, then hands the disturbed zigzag to
            // AddOppositeAttackers.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            // prop is not passed to AddOppositeAttackers, so it gets speedMultiplyer again as a
            // separate argument along with the literals 1, 500 and 550. In every call in this file
            // the third number is 50 above the second.
            return AddOppositeAttackers(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share),
                                        1, 500, 550, speedMultiplyer, false);
        }


        // Very Easy 3
        MovementPattern[] VeryEasy3(int speedMultiplyer) {
            // The builder makes two halves of three attackers each. The second half reuses prop
            // after its sides are changed, and the two arrays are collected in a list for joining.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            // The first half is built from the random AttackSide and its opposite before prop is
            // changed.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The change happens only after the first half's CreateLinePattern call, so the first
            // array is built with the original AttackSide.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            // EscapeSide is recomputed from the new AttackSide. If these two lines were swapped,
            // EscapeSide would be derived from the old side.
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The same share array is used again, so both halves draw on the two attacker types
            // chosen once above and not on new random choices.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // IntegrateMovementPatterns receives both halves in order: the original side first,
            // then the opposite side.
            return IntegrateMovementPatterns(Pattern);
        }

        // Very Easy 4
        MovementPattern[] VeryEasy4(int speedMultiplyer) {
            // Same two-half layout as VeryEasy3, but both speeds are 450 instead of 500.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            // The first half is built before prop's sides change, so it uses the random
            // AttackSide.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // AttackSide becomes the opposite side, and EscapeSide on the next line is derived
            // from that new value.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // AddOppositeAttackers runs once on the joined array and not on each half, with the
            // same 1, 500, 550 arguments as VeryEasy2.
            return AddOppositeAttackers(IntegrateMovementPatterns(Pattern),
                                        1, 500, 550, speedMultiplyer, false);
        }

        //Very Easy 5
        MovementPattern[] VeryEasy5(int speedMultiplyer) {
            // Single zigzag of five attackers over two attack columns. With more than one column,
            // which entries shift depends on how CreateLinePattern orders them.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //---------------------------------------------------------------------------

        //Easy 1
        MovementPattern[] Easy1(int speedMultiplyer) {
            // Five attackers in one column with speeds of 500, and the escape is OppositeSide of
            // the attack side.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            // Three entries with second arguments 60, 20 and 20: a one-hit type, a two-hit type
            // and a fixed RollingBlade, whose type is not random.
            AttackerShare[] share = new AttackerShare[3];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 60);
            share[1] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Easy 2
        MovementPattern[] Easy2(int speedMultiplyer) {
            // Five attackers at 550. EscapeSide comes from its own RandomSide call and is not
            // derived from AttackSide.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            // AddOppositeAttackers gets 1, 500 and 550. These are lower than the 550 set on prop,
            // because prop does not reach this call.
            return AddOppositeAttackers(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share),
                            1, 500, 550, speedMultiplyer, false);
        }


        // Easy 3
        MovementPattern[] Easy3(int speedMultiplyer) {
            // Two halves of three attackers at 550. In the first half AttackSide and EscapeSide
            // each come from their own RandomSide call.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            // The first array is built while EscapeSide still holds its independent random value.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // From this point EscapeSide is derived from the new AttackSide, so only the first
            // half has an escape chosen at random.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The second half reuses the share array built once above.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        // Easy 4
        MovementPattern[] Easy4(int speedMultiplyer) {
            // Two halves of three attackers at 500, with an independent random EscapeSide in the
            // first half only.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            // The first half is built before the sides on prop change.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The second half's escape is OppositeSide of its new attack side, no longer the
            // random EscapeSide.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The joined array gets AddOppositeAttackers with 1, 600 and 650, the first use of the
            // higher pair in this file.
            return AddOppositeAttackers(IntegrateMovementPatterns(Pattern),
                                        1, 600, 650, speedMultiplyer, false);
        }

        //Easy 5
        MovementPattern[] Easy5(int speedMultiplyer) {
            // Five attackers spread over three attack columns, both speeds 500, and the escape
            // opposite the attack side.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            // Two one-hit entries at 40 each and RollingBlade at 20 make the three second
            // arguments sum to 100.
            AttackerShare[] share = new AttackerShare[3];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 40);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 40);
            share[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //---------------------------------------------------------------------------

        //Normal 1
        MovementPattern[] Normal1(int speedMultiplyer) {
            // Seven attackers in one column, so entries 0, 2, 4 and 6 shift a column and entries
            // 1, 3 and 5 stay. Two one-hit entries at 50 each.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Normal 2
        MovementPattern[] Normal2(int speedMultiplyer) {
            // Five attackers at 600 with an independent random EscapeSide. Only the InColumnGap
            // flag is random here.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            // InColumnGap takes the value returned by RandomInBetweenGap, while InBetweenGap stays
            // true.
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = true;
            
            // This is the four-entry table used by most builders from here on: one-hit types at 30
            // and 30, a two-hit type at 20 and RollingBlade at 20.
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The disturbed single zigzag goes to AddOppositeAttackers with 1, 600 and 650.
            return AddOppositeAttackers(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share),
                                        1, 600, 650, speedMultiplyer, false);
        }

        // Normal 3
        MovementPattern[] Normal3(int speedMultiplyer) {
            // Two halves of three attackers at 600, with the four-entry share table. The first
            // half's EscapeSide is random and the second half's is derived.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half is built from the original random sides.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // Sides change after the first array exists. EscapeSide follows from the new
            // AttackSide.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The second half reuses the same share entries, so both halves have the same attacker
            // mix.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        // Normal 4
        MovementPattern[] Normal4(int speedMultiplyer) {
            // Same as Normal3, with AddOppositeAttackers applied once to the joined result.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half uses the two independent random sides.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The second half's sides are derived: AttackSide from the first half's AttackSide,
            // and EscapeSide from that.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The arguments 1, 600 and 650 apply to the joined array of both halves.
            return AddOppositeAttackers(IntegrateMovementPatterns(Pattern), 
                                        1, 600, 650, speedMultiplyer, false);
        }

        //Normal 5
        MovementPattern[] Normal5(int speedMultiplyer) {
            // Two halves of five attackers at 450, each with its escape opposite its attack side.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half has three shifted entries, indices 0, 2 and 4, out of five.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // AttackSide becomes its opposite, and EscapeSide is recomputed from it so the two
            // stay paired.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The share array is shared with the first half, so the attacker types match across
            // halves.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        //Normal 6
        MovementPattern[] Normal6(int speedMultiplyer) {
            // Two halves of five attackers at the lower speed of 300, each over two attack
            // columns.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 300;
            prop.EscapeSpeed = 300;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half is built before prop's sides change.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // Both sides are updated in order: AttackSide first, then EscapeSide from the new
            // AttackSide.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The same four-entry share array is passed again.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }


        //Normal 7
        MovementPattern[] Normal7(int speedMultiplyer) {
            // Single zigzag of five attackers over four attack columns at 350, with the escape
            // opposite the attack side.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 350;
            prop.EscapeSpeed = 350;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 4;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // No halves and no AddOppositeAttackers call: the disturbed array is returned as it
            // is.
            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Normal 8
        MovementPattern[] Normal8(int speedMultiplyer) {
            // Ten attackers in one column at 450, so five entries, indices 0, 2, 4, 6 and 8, shift
            // a column.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 10;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            // InColumnGap is random and InBetweenGap is forced off. Normal8 is the first builder
            // with that combination.
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = false;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // Returned directly. Normal9 uses the same settings and adds AddOppositeAttackers.
            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Normal 9
        MovementPattern[] Normal9(int speedMultiplyer) {
            // Same settings as Normal8: ten attackers at 450, a random InColumnGap and
            // InBetweenGap off.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 10;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = false;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The only difference from Normal8 is this AddOppositeAttackers call with 1, 600 and
            // 650.
            return AddOppositeAttackers(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share), 
                                        1, 600, 650, speedMultiplyer, false);
        }

        //---------------------------------------------------------------------------

        //Hard 1
        MovementPattern[] Hard1(int speedMultiplyer) {
            // Seven attackers at 600 with an independent random EscapeSide. Four of the seven
            // entries shift.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            // Three entries with second arguments 50, 30 and 20: one-hit, two-hit and
            // RollingBlade.
            AttackerShare[] share = new AttackerShare[3];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomTwoHitAttacker(), 30);
            share[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Hard 2
        MovementPattern[] Hard2(int speedMultiplyer) {
            // Five attackers over two columns at 500. EscapeSide is set to the enum member
            // GridPointSide.Random itself instead of a side picked by RandomSide, so no side is
            // chosen in this method.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            // Both entries are one-hit types from separate RandomOneHitAttacker calls, with second
            // arguments 50 and 30.
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);

            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Hard 3
        MovementPattern[] Hard3(int speedMultiplyer) {
            // Two halves of five attackers at 500, each with its escape opposite its attack side,
            // and the four-entry share table.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half uses the random AttackSide and its opposite.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The second half starts from the opposite side, and EscapeSide is derived again from
            // it.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // Share entries are reused and not drawn again.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        //Hard 4
        MovementPattern[] Hard4(int speedMultiplyer) {
            
            // Ten attackers at 500 with a random InColumnGap and InBetweenGap off, escaping
            // opposite the attack side.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 10;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = false;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // This is the first AddOppositeAttackers call with 2 as its first argument. The other
            // arguments stay 600 and 650.
            return AddOppositeAttackers(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share), 
                                        2, 600, 650, speedMultiplyer, false);
        }

        //Hard 5
        MovementPattern[] Hard5(int speedMultiplyer) {


            // Same layout as Hard4 at 550, without AddOppositeAttackers.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 10;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = false;
            
            // The same four-entry share table as Hard4.
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // Returned without further steps.
            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Hard 6
        MovementPattern[] Hard6(int speedMultiplyer) {
            // Five attackers over four attack columns at 450. The layout matches Normal7 at a
            // higher speed value.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 4;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // Single disturbed zigzag, returned directly.
            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //Hard 7
        MovementPattern[] Hard7(int speedMultiplyer) {

            // Two halves of five attackers over two attack columns at 350. The layout matches
            // Normal6 with a different speed value.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 350;
            prop.EscapeSpeed = 350;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half is built from the random AttackSide.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // AttackSide becomes its opposite before the second build, and EscapeSide follows it.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The second half reuses the same share table.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        //Hard 8
        MovementPattern[] Hard8(int speedMultiplyer) {
            // Two halves of five attackers in one column at 500. The layout matches Hard3.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half comes from the original sides.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The sides change for the second half, with EscapeSide recomputed after AttackSide.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The second call of CreateLinePattern reads prop after the side change.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        //Hard 9
        MovementPattern[] Hard9(int speedMultiplyer) {
            // Two halves of three attackers at 650, the highest speed value in the file. The first
            // half's EscapeSide is random.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 650;
            prop.EscapeSpeed = 650;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half keeps the independent random EscapeSide.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The second half derives EscapeSide from its new AttackSide and drops the random one.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // Both halves draw from the share entries made once above.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }


        //Hard 10
        MovementPattern[] Hard10(int speedMultiplyer) {
            // Two halves of five attackers at 600. InColumnGap is off and only InBetweenGap is
            // random, the reverse of Normal8.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = false;
            // RandomInBetweenGap runs once, so both halves get the same InBetweenGap value,
            // because prop is reused.
            prop.InBetweenGap = RandomInBetweenGap();
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half is built with the random EscapeSide.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // Sides change for the second half, and InBetweenGap keeps its single random value.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The second half reuses both the share array and the gap choice.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        //---------------------------------------------------------------------------

        //VeryHard 1
        MovementPattern[] VeryHard1(int speedMultiplyer) {
            // Five attackers over two columns at 450. EscapeSide holds GridPointSide.Random
            // itself, as in Hard2.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            // Two entries with second arguments 80 and 20: one-hit and two-hit, with no
            // RollingBlade.
            AttackerShare[] share = new AttackerShare[2];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 80);
            share[1] = new AttackerShare(RandomTwoHitAttacker(), 20);

            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //VeryHard 2
        MovementPattern[] VeryHard2(int speedMultiplyer) {
            // Seven attackers in one column at 600. EscapeSide is GridPointSide.Random, and four
            // of the seven entries shift.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            // The same 50, 30, 20 three-entry table as Hard1.
            AttackerShare[] share = new AttackerShare[3];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            share[1] = new AttackerShare(RandomTwoHitAttacker(), 30);
            share[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }

        //VeryHard 3
        MovementPattern[] VeryHard3(int speedMultiplyer) {

            // Two halves of five attackers at 550, with InColumnGap off, a random InBetweenGap and
            // a random first-half EscapeSide.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = false;
            prop.InBetweenGap = RandomInBetweenGap();
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half uses the independent random sides.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The second half's sides follow from the new AttackSide.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // AddOppositeAttackers gets 2, 600 and 650 on the joined array.
            return AddOppositeAttackers(IntegrateMovementPatterns(Pattern),
                                        2, 600, 650, speedMultiplyer, false);
        }

        //VeryHard 4
        MovementPattern[] VeryHard4(int speedMultiplyer) {
            // Two halves of five attackers at 400, each escaping opposite its attack side.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half is built before prop changes.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // AttackSide becomes its opposite, and EscapeSide is then derived from it.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The same 2, 600, 650 arguments as VeryHard3, applied once to both halves.
            return AddOppositeAttackers(IntegrateMovementPatterns(Pattern),
                                        2, 600, 650, speedMultiplyer, false);
        }

        //VeryHard 5
        MovementPattern[] VeryHard5(int speedMultiplyer) {
            // Two halves of five attackers at 450 in one column, with the four-entry share table.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 450;
            prop.EscapeSpeed = 450;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half uses the random AttackSide.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // AttackSide is changed for the second half, and EscapeSide is recomputed afterwards.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // Same share entries as the first half.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        //VeryHard 6
        MovementPattern[] VeryHard6(int speedMultiplyer) {
            
            // Two halves of ten attackers at 350, with a random InColumnGap and InBetweenGap off.
            // Each half shifts five of its ten entries.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 10;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 350;
            prop.EscapeSpeed = 350;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = false;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half is built before the side change.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // The second half's sides follow from the new AttackSide, and the gap flags keep the
            // values set above.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // The second half reuses the share table and the single random InColumnGap value.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        //VeryHard 7
        MovementPattern[] VeryHard7(int speedMultiplyer) {

            // Two halves of five attackers at 600, with a random InColumnGap and InBetweenGap off.
            List<MovementPattern[]> Pattern = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = false;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // The first half comes from the original random AttackSide.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            // AttackSide becomes its opposite, and EscapeSide is recomputed from it.
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);

            // Same share entries and gap flags as the first half.
            Pattern.Add(ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share));

            return IntegrateMovementPatterns(Pattern);
        }

        //VeryHard 8
        MovementPattern[] VeryHard8(int speedMultiplyer) {

            // Five attackers over six attack columns at 380, the most columns in the file. Which
            // entries shift depends on the order in which CreateLinePattern lays out the columns.
            AttackWaveProp prop = new AttackWaveProp();

            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 380;
            prop.EscapeSpeed = 380;
            prop.SpeedMultiplyer = speedMultiplyer;
            
            prop.NumOfAttackColumns = 6;
            prop.InColumnGap = true;
            prop.InBetweenGap = true;
            
            AttackerShare[] share = new AttackerShare[4];
            share[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            share[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            share[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // A single disturbed zigzag, returned without halves or AddOppositeAttackers.
            return ByShareDisturb(CreateZigZagFromLinePattern(CreateLinePattern(prop)), share);
        }


    }
}

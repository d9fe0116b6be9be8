/*
 * Builds the "Diamond Attack" wave family. Each wave method fills a new AttackWaveProp with an
 * attack side, an escape side, speeds, the caller's speed multiplier and gap flags. It then asks
 * CreateDiamondPattern for a small or medium diamond of slots created with AttackerType.Uknown,
 * and passes those slots to UniformDisturb or ByShareDisturb together with an attacker type or a
 * weighted AttackerShare table. Some waves build two diamonds from one prop, flipping the attack
 * side between them, and merge the two arrays with IntegrateMovementPatterns. Others pass a single
 * typed diamond through AddOppositeAttackers. The constructor registers every wave method in
 * per-difficulty lists, and whoever invokes one supplies the multiplier. The diamond builders draw
 * a random centre row with UnityEngine.Random and lay fixed row and coordinate offsets around it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
    /// <summary>
    /// Every wave method creates its own AttackWaveProp and makes its random draws (sides, centre
    /// row, attacker picks) inside the call. Invoking the same registered method twice therefore
    /// gives two independently randomised waves; nothing is fixed at construction.
    /// </summary>
    public class DiamondAttackWave : AttackWavePattern
    {
        /// <summary>
        /// Selects the layout in CreateDiamondPattern, with underlying values 0, 1 and 2. Only
        /// Samll and Medium have a case there; Big reaches the default branch and yields null.
        /// </summary>
        private enum DiamondType
        {
            Samll = 0,
            Medium,
            Big
        }

        /// <summary>
        /// Passes the grid to the base constructor, sets Name and registers the wave builders as
        /// method groups: six very easy, five easy, five normal, six hard and four very hard. Each
        /// registered method takes the speed multiplier as its only argument and returns a newly
        /// built MovementPattern array. A wave method that is not added here belongs to none of
        /// these lists.
        /// </summary>
        public DiamondAttackWave(PlayGrid playgrid)
            : base(playgrid)
        {
            Name = "Diamond Attack";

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

            VeryHardPatterns.Add(VeryHard1);
            VeryHardPatterns.Add(VeryHard2);
            VeryHardPatterns.Add(VeryHard3);
            VeryHardPatterns.Add(VeryHard4);
        }

        /// <summary>
        /// Simplest wave: one small diamond at speed 500, with the attack side drawn at random and
        /// the escape side opposite to it. Instead of a weighted table, UniformDisturb receives a
        /// single attacker type drawn by RandomOneHitAttacker.
        /// </summary>
        MovementPattern[] VeryEasy1(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            // The prop is mutable and CreateDiamondPattern reads its fields when called. Every
            // field must therefore be set before the diamond is built; a field assigned afterwards
            // has no effect on that diamond.
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            // OppositeSide works from the side just drawn, so AttackSide has to be assigned before
            // this line. Reordering the two would derive the escape from an unset side.
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            // InBetweenGap true makes CreateSamllDiamond place its upper and lower rows two away
            // from the centre and narrows the centre-row draw. InColumnGap false keeps the
            // coordinates after the row at 1, 2 and 3.
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            // CreateDiamondPattern runs first and returns five slots typed AttackerType.Uknown.
            // UniformDisturb then receives those slots with the one drawn type, and its result is
            // copied into the list that is returned as an array.
            movements.AddRange(UniformDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), RandomOneHitAttacker()));
            return movements.ToArray();
        }

        /// <summary>
        /// Same small diamond, sides and speeds as VeryEasy1. Here the slots are typed through a
        /// fixed three-entry weighted table instead of a single attacker.
        /// </summary>
        MovementPattern[] VeryEasy2(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            // Weights are 20, 40 and 40, summing to 100. Every share table in this class sums to
            // 100: 20/40/40, 10/45/45, 20/20/30/30, 20/50/15/15, 20/55/15/10, 20/30/30/20,
            // 20/25/25/30 and 20/60/20.
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(AttackerType.YellowMouse, 40),
                new AttackerShare(AttackerType.GreenMouse, 40),
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Differs from VeryEasy2 only in the escape side. It is set to the GridPointSide.Random
        /// member itself instead of being derived from the attack side.
        /// </summary>
        MovementPattern[] VeryEasy3(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            // The Random member is stored as is rather than turned into a concrete side here.
            // Compare VeryEasy4, which draws a concrete escape side immediately through
            // RandomSide().
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(AttackerType.YellowMouse, 40),
                new AttackerShare(AttackerType.GreenMouse, 40),
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Attack and escape sides come from two separate RandomSide calls. Nothing links them,
        /// unlike the waves that use OppositeSide.
        /// </summary>
        MovementPattern[] VeryEasy4(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = RandomSide();
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(AttackerType.YellowMouse, 40),
                new AttackerShare(AttackerType.GreenMouse, 40),
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Two small diamonds built from one prop and one share table. The second is built after
        /// the attack side is flipped, so the wave arrives from both sides, and
        /// IntegrateMovementPatterns merges the two arrays.
        /// </summary>
        MovementPattern[] VeryEasy5(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            // Holds one typed array per diamond until IntegrateMovementPatterns combines them. The
            // order of the Add calls is the order in which the arrays are passed on.
            List<MovementPattern[]> movePatterns = new List<MovementPattern[]>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(AttackerType.YellowMouse, 40),
                new AttackerShare(AttackerType.GreenMouse, 40),
            };
            // The first diamond is fully built and typed here, before the prop is touched again.
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            // Changing the shared prop leaves the first diamond as built, because its
            // CreateMovemmentPattern calls already received the old field values as arguments.
            // Example: if RandomSide gave side A, the first diamond attacks from A and escapes to
            // OppositeSide(A). The second attacks from OppositeSide(A) and escapes to OppositeSide
            // of that.
            attackwaveProp.AttackSide = OppositeSide(attackwaveProp.AttackSide);
            // Must come after the flip above, so the escape side is derived from the new attack
            // side rather than the original one.
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            // CreateSamllDiamond draws a fresh centre row for this call, so the two diamonds can
            // sit on different rows even though they share speeds, flags and the share table.
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            movements.AddRange(IntegrateMovementPatterns(movePatterns));
            return movements.ToArray();
        }

        /// <summary>
        /// The only very easy wave with a medium diamond, which has thirteen slots instead of five.
        /// RollingBlade's weight drops to 10, and the remaining 90 is split between two separate
        /// RandomOneHitAttacker draws.
        /// </summary>
        MovementPattern[] VeryEasy6(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
            };
            // Every wave in this class sets InBetweenGap to true, so DiamondType.Medium always
            // takes CreateMediumDiamondWithGap here. That layout spreads thirteen slots over rows
            // centre-4 to centre+4.
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Medium), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// The easy tier raises both speeds to 550. This table adds a fixed Rat entry, giving four
        /// weighted entries of 20, 20, 30 and 30.
        /// </summary>
        MovementPattern[] Easy1(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 550;
            attackwaveProp.EscapeSpeed = 550;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(AttackerType.Rat, 20),
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 30)
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Small diamond at 550 with the GridPointSide.Random member as escape side. The table
        /// holds RollingBlade plus two RandomOneHitAttacker draws.
        /// </summary>
        MovementPattern[] Easy2(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 550;
            attackwaveProp.EscapeSpeed = 550;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 40),
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Same diamond, sides and table as Easy2. The typed slots are then passed to
        /// AddOppositeAttackers with the fixed arguments 2, 500, 550 and true and the caller's
        /// multiplier.
        /// </summary>
        MovementPattern[] Easy3(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 550;
            attackwaveProp.EscapeSpeed = 550;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[] { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 40) };
            // Order matters here: ByShareDisturb types the slots before AddOppositeAttackers
            // receives them, and only AddOppositeAttackers' return value goes into the list.
            movements.AddRange(
                AddOppositeAttackers(
                    ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare),
                    2, 500, 550, speedMultiplyer, true));
            return movements.ToArray();
        }

        /// <summary>
        /// Two-diamond wave built the same way as VeryEasy5, at speed 550 and with two
        /// RandomOneHitAttacker draws in the table.
        /// </summary>
        MovementPattern[] Easy4(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            List<MovementPattern[]> movePatterns = new List<MovementPattern[]>();

            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 550;
            attackwaveProp.EscapeSpeed = 550;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 40)
            };
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            // Flip first, then derive the escape from the flipped side. Swapping the two
            // assignments would give the second diamond an escape on the same side as its attack.
            attackwaveProp.AttackSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            movements.AddRange(IntegrateMovementPatterns(movePatterns));
            return movements.ToArray();
        }

        /// <summary>
        /// Medium diamond at 550 with the 10/45/45 table. Apart from the speeds it is the same as
        /// VeryEasy6.
        /// </summary>
        MovementPattern[] Easy5(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 550;
            attackwaveProp.EscapeSpeed = 550;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Medium), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Normal tier at 600: one small diamond whose largest entry, weight 50, goes to one type
        /// picked by RandomAttackerFrom from Rat, YellowMouseCup and GreenMouseCup.
        /// </summary>
        MovementPattern[] Normal1(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 600;
            attackwaveProp.EscapeSpeed = 600;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            // RandomAttackerFrom is evaluated once, when the array is built. That 50 share
            // therefore belongs to a single type for the whole diamond, not a fresh pick per slot.
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomAttackerFrom(AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup), 50),
                new AttackerShare(AttackerType.GreenMouse, 15),
                new AttackerShare(AttackerType.YellowMouse, 15)
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Fixed table with Rat as the largest share (55) at speed 600. Attack and escape sides
        /// come from two separate RandomSide draws.
        /// </summary>
        MovementPattern[] Normal2(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = RandomSide();
            attackwaveProp.AttackSpeed = 600;
            attackwaveProp.EscapeSpeed = 600;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(AttackerType.Rat, 55),
                new AttackerShare(AttackerType.GreenMouse, 15),
                new AttackerShare(AttackerType.YellowMouse, 10)
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Two flipped small diamonds at 550. The table adds a RandomTwoHitAttacker entry of weight
        /// 20 alongside RollingBlade and two one-hit draws.
        /// </summary>
        MovementPattern[] Normal3(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            List<MovementPattern[]> movePatterns = new List<MovementPattern[]>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 550;
            attackwaveProp.EscapeSpeed = 550;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            // The same array, with its types already drawn, is passed to both ByShareDisturb calls
            // below. Both halves of the wave therefore use one set of attacker types.
            AttackerShare[] attackerShare = new AttackerShare[]  {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 30),
                new AttackerShare(RandomOneHitAttacker(), 30), 
                new AttackerShare(RandomTwoHitAttacker(), 20)
            };
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            attackwaveProp.AttackSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            movements.AddRange(IntegrateMovementPatterns(movePatterns));
            return movements.ToArray();
        }

        /// <summary>
        /// Medium diamond at 550 with the 10/45/45 table. Attack and escape sides are drawn
        /// independently.
        /// </summary>
        MovementPattern[] Normal4(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = RandomSide();
            attackwaveProp.AttackSpeed = 550;
            attackwaveProp.EscapeSpeed = 550;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Medium), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Same structure as Easy3 but at base speed 600. AddOppositeAttackers receives 2, 600, 650
        /// and true instead of 2, 500, 550 and true.
        /// </summary>
        MovementPattern[] Normal5(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 600;
            attackwaveProp.EscapeSpeed = 600;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 40),
                new AttackerShare(RandomOneHitAttacker(), 40),
            };
            movements.AddRange(
                AddOppositeAttackers(
                    ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare),
                    2, 600, 650, speedMultiplyer, true));
            return movements.ToArray();
        }

        /// <summary>
        /// Medium diamond at speed 500 with escape opposite the attack side. It uses the four-entry
        /// table whose second entry is one draw among Rat, YellowMouseCup and GreenMouseCup.
        /// </summary>
        MovementPattern[] Hard1(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide =  OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomAttackerFrom(AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup), 20),
                new AttackerShare(AttackerType.GreenMouse, 30),
                new AttackerShare(AttackerType.YellowMouse, 30)
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Medium), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Two flipped small diamonds sharing the Hard1 table. The RandomAttackerFrom draw is made
        /// once here, so both diamonds share the same picked type, unlike VeryHard2.
        /// </summary>
        MovementPattern[] Hard2(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            List<MovementPattern[]> movePatterns = new List<MovementPattern[]>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomAttackerFrom(AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup), 20),
                new AttackerShare(AttackerType.GreenMouse, 30),
                new AttackerShare(AttackerType.YellowMouse, 30)
            };
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            attackwaveProp.AttackSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            movements.AddRange(IntegrateMovementPatterns(movePatterns));
            return movements.ToArray();
        }

        /// <summary>
        /// Two flipped small diamonds at 500 with weights 20/25/25/30. The largest share goes to
        /// the RandomTwoHitAttacker entry.
        /// </summary>
        MovementPattern[] Hard3(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            List<MovementPattern[]> movePatterns = new List<MovementPattern[]>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 25),
                new AttackerShare(RandomOneHitAttacker(), 25), 
                new AttackerShare(RandomTwoHitAttacker(), 30)
            };
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            attackwaveProp.AttackSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            movements.AddRange(IntegrateMovementPatterns(movePatterns));
            return movements.ToArray();
        }

        /// <summary>
        /// Medium diamond at 500 with the GridPointSide.Random member as escape and the 10/45/45
        /// table.
        /// </summary>
        MovementPattern[] Hard4(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 10),
                new AttackerShare(RandomOneHitAttacker(), 45),
                new AttackerShare(RandomOneHitAttacker(), 45),
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Medium), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Small diamond at 600 with a three-entry 20/60/20 table, then passed to
        /// AddOppositeAttackers with 2, 600, 650 and true.
        /// </summary>
        MovementPattern[] Hard5(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 600;
            attackwaveProp.EscapeSpeed = 600;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 60),
                new AttackerShare(RandomTwoHitAttacker(), 20),
            };
            movements.AddRange(
                AddOppositeAttackers(
                    ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare),
                    2, 600, 650, speedMultiplyer, true));
            return movements.ToArray();
        }

        /// <summary>
        /// Medium-diamond counterpart of Hard5, with the escape opposite the attack side. The base
        /// speeds are 500, while AddOppositeAttackers still receives 600 and 650.
        /// </summary>
        MovementPattern[] Hard6(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 500;
            attackwaveProp.EscapeSpeed = 500;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 60),
                new AttackerShare(RandomTwoHitAttacker(), 20),
            };
            movements.AddRange(
                AddOppositeAttackers(
                    ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Medium), attackerShare),
                    2, 600, 650, speedMultiplyer, true));
            return movements.ToArray();
        }

        /// <summary>
        /// Medium diamond at speed 450 with the GridPointSide.Random member as escape and the
        /// 20/20/30/30 table.
        /// </summary>
        MovementPattern[] VeryHard1(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 450;
            attackwaveProp.EscapeSpeed = 450;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomAttackerFrom(AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup), 20),
                new AttackerShare(AttackerType.GreenMouse, 30),
                new AttackerShare(AttackerType.YellowMouse, 30)
            };
            movements.AddRange(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Medium), attackerShare));
            return movements.ToArray();
        }

        /// <summary>
        /// Two small diamonds at 450. The second attacks from the flipped side but keeps a random
        /// escape, and its second table entry is drawn again between the two builds.
        /// </summary>
        MovementPattern[] VeryHard2(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            List<MovementPattern[]> movePatterns = new List<MovementPattern[]>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 450;
            attackwaveProp.EscapeSpeed = 450;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomAttackerFrom(AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup), 20),
                new AttackerShare(AttackerType.GreenMouse, 30),
                new AttackerShare(AttackerType.YellowMouse, 30)
            };
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));
            attackwaveProp.AttackSide = OppositeSide(attackwaveProp.AttackSide);
            // Unlike the other two-diamond waves, the escape side is reset to the
            // GridPointSide.Random member here instead of being derived from the flipped attack
            // side.
            attackwaveProp.EscapeSide = GridPointSide.Random;
            // Replaces entry 1 in place after the first diamond has been typed, so the second
            // diamond may use a different Rat or Cup type. The other three entries are reused
            // unchanged.
            attackerShare[1] = new AttackerShare(RandomAttackerFrom(AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup), 20);
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            movements.AddRange(IntegrateMovementPatterns(movePatterns));
            return movements.ToArray();
        }

        /// <summary>
        /// Same structure and 20/25/25/30 table as Hard3, but at speed 550.
        /// </summary>
        MovementPattern[] VeryHard3(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            List<MovementPattern[]> movePatterns = new List<MovementPattern[]>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.AttackSpeed = 550;
            attackwaveProp.EscapeSpeed = 550;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[]  {
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 25),
                new AttackerShare(RandomOneHitAttacker(), 25), 
                new AttackerShare(RandomTwoHitAttacker(), 30)
            };
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            attackwaveProp.AttackSide = OppositeSide(attackwaveProp.AttackSide);
            attackwaveProp.EscapeSide = OppositeSide(attackwaveProp.AttackSide);
            movePatterns.Add(ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Samll), attackerShare));

            movements.AddRange(IntegrateMovementPatterns(movePatterns));
            return movements.ToArray();
        }

        /// <summary>
        /// Medium diamond at 450 with random escape and the 20/60/20 table, passed to
        /// AddOppositeAttackers with 2, 600, 650 and true.
        /// </summary>
        MovementPattern[] VeryHard4(int speedMultiplyer)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            AttackWaveProp attackwaveProp = new AttackWaveProp();
            attackwaveProp.AttackSide = RandomSide();
            attackwaveProp.EscapeSide = GridPointSide.Random;
            attackwaveProp.AttackSpeed = 450;
            attackwaveProp.EscapeSpeed = 450;
            attackwaveProp.SpeedMultiplyer = speedMultiplyer;
            attackwaveProp.InBetweenGap = true;
            attackwaveProp.InColumnGap = false;
            AttackerShare[] attackerShare = new AttackerShare[3]  { 
                new AttackerShare(AttackerType.RollingBlade, 20),
                new AttackerShare(RandomOneHitAttacker(), 60),
                new AttackerShare(RandomTwoHitAttacker(), 20),
            };
            movements.AddRange(
                AddOppositeAttackers(
                    ByShareDisturb(CreateDiamondPattern(attackwaveProp, DiamondType.Medium), attackerShare),
                    2, 600, 650, speedMultiplyer, true));
            return movements.ToArray();
        }

        /// <summary>
        /// Builds five untyped slots shaped as a diamond: one tip at coordinate 1, three slots
        /// stacked at the middle coordinate, and one tip at the far coordinate, all around a random
        /// centre row. The centre range keeps the outer rows between 1 and PlayGrid.Rows. Example
        /// with Rows = 10, InBetweenGap true, InColumnGap false and a drawn centre of 6: slots
        /// (6,2), (4,2), (8,2), (6,1) and (6,3).
        /// </summary>
        MovementPattern[] CreateSamllDiamond(AttackWaveProp prop)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            int centerRow = 0;
            int heightShift = 0;
            int gapShift = 0;
            if (prop.InBetweenGap)
            {
                // Unity's integer Random.Range excludes its maximum, so the centre is 3 to Rows-2.
                // With the outer rows at centre-2 and centre+2, the diamond reaches row 1 at the
                // lowest draw and row Rows at the highest.
                centerRow = Random.Range(3, PlayGrid.Rows - 1);
                heightShift = 1;
            }
            else 
            {
                // Without the row gap the outer rows are centre-1 and centre+1, so the centre
                // range widens to 2 to Rows-1 and the extremes still reach rows 1 and Rows.
                centerRow = Random.Range(2, PlayGrid.Rows);
            }
            if (prop.InColumnGap)
            {
                // Moves the middle coordinate from 2 to 3. Together with the far tip moving to 5
                // below, the coordinates become 1, 3, 5 instead of 1, 2, 3.
                gapShift = 1;
            }
            // Slots are added in a fixed order: middle-column centre, upper, lower, near tip, far
            // tip. All use AttackerType.Uknown and take speeds, sides and multiplier from the prop
            // as they stand at this call.
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 2 + gapShift, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 1 - heightShift, 2 + gapShift, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 1 + heightShift, 2 + gapShift, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 1, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            if (prop.InColumnGap)
            {
                movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 5, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                    prop.EscapeSide, prop.SpeedMultiplyer));
            }
            else
            {
                movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                    prop.EscapeSide, prop.SpeedMultiplyer));
            }
            return movements.ToArray();
        }

        /// <summary>
        /// Thirteen untyped slots on every other row and coordinate: 1, 3, 5, 7 and 9 hold 1, 3, 5,
        /// 3 and 1 slots, with rows spaced by 2. Random.Range(5, Rows-3) gives a centre of 5 to
        /// Rows-4, keeping rows centre-4 and centre+4 within 1 and Rows. That range holds a value
        /// only when Rows is at least 9. Example: Rows = 12 gives centres 5 to 8, and a centre of 5
        /// uses rows 1, 3, 5, 7 and 9.
        /// </summary>
        MovementPattern[] CreateMediumDiamondWithGap(AttackWaveProp prop)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            int centerRow = Random.Range(5, PlayGrid.Rows - 3);
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 1, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 2, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 2, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 5, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 2, 5, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 2, 5, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            // The widest coordinate reaches rows centre-4 and centre+4. These two slots set the
            // lower bound of 5 and the upper bound of Rows-4 on the centre draw.
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 4, 5, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 4, 5, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 7, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 2, 7, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 2, 7, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 9, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            return movements.ToArray();
        }

        /// <summary>
        /// Same 1, 3, 5, 3, 1 shape packed into adjacent coordinates 1 to 5 and rows centre-2 to
        /// centre+2. Random.Range(3, Rows-1) gives centres 3 to Rows-2 for that span. Example: Rows
        /// = 10 and a centre of 4 cover rows 2 to 6.
        /// </summary>
        MovementPattern[] CreateMediumDiamondWithoutGap(AttackWaveProp prop)
        {
            List<MovementPattern> movements = new List<MovementPattern>();
            int centerRow = Random.Range(3, PlayGrid.Rows - 1);
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 1, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 2, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 1, 2, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 1, 2, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 1, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 1, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 2, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 2, 3, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 4, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - 1, 4, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + 1, 4, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            movements.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, 5, prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide,
                prop.EscapeSide, prop.SpeedMultiplyer));
            return movements.ToArray();
        }

        /// <summary>
        /// Either gap flag selects the spaced layout; the packed layout is used only when both
        /// flags are false. The spaced layout does not check which flag was set, and always spaces
        /// both rows and coordinates.
        /// </summary>
        MovementPattern[] CreateMediumDiamond(AttackWaveProp prop)
        {
            if (prop.InBetweenGap || prop.InColumnGap)
            {
                return CreateMediumDiamondWithGap(prop);
            }
            else
            {
                return CreateMediumDiamondWithoutGap(prop);
            }
        }

        /// <summary>
        /// Dispatches on DiamondType, and each case builds a new array on every call, so repeated
        /// calls draw new centre rows. Big, or any other value, falls to the default branch and
        /// returns null. Every call in this class passes Samll or Medium.
        /// </summary>
        MovementPattern[] CreateDiamondPattern(AttackWaveProp prop, DiamondType type)
        {
            MovementPattern[] movements = null;
            switch (type)
            {
                case DiamondType.Samll:
                    movements = CreateSamllDiamond(prop);
                    break;
                case DiamondType.Medium:
                    movements = CreateMediumDiamond(prop);
                    break;
                default:
                    break;
            }

            return movements;
        }


    }
}

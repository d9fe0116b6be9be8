/*
 * Builds the "Wing Attack" family of attack waves, each made of chevron formations: a centre
 * attacker with pairs of attackers set above and below it, each pair one column further along. The
 * constructor registers every variant method in one of five inherited difficulty lists; each
 * variant takes a speed multiplier and returns a MovementPattern array. Every variant follows the
 * same path. It fills a fresh AttackWaveProp, gets positions from CreateWingPattern with all types
 * set to AttackerType.Uknown, and then assigns types through UniformDisturb or ByShareDisturb.
 * Some variants also merge two mirrored wings with IntegrateMovementPatterns or pass the result
 * through AddOppositeAttackers. Sides, gaps, centre rows and attacker types come from
 * UnityEngine.Random and the inherited Random helpers, so two calls to the same variant can give
 * different waves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
    /// <summary>
    /// Declares no fields of its own; the only state used is the inherited pattern lists, Name and
    /// PlayGrid, so every variant is built again from scratch on each call.
    /// </summary>
    public class WingAttackWave : AttackWavePattern
    {
        /// <summary>
        /// Sorts the variants by difficulty: five very easy, six easy, seven normal, eleven hard
        /// and eight very hard. Each method group converts to the lists' element type. A new
        /// private variant that is not added to one of these lists is never reached from this
        /// class.
        /// </summary>
        public WingAttackWave(PlayGrid playGrid) :
            base(playGrid)
        {
            // The base constructor has already run with playGrid by the time this body executes,
            // so PlayGrid is available to CreateWingPattern as soon as a variant is called.
            Name = "Wing Attack";
            VeryEasyPatterns.Add(VeryEasy1);
            VeryEasyPatterns.Add(VeryEasy2);
            VeryEasyPatterns.Add(VeryEasy3);
            VeryEasyPatterns.Add(VeryEasy4);
            VeryEasyPatterns.Add(VeryEasy5);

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
            NormalPatterns.Add(Normal6);
            NormalPatterns.Add(Normal7);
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
            HardPatterns.Add(Hard11);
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
        /// One three-attacker formation that enters from a random side and leaves by the opposite
        /// side. Its attacker types come from one of three fixed recipes, chosen at random.
        /// </summary>
        protected MovementPattern[] VeryEasy1(int speedMultiplyer)
        {
            // A new AttackWaveProp on each call keeps settings such as InColumnGap from carrying
            // over from one wave to the next.
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            // The escape side is derived from AttackSide, so AttackSide has to be assigned before
            // this line.
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            // CreateWingPattern places one formation per attack column, with the copies starting
            // two columns apart, so a value of 1 gives one chevron.
            prop.NumOfAttackColumns = 1;
            // RandomInBetweenGap decides the spacing. When true, CreateWingPattern leaves an empty
            // row between neighbouring attackers (rowGap 2); when false, it packs them into
            // adjacent rows (rowGap 1).
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
            // Unity's integer Random.Range excludes its upper bound, so choice is 1, 2 or 3 and
            // each value has a case. Widening the range without adding cases would return the
            // untyped patterns from CreateWingPattern unchanged, because the switch has no
            // default.
            int choice = UnityEngine.Random.Range(1, 4);
            switch (choice)
            {
                case 1:
                        // Cases 1 and 2 pass a single type to UniformDisturb instead of a list of
                        // weighted shares.
                        patterns = UniformDisturb(patterns, AttackerType.YellowMouse);
                        break;
                case 2:
                        patterns = UniformDisturb(patterns, AttackerType.GreenMouse);
                        break;
                case 3:
                        // The weights are 40, 30 and 30, adding up to 100. Unlike every other
                        // variant here, all three types are named directly instead of being drawn
                        // by RandomOneHitAttacker or RandomTwoHitAttacker.
                        AttackerShare[] shares1 = new AttackerShare[3];
                        shares1[0] = new AttackerShare(AttackerType.RollingBlade, 40);
                        shares1[1] = new AttackerShare(AttackerType.YellowMouse, 30);
                        shares1[2] = new AttackerShare(AttackerType.GreenMouse, 30);
                        patterns = ByShareDisturb(patterns, shares1);
                        break;
            }
            return patterns;
        }

        /// <summary>
        /// Uses the same single three-attacker formation as VeryEasy1, but types it by weight: 40
        /// to one two-hit type drawn at random and 60 to one one-hit type.
        /// </summary>
        private MovementPattern[] VeryEasy2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[2];
            shares[0] = new AttackerShare(RandomTwoHitAttacker(), 40);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 60);

            return ByShareDisturb(patterns, shares);
        }

                /// <summary>
                /// Two formations of three attackers, starting at columns 1 and 3, which makes six
                /// attackers split evenly between two one-hit types.
                /// </summary>
                private MovementPattern[] VeryEasy3(int speedMultiplyer)
        {
                            AttackWaveProp prop = new AttackWaveProp();
                    prop.NumOfAttackers = 3;
                    prop.AttackSide = RandomSide();
                    prop.EscapeSide = OppositeSide(prop.AttackSide);
                    prop.AttackSpeed = 500;
                    prop.EscapeSpeed = 500;
                    prop.SpeedMultiplyer = speedMultiplyer;
                    prop.NumOfAttackColumns = 2;
                    prop.InBetweenGap = RandomInBetweenGap();
                    MovementPattern[] patterns = CreateWingPattern(prop);
                    
                    AttackerShare[] shares = new AttackerShare[2];
                    // RandomOneHitAttacker is called once for each share, so the two shares come
                    // from two separate draws.
                    shares[0] = new AttackerShare(RandomOneHitAttacker(), 50);
                    shares[1] = new AttackerShare(RandomOneHitAttacker(), 50);

                    return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Three formations of three attackers, starting at columns 1, 3 and 5, which makes nine
        /// attackers with an even one-hit mix.
        /// </summary>
        private MovementPattern[] VeryEasy4(int speedMultiplyer)
        {
                            AttackWaveProp prop = new AttackWaveProp();
                    prop.NumOfAttackers = 3;
                    prop.AttackSide = RandomSide();
                    prop.EscapeSide = OppositeSide(prop.AttackSide);
                    prop.AttackSpeed = 500;
                    prop.EscapeSpeed = 500;
                    prop.SpeedMultiplyer = speedMultiplyer;
                    prop.NumOfAttackColumns = 3;
                    prop.InBetweenGap = RandomInBetweenGap();
                    MovementPattern[] patterns = CreateWingPattern(prop);
                    
                    AttackerShare[] shares = new AttackerShare[2];
                    shares[0] = new AttackerShare(RandomOneHitAttacker(), 50);
                    shares[1] = new AttackerShare(RandomOneHitAttacker(), 50);

                    return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Two five-attacker formations, ten attackers in all. Each formation has a centre plus two
        /// pairs, and the pairs sit one and two columns past the centre.
        /// </summary>
        private MovementPattern[] VeryEasy5(int speedMultiplyer)
        {
                            AttackWaveProp prop = new AttackWaveProp();
                    prop.NumOfAttackers = 5;
                    prop.AttackSide = RandomSide();
                    prop.EscapeSide = OppositeSide(prop.AttackSide);
                    prop.AttackSpeed = 500;
                    prop.EscapeSpeed = 500;
                    prop.SpeedMultiplyer = speedMultiplyer;
                    prop.NumOfAttackColumns = 2;
                    prop.InBetweenGap = RandomInBetweenGap();
                    prop.InColumnGap = true;
                    MovementPattern[] patterns = CreateWingPattern(prop);
                    
                    AttackerShare[] shares = new AttackerShare[2];
                    shares[0] = new AttackerShare(RandomOneHitAttacker(), 50);
                    shares[1] = new AttackerShare(RandomOneHitAttacker(), 50);

                    return ByShareDisturb(patterns, shares);
        }
        
        /// <summary>
        /// One five-attacker formation with the same even one-hit mix that the very easy waves use.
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
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[2];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Two three-attacker formations with both legs at 600. The four shares are 30, 30, 20 and
        /// 20, and the last share is always RollingBlade.
        /// </summary>
        private MovementPattern[] Easy2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Two wings from opposite sides. Each wing is built by CreateWingPattern and typed on its
        /// own, and then IntegrateMovementPatterns combines the two typed arrays into one wave.
        /// </summary>
        private MovementPattern[] Easy3(int speedMultiplyer)
        {
            // Holds one typed array per wing, in the order the wings are built.
            List<MovementPattern[]> patternList = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns1 = CreateWingPattern(prop);
            AttackerShare[] shares = new AttackerShare[2];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 50);
            // Typing happens before the merge, so this ByShareDisturb call spreads the shares over
            // the first wing's positions only.
            patternList.Add(ByShareDisturb(patterns1, shares));

            // Now the opposite side
            prop.AttackSide = OppositeSide(prop.AttackSide);
            // Here the new escape side is the opposite of the first wing's escape side. Normal3,
            // Hard4 and others instead derive it from the flipped attack side.
            prop.EscapeSide = OppositeSide(prop.EscapeSide);
            // Each CreateWingPattern call draws its own centre row, so the two wings need not line
            // up vertically.
            MovementPattern[] patterns2 = CreateWingPattern(prop);
            // The same shares array is passed again, so both wings use the one-hit types that were
            // drawn once above.
            patternList.Add(ByShareDisturb(patterns2, shares));
            return IntegrateMovementPatterns(patternList);
        }

        /// <summary>
        /// Two five-attacker formations typed with a 40/40/20 mix. The typed array then goes
        /// through AddOppositeAttackers, which is given one attacker and its own speeds (attack
        /// 500, escape 550).
        /// </summary>
        private MovementPattern[] Easy4(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            // ByShareDisturb runs first and its result is what AddOppositeAttackers receives. The
            // numOfAttackers argument is separate from prop.NumOfAttackers and does not go through
            // CreateWingPattern's clamping.
            return AddOppositeAttackers(ByShareDisturb(patterns, shares), 
                        numOfAttackers: 1, 
                        attackSpeed: 500, 
                        escapeSpeed: 550, 
                        speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Three three-attacker formations (nine attackers) at 500, typed 40/40/20, with one more
        /// attacker requested from AddOppositeAttackers.
        /// </summary>
        private MovementPattern[] Easy5(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return AddOppositeAttackers(ByShareDisturb(patterns, shares), 
                        numOfAttackers: 1, 
                        attackSpeed: 500, 
                        escapeSpeed: 550, 
                        speedMultiplier: speedMultiplyer);
        }
        
        /// <summary>
        /// The escape side is a second, independent RandomSide draw rather than OppositeSide, so it
        /// can equal the attack side. The speed is 550 for both legs.
        /// </summary>
        private MovementPattern[] Easy6(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[2];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 50);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// One five-attacker formation weighted toward tougher types: 20 one-hit, 60 two-hit and 20
        /// RollingBlade.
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
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 20);
            shares[1] = new AttackerShare(RandomTwoHitAttacker(), 60);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(patterns, shares);
        }
        
        /// <summary>
        /// Three three-attacker formations at 600, with shares of 35 and 40 for two one-hit types
        /// and 25 for RollingBlade.
        /// </summary>
        private MovementPattern[] Normal2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 35);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 25);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Two mirrored single-formation wings that are merged first and then typed once.
        /// ByShareDisturb therefore sees both wings together, unlike Easy3, which types each wing
        /// separately.
        /// </summary>
        private MovementPattern[] Normal3(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            // InColumnGap and InBetweenGap come from two separate RandomInBetweenGap calls, so the
            // two flags can differ.
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns1 = CreateWingPattern(prop);

            prop.AttackSide = OppositeSide(prop.AttackSide);
            // AttackSide has already been flipped at this point, so this escape side is the
            // opposite of the second wing's own attack side.
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            MovementPattern[] patterns2 = CreateWingPattern(prop);

            List<MovementPattern[]> patternsList = new List<MovementPattern[]>();
            patternsList.Add(patterns1);
            patternsList.Add(patterns2);
            // The merged array is the only input to the typing step below.
            MovementPattern[] patterns = IntegrateMovementPatterns(patternsList);

            AttackerShare[] shares = new AttackerShare[2];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 55);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 50);
            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Three three-attacker formations with an independently drawn escape side, plus one extra
        /// attacker passed to AddOppositeAttackers at attack 600 and escape 650.
        /// </summary>
        private MovementPattern[] Normal4(int speedMultiplyer)
        {
                            AttackWaveProp prop = new AttackWaveProp();
                    prop.NumOfAttackers = 3;
                    prop.AttackSide = RandomSide();
                    prop.EscapeSide = RandomSide();
                    prop.AttackSpeed = 550;
                    prop.EscapeSpeed = 550;
                    prop.SpeedMultiplyer = speedMultiplyer;
                    prop.NumOfAttackColumns = 3;
                    prop.InBetweenGap = RandomInBetweenGap();
                    MovementPattern[] patterns = CreateWingPattern(prop);
                    
                    AttackerShare[] shares = new AttackerShare[4];
                    shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
                    shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
                    shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
                    shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

                    return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                                numOfAttackers: 1, 
                                attackSpeed: 600, 
                                escapeSpeed: 650, 
                                speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Five formations of three, starting at columns 1, 3, 5, 7 and 9. That makes fifteen
        /// attackers before the extra one, and the wing tips reach column 10.
        /// </summary>
        private MovementPattern[] Normal5(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                        numOfAttackers: 1, 
                        attackSpeed: 500, 
                        escapeSpeed: 550, 
                        speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Two five-attacker formations at 600, typed with the four-share mix, plus one extra
        /// attacker at 500 and 550.
        /// </summary>
        private MovementPattern[] Normal6(int speedMultiplyer)
        {
                            AttackWaveProp prop = new AttackWaveProp();
                    prop.NumOfAttackers = 5;
                    prop.AttackSide = RandomSide();
                    prop.EscapeSide = OppositeSide(prop.AttackSide);
                    prop.AttackSpeed = 600;
                    prop.EscapeSpeed = 600;
                    prop.SpeedMultiplyer = speedMultiplyer;
                    prop.NumOfAttackColumns = 2;
                    prop.InBetweenGap = RandomInBetweenGap();
                    prop.InColumnGap = true;
                    MovementPattern[] patterns = CreateWingPattern(prop);
                    
                    AttackerShare[] shares = new AttackerShare[4];
                    shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
                    shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
                    shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
                    shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

                    return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                                numOfAttackers: 1, 
                                attackSpeed: 500, 
                                escapeSpeed: 550, 
                                speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Two mirrored five-attacker wings of one formation each. Each wing is typed on its own
        /// with the same share draws, and then the two are merged.
        /// </summary>
        private MovementPattern[] Normal7(int speedMultiplyer)
        {
            List<MovementPattern[]> patternList = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns1 = CreateWingPattern(prop);
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);
            patternList.Add(ByShareDisturb(patterns1, shares));

            // Now the opposite side
            prop.AttackSide = OppositeSide(prop.AttackSide);
            // The second wing leaves by the same side it came in from, because its escape side is
            // set equal to its attack side.
            prop.EscapeSide = prop.AttackSide;
            MovementPattern[] patterns2 = CreateWingPattern(prop);
            patternList.Add(ByShareDisturb(patterns2, shares));
            return IntegrateMovementPatterns(patternList);
        }

        /// <summary>
        /// Seven attackers in one packed formation. It covers rows centreRow-3 to centreRow+3, with
        /// the wing pairs in columns 2, 3 and 4.
        /// </summary>
        private MovementPattern[] Hard1(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            // The gap is fixed rather than random here, so the formation spans exactly as many
            // rows as CreateWingPattern leaves attackers.
            prop.InBetweenGap = false;
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[1] = new AttackerShare(RandomTwoHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Nine packed attackers with an independently drawn escape side. If PlayGrid.Rows is below
        /// nine, CreateWingPattern lowers the count to Rows, or to Rows - 1 when Rows is even.
        /// </summary>
        private MovementPattern[] Hard2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 9;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = false;
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[1] = new AttackerShare(RandomTwoHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Two five-attacker formations at 600. Both gap flags and the escape side are drawn at
        /// random and independently.
        /// </summary>
        private MovementPattern[] Hard3(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = RandomSide();
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 35);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 25);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Two mirrored wings of one five-attacker formation each, at 550. Each is typed with the
        /// same four share draws, and then they are merged.
        /// </summary>
        private MovementPattern[] Hard4(int speedMultiplyer)
        {
            List<MovementPattern[]> patternList = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns1 = CreateWingPattern(prop);
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);
            patternList.Add(ByShareDisturb(patterns1, shares));

            // Now the opposite side
            prop.AttackSide = OppositeSide(prop.AttackSide);
            // The escape side is the opposite of the second wing's flipped attack side.
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            MovementPattern[] patterns2 = CreateWingPattern(prop);
            patternList.Add(ByShareDisturb(patterns2, shares));
            return IntegrateMovementPatterns(patternList);
        }

        /// <summary>
        /// Follows Hard4, except that the second wing escapes by its own attack side and the merged
        /// wave also goes through AddOppositeAttackers.
        /// </summary>
        private MovementPattern[] Hard5(int speedMultiplyer)
        {
            List<MovementPattern[]> patternList = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns1 = CreateWingPattern(prop);
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);
            patternList.Add(ByShareDisturb(patterns1, shares));

            // Now the opposite side
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = prop.AttackSide;
            MovementPattern[] patterns2 = CreateWingPattern(prop);
            patternList.Add(ByShareDisturb(patterns2, shares));
            // AddOppositeAttackers is called once, on the merged array, so the request for one
            // attacker covers the whole wave rather than each wing.
            return AddOppositeAttackers(IntegrateMovementPatterns(patternList),
                            numOfAttackers: 1, 
                            attackSpeed: 600, 
                            escapeSpeed: 650, 
                            speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Three five-attacker formations at 500 (fifteen attackers), typed with the four-share
        /// mix, plus one extra attacker at 600 and 650.
        /// </summary>
        private MovementPattern[] Hard6(int speedMultiplyer)
        {
                    AttackWaveProp prop = new AttackWaveProp();
                    prop.NumOfAttackers = 5;
                    prop.AttackSide = RandomSide();
                    prop.EscapeSide = OppositeSide(prop.AttackSide);
                    prop.AttackSpeed = 500;
                    prop.EscapeSpeed = 500;
                    prop.SpeedMultiplyer = speedMultiplyer;
                    prop.NumOfAttackColumns = 3;
                    prop.InBetweenGap = RandomInBetweenGap();
                    prop.InColumnGap = true;
                    MovementPattern[] patterns = CreateWingPattern(prop);
                    
                    AttackerShare[] shares = new AttackerShare[4];
                    shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
                    shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
                    shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
                    shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

                    return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                                numOfAttackers: 1, 
                                attackSpeed: 600, 
                                escapeSpeed: 650, 
                                speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Six three-attacker formations, starting at columns 1 to 11. That makes eighteen
        /// attackers, with wing tips reaching column 12, plus one extra attacker.
        /// </summary>
        private MovementPattern[] Hard7(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 6;
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                        numOfAttackers: 1, 
                        attackSpeed: 600, 
                        escapeSpeed: 650, 
                        speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Mirrored wings of two five-attacker formations each, typed per wing and merged. Both
        /// legs use 350, a lower value than most variants here.
        /// </summary>
        private MovementPattern[] Hard8(int speedMultiplyer)
        {
            List<MovementPattern[]> patternList = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 350;
            prop.EscapeSpeed = 350;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns1 = CreateWingPattern(prop);
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);
            patternList.Add(ByShareDisturb(patterns1, shares));

            // Now the opposite side
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            MovementPattern[] patterns2 = CreateWingPattern(prop);
            patternList.Add(ByShareDisturb(patterns2, shares));
            return IntegrateMovementPatterns(patternList);
        }

        /// <summary>
        /// Five formations of five with the gap forced on, which makes twenty-five attackers. Each
        /// formation occupies rows centreRow-4 to centreRow+4.
        /// </summary>
        private MovementPattern[] Hard9(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 400;
            prop.EscapeSpeed = 400;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 5;
            // Forcing the gap raises each formation's height from 5 rows to 9 (5 attackers plus 4
            // empty rows). This narrows the range CreateWingPattern can draw the centre row from.
            prop.InBetweenGap = true;
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Seven packed attackers at 650, typed with the four-share mix, plus one extra attacker at
        /// 600 and 650.
        /// </summary>
        private MovementPattern[] Hard10(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 7;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 650;
            prop.EscapeSpeed = 650;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = false;
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                                numOfAttackers: 1, 
                                attackSpeed: 600, 
                                escapeSpeed: 650, 
                                speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Nine packed attackers at 650, clamped to the grid height as in Hard2, plus one extra
        /// attacker at 600 and 650.
        /// </summary>
        private MovementPattern[] Hard11(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 9;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 650;
            prop.EscapeSpeed = 650;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = false;
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                                numOfAttackers: 1, 
                                attackSpeed: 600, 
                                escapeSpeed: 650, 
                                speedMultiplier: speedMultiplyer);
        }

        /// <summary>
        /// Same shares and packed single-column layout as Hard1, but with nine attackers.
        /// </summary>
        private MovementPattern[] VeryHard1(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 9;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = false;
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[1] = new AttackerShare(RandomTwoHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(patterns, shares);
        }

        private MovementPattern[] VeryHard2(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 9;
            prop.AttackSide = RandomSide();
            // The GridPointSide.Random value itself is stored as the escape side. RandomSide(), by
            // contrast, picks one side now for the whole wave, so any resolution of this value
            // happens wherever EscapeSide is read later.
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = false;
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[1] = new AttackerShare(RandomTwoHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 20);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Two five-attacker formations at 600, with random gap flags, the stored Random escape
        /// side and a 35/40/25 share mix.
        /// </summary>
        private MovementPattern[] VeryHard3(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 35);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 40);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 25);

            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Three five-attacker formations at 500, with random gap flags and two one-hit shares.
        /// </summary>
        private MovementPattern[] VeryHard4(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 500;
            prop.EscapeSpeed = 500;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 3;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[2];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 55);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 50);
            return ByShareDisturb(patterns, shares);
        }

        /// <summary>
        /// Two mirrored three-attacker wings that are merged and then typed once. The first wing
        /// always escapes to the Right; the second escapes opposite its flipped attack side.
        /// </summary>
        private MovementPattern[] VeryHard5(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            // This escape side is a fixed value and is not derived from the random attack side
            // drawn above.
            prop.EscapeSide = GridPointSide.Right;
            prop.AttackSpeed = 600;
            prop.EscapeSpeed = 600;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InColumnGap = RandomInBetweenGap();
            prop.InBetweenGap = RandomInBetweenGap();
            MovementPattern[] patterns1 = CreateWingPattern(prop);
            // Now the opposite side
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            MovementPattern[] patterns2 = CreateWingPattern(prop);
            List<MovementPattern[]> patternList = new List<MovementPattern[]>();
            patternList.Add(patterns1);
            patternList.Add(patterns2);
            MovementPattern[] patterns = IntegrateMovementPatterns(patternList);
            AttackerShare[] shares = new AttackerShare[3];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 50);
            shares[1] = new AttackerShare(RandomTwoHitAttacker(), 30);
            shares[2] = new AttackerShare(AttackerType.RollingBlade, 20);
            return ByShareDisturb(patterns, shares);
        }


        /// <summary>
        /// Same structure as Hard8, mirrored wings of two five-attacker formations typed per wing,
        /// but at speed 380.
        /// </summary>
        private MovementPattern[] VeryHard6(int speedMultiplyer)
        {
            List<MovementPattern[]> patternList = new List<MovementPattern[]>();
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 380;
            prop.EscapeSpeed = 380;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 2;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns1 = CreateWingPattern(prop);
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);
            patternList.Add(ByShareDisturb(patterns1, shares));

            // Now the opposite side
            prop.AttackSide = OppositeSide(prop.AttackSide);
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            MovementPattern[] patterns2 = CreateWingPattern(prop);
            patternList.Add(ByShareDisturb(patterns2, shares));
            return IntegrateMovementPatterns(patternList);
        }


        /// <summary>
        /// One five-attacker formation at 700 with the stored Random escape side.
        /// AddOppositeAttackers is then asked for three extra attackers.
        /// </summary>
        private MovementPattern[] VeryHard7(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 5;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = GridPointSide.Random;
            prop.AttackSpeed = 700;
            prop.EscapeSpeed = 700;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 1;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns = CreateWingPattern(prop);
                                
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            // This is the only call in this class that passes showWarning, and it sets it to
            // false; the other AddOppositeAttackers calls use its default.
            return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                                numOfAttackers: 3, 
                                attackSpeed: 600, 
                                escapeSpeed: 650, 
                                speedMultiplier: speedMultiplyer,
                                showWarning: false);
        }


        /// <summary>
        /// Seven three-attacker formations, starting at columns 1 to 13 with wing tips at column
        /// 14. That makes twenty-one attackers, plus one extra attacker at 650 and 700.
        /// </summary>
        private MovementPattern[] VeryHard8(int speedMultiplyer)
        {
            AttackWaveProp prop = new AttackWaveProp();
            prop.NumOfAttackers = 3;
            prop.AttackSide = RandomSide();
            prop.EscapeSide = OppositeSide(prop.AttackSide);
            prop.AttackSpeed = 550;
            prop.EscapeSpeed = 550;
            prop.SpeedMultiplyer = speedMultiplyer;
            prop.NumOfAttackColumns = 7;
            prop.InBetweenGap = RandomInBetweenGap();
            prop.InColumnGap = true;
            MovementPattern[] patterns = CreateWingPattern(prop);
                    
            AttackerShare[] shares = new AttackerShare[4];
            shares[0] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[1] = new AttackerShare(RandomOneHitAttacker(), 30);
            shares[2] = new AttackerShare(RandomTwoHitAttacker(), 20);
            shares[3] = new AttackerShare(AttackerType.RollingBlade, 20);

            return AddOppositeAttackers(ByShareDisturb(patterns, shares),
                        numOfAttackers: 1, 
                        attackSpeed: 650, 
                        escapeSpeed: 700, 
                        speedMultiplier: speedMultiplyer);
        }



        /// <summary>
        /// Places NumOfAttackColumns copies of one chevron. Each copy has a centre attacker at
        /// (centerRow, col) and, for k = 1 to (N-1)/2, a pair at rows centerRow ± k*rowGap in
        /// column col + k. The result holds NumOfAttackColumns times N patterns, where N is the
        /// adjusted count, all of type AttackerType.Uknown. Example: N = 3, packed, centerRow 4 and
        /// two columns give (4,1), (3,2), (5,2), (4,3), (3,4) and (5,4).
        /// </summary>
        private MovementPattern[] CreateWingPattern(AttackWaveProp prop)
        {
            List<MovementPattern> patterns = new List<MovementPattern>();
            // The count is clamped into 1..PlayGrid.Rows, so a zero or negative request becomes a
            // single attacker.
            if (prop.NumOfAttackers < 1)
            {
                prop.NumOfAttackers = 1;
            }

            // A count larger than the grid height is cut down to Rows before the parity step
            // below.
            if (prop.NumOfAttackers > PlayGrid.Rows)
            {
                prop.NumOfAttackers = PlayGrid.Rows;
            }
            
            // The count has to be odd, so that one centre plus (N-1)/2 pairs uses every attacker.
            // An even request such as 4 becomes 3, and an even cap such as Rows = 12 becomes 11.
            if (prop.NumOfAttackers % 2 == 0)
            {
                prop.NumOfAttackers -= 1;
            }

            int gap = 0;
            int numOfAffectedRows = 0;
            int rowGap = 0;
            // With the gap on, N attackers and N-1 empty rows span 2N-1 rows, with neighbours two
            // rows apart. Without the gap they span N rows, one row apart. For N = 5 that is 9
            // rows with the gap and 5 without.
            if (prop.InBetweenGap)
            {
                gap = prop.NumOfAttackers - 1;
                numOfAffectedRows = prop.NumOfAttackers + gap;
                rowGap = 2;
            }
            else
            {
                gap = 0;
                numOfAffectedRows = prop.NumOfAttackers;
                rowGap = 1;
            }

            // center counts the rows from the middle of the formation to one edge, the middle
            // included. The span is always odd (2N-1 or an odd N), so both halves are equal and
            // the outermost pair sits exactly center-1 rows from centerRow. For a 9-row span,
            // center is 5.
            int center = (numOfAffectedRows - 1) / 2 + 1;
            // Unity's integer Random.Range excludes its upper bound, so centerRow falls between
            // center and Rows-center+1. That keeps centerRow ± (center-1) between 1 and Rows.
            // Example: with Rows 12 and center 5 the call is Range(5, 9), giving 5 to 8, and
            // centerRow 8 puts the bottom pair on row 12.
            int centerRow = UnityEngine.Random.Range(center , PlayGrid.Rows - center + 2);
            // col steps by two, so the copies start at odd columns from 1 to
            // 2*NumOfAttackColumns-1. A NumOfAttackColumns of zero or less runs no iterations and
            // returns an empty array.
            for (int col=1; col <= (prop.NumOfAttackColumns * 2); col+=2)
            {
                // The centre attacker is added first in its copy. The speeds, sides and multiplier
                // from prop are passed unchanged to every pattern.
                patterns.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow, col, 
                        prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide, 
                        prop.EscapeSide, prop.SpeedMultiplyer)); 
                // row counts the pairs outward from the centre. Each pair sits row*rowGap above
                // and below the centre and row columns further along, which gives the chevron
                // shape. With N = 1 the loop never runs and only the centre is added.
                for (int row=1; row <= (prop.NumOfAttackers - 1) / 2; row++)
                {
                            // The upper attacker of each pair is added before the lower one, so
                            // the array order is centre, then upper and lower pairs moving
                            // outward.
                            patterns.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow - row * rowGap, col + row, 
                                prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide, 
                                prop.EscapeSide, prop.SpeedMultiplyer));
                            patterns.Add(CreateMovemmentPattern(AttackerType.Uknown, centerRow + row * rowGap, col + row, 
                                prop.AttackSpeed, prop.EscapeSpeed, prop.AttackSide, 
                                prop.EscapeSide, prop.SpeedMultiplyer));
                }
            }

            // The array keeps the order in which positions were added: copy by copy from column 1
            // upward, and within each copy the centre first.
            return patterns.ToArray();
        }
    }
}

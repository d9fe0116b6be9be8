/*
 * Builds attack waves shaped as diagonal lines of attackers on a PlayGrid, in five difficulty
 * tiers. The constructor registers every tier method as an AttackWaveHandler in the inherited tier
 * lists. Each tier method fills an AttackWaveProp, draws a slant with RandomInverted and hands
 * both to CreateDiagnalLinePattern, which places one MovementPattern per attacker along one or
 * more parallel diagonals. The tier method then passes that array, with an AttackerShare table or
 * a single type, to ByShareDisturb or UniformDisturb. Some methods also call AddOppositeAttackers,
 * or build a second line from the opposite side and merge both with IntegrateMovementPatterns.
 * Randomness in this class comes from UnityEngine.Random, so each call yields a fresh layout.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AlveTo.Game.MyLovelyCheese;
using AlveTo.Game.MyLovelyCheese.Pattern;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
	/// <summary>
	/// Declares no fields of its own; grid size is read through PlayGrid.Rows and everything else
	/// is computed per call.
	/// </summary>
	public class DiagonalLineWave : AttackWavePattern
	{
		/// <summary>
		/// The grid goes to the base constructor before any list is filled. The order of the Add
		/// calls fixes each handler's index within its tier list.
		/// </summary>
		public DiagonalLineWave (PlayGrid playgrid) : base(playgrid)
		{
			Name = "Diagnoal Attack";

			// Each tier method fits the AttackWaveHandler shape: it takes the speed multiplier and
			// returns the wave's MovementPattern array.
			VeryEasyPatterns.Add(new AttackWaveHandler (VeryEasy1));
			VeryEasyPatterns.Add(new AttackWaveHandler(VeryEasy2));
			VeryEasyPatterns.Add(new AttackWaveHandler(VeryEasy3));
			VeryEasyPatterns.Add(new AttackWaveHandler(VeryEasy4));
			VeryEasyPatterns.Add(new AttackWaveHandler(VeryEasy5));
			VeryEasyPatterns.Add(new AttackWaveHandler(VeryEasy6));
		
			EasyPatterns.Add(new AttackWaveHandler (Easy1));
			EasyPatterns.Add(new AttackWaveHandler(Easy2));
			EasyPatterns.Add(new AttackWaveHandler(Easy3));
			EasyPatterns.Add(new AttackWaveHandler(Easy4));
			EasyPatterns.Add(new AttackWaveHandler(Easy5));
		
			NormalPatterns.Add(new AttackWaveHandler (Normal1));
			NormalPatterns.Add(new AttackWaveHandler(Normal2));
			NormalPatterns.Add(new AttackWaveHandler(Normal3));
			NormalPatterns.Add(new AttackWaveHandler(Normal4));
			NormalPatterns.Add(new AttackWaveHandler(Normal5));

			HardPatterns.Add (new AttackWaveHandler (Hard1));
			HardPatterns.Add(new AttackWaveHandler(Hard2));
			HardPatterns.Add(new AttackWaveHandler(Hard3));
			HardPatterns.Add(new AttackWaveHandler(Hard4));
			HardPatterns.Add(new AttackWaveHandler(Hard5));
			HardPatterns.Add(new AttackWaveHandler(Hard6));
			HardPatterns.Add(new AttackWaveHandler(Hard7));
			HardPatterns.Add(new AttackWaveHandler(Hard8));
			HardPatterns.Add(new AttackWaveHandler(Hard9));

			VeryHardPatterns.Add(new AttackWaveHandler (VeryHard1));
			VeryHardPatterns.Add(new AttackWaveHandler(VeryHard2));
			VeryHardPatterns.Add(new AttackWaveHandler(VeryHard3));
			VeryHardPatterns.Add(new AttackWaveHandler(VeryHard4));
			VeryHardPatterns.Add(new AttackWaveHandler(VeryHard5));
			VeryHardPatterns.Add(new AttackWaveHandler(VeryHard6));
			VeryHardPatterns.Add(new AttackWaveHandler(VeryHard7));
			VeryHardPatterns.Add(new AttackWaveHandler(VeryHard8));
		}

		bool RandomInverted()
		{
			// Unity's int Range excludes its upper bound, so index is 0 or 1 with equal odds.
			// Convert.ToBoolean turns 0 into false and 1 into true.
			int index =  UnityEngine.Random.Range(0,2);
			return Convert.ToBoolean(index);
		}

		/// <summary>
		/// Returns NumOfAttackColumns parallel lines of NumOfAttackers patterns each, every one
		/// created with AttackerType.Uknown. The tier methods always pass the result on to
		/// ByShareDisturb or UniformDisturb. This method writes the clamped count and the gap flag
		/// back into prop.
		/// </summary>
		MovementPattern[] CreateDiagnalLinePattern(AttackWaveProp prop, bool isInverted)
		{
			int numOfRows = 0;
			int interval = 1;
			// Caps the line length at the grid height. Together with the gap check below, this
			// keeps numOfRows at or below PlayGrid.Rows, so the upper bound of the Random.Range
			// call stays at 2 or more.
			if(prop.NumOfAttackers > PlayGrid.Rows)
				prop.NumOfAttackers = PlayGrid.Rows;

			// A gapped line of N attackers spans 2N-1 rows, and the gap is dropped when that span
			// does not fit. Example: with Rows 8, an N of 10 is first cut to 8; then 15 > 8 turns
			// InBetweenGap off, so eight adjacent rows are used.
			if(prop.NumOfAttackers * 2 - 1 > PlayGrid.Rows)
				prop.InBetweenGap = false;
		
			// numOfRows is the vertical span of one line and interval is the row step between
			// neighbours. Example: N 3 with the gap uses rows first, first+2 and first+4, a span
			// of 5.
			if(prop.InBetweenGap)
			{
				numOfRows = prop.NumOfAttackers * 2 - 1;
				interval = 2;
			}else
			{
				numOfRows = prop.NumOfAttackers;
				interval = 1;
			}
			// The max is exclusive, so firstRowIndex falls in 1..Rows-numOfRows+1, and the last
			// attacker's row, firstRowIndex+(N-1)*interval, is at most Rows. Example: Rows 10 and
			// span 5 give a first row of 1 to 6 and a last row of 5 to 10. Every line of one call
			// shares this first row.
			int firstRowIndex =  UnityEngine.Random.Range(1, PlayGrid.Rows - numOfRows + 1 + 1);
			List<MovementPattern> movements = new List<MovementPattern>();
		
			// colGap is how far apart successive lines start. Within any one row, attackers of
			// neighbouring lines are therefore colGap columns apart: 2 leaves one column free
			// between them, and 1 makes them touch.
			int colGap = 0;

			if(prop.InColumnGap)
				colGap = 2;
			else
				colGap = 1;

			// The two branches differ only in the third argument. Here it is N-j-1+i, so it falls
			// as j moves down the rows, giving the opposite slant. Example: for N 3 and the first
			// line (i 1), the values are 3, 2, 1 instead of 1, 2, 3.
			if (isInverted)
			{
				// i is each line's starting column, and the loop runs exactly NumOfAttackColumns
				// times. Example: 3 lines with colGap 2 give i = 1, 3, 5. A column count or
				// attacker count of zero or less yields an empty array.
				for(int i = 1; i <= prop.NumOfAttackColumns * colGap; i += colGap) 
				{
					for(int j = 0; j < prop.NumOfAttackers; j++) 
					{
						// Each line covers columns i to i+N-1, so the widest column reached is
						// N+(NumOfAttackColumns-1)*colGap. Example: three attackers in seven
						// adjacent lines reach 3+6*1 = 9.
						movements.Add (CreateMovemmentPattern (AttackerType.Uknown, firstRowIndex + j * interval, prop.NumOfAttackers  - j - 1  + i, prop.AttackSpeed, prop.EscapeSpeed,prop.AttackSide, prop.EscapeSide, prop.SpeedMultiplyer));
					}
				}
			} else
			{
				for(int i = 1; i <= prop.NumOfAttackColumns * colGap; i += colGap) 
				{
					for(int j = 0; j < prop.NumOfAttackers; j++) 
					{
						// Row and column rise together, so attacker j of the line starting at i
						// sits at row firstRowIndex+j*interval and column i+j.
						movements.Add (CreateMovemmentPattern (AttackerType.Uknown, firstRowIndex + j * interval, j + i, prop.AttackSpeed, prop.EscapeSpeed,prop.AttackSide, prop.EscapeSide, prop.SpeedMultiplyer));
					}
				}
			}
		
		
			// Patterns are ordered line by line in order of i, and within a line from the lowest
			// row index to the highest.
			return movements.ToArray ();
		}

		/// <summary>
		/// A single gapped line of three at speed 600. EscapeSide is set to GridPointSide.Random
		/// instead of being derived from AttackSide.
		/// </summary>
		protected MovementPattern[] VeryEasy1(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp ();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide ();
			movementProp.EscapeSide = GridPointSide.Random;
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;

			// Each share entry calls RandomOneHitAttacker separately. Every share table in this
			// class adds up to 100.
			AttackerShare[] share = new AttackerShare[2];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 50);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 50);

			// RandomInverted is drawn as an argument, so the slant is chosen fresh for every call.
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Two lines of three at speed 500.
		/// </summary>
		MovementPattern[] VeryEasy2(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			// EscapeSide is computed from AttackSide, so AttackSide must be set first.
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 500;
			movementProp.EscapeSpeed = 500;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 2;
			// The two gap flags are separate RandomInBetweenGap draws, so column spacing and row
			// spacing vary independently.
			movementProp.InColumnGap = RandomInBetweenGap();
			movementProp.InBetweenGap = RandomInBetweenGap();

			AttackerShare[] share = new AttackerShare[2];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 50);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 50);
			
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Three gapped lines of three with column starts 1, 3 and 5. Each line spans five rows.
		/// </summary>
		MovementPattern[] VeryEasy3(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 500;
			movementProp.EscapeSpeed = 500;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 3;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;

			AttackerShare[] share = new AttackerShare[2];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 50);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 50);
			
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Uses the same line set as VeryEasy3. The typed result then goes to AddOppositeAttackers.
		/// </summary>
		MovementPattern[] VeryEasy4(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 500;
			movementProp.EscapeSpeed = 500;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 3;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[2];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 50);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 50);
			MovementPattern[] totalPatterns = ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
			 
			// The second argument is 1 here, where Easy3 and Normal3 pass 2. The values 500 and
			// 550 match every caller except VeryHard8.
			return AddOppositeAttackers(totalPatterns, 1, 500, 550, speedMultiplyer, true);
		}

		/// <summary>
		/// Builds two lines from one prop, the first from a random side and the second from the
		/// opposite side, then merges both arrays with IntegrateMovementPatterns.
		/// </summary>
		MovementPattern[] VeryEasy5(int speedMultiplyer)
		{
			List<MovementPattern[]> pats = new List<MovementPattern[]>();

			AttackWaveProp movementProp = new AttackWaveProp();
			// Range(2,4) yields 2 or 3, and the Range(1,4) below yields 1, 2 or 3. Both are drawn
			// once, so both halves have the same size.
			movementProp.NumOfAttackers = UnityEngine.Random.Range(2,4);
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 350;
			movementProp.EscapeSpeed = 350;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = UnityEngine.Random.Range(1,4);
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[2];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 50);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 50);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));

			// AttackSide is flipped first, and EscapeSide is then derived from the new value;
			// swapping these two lines would change the escape side. The second
			// CreateDiagnalLinePattern call draws its own slant and first row, while the share
			// table is reused as is.
			movementProp.AttackSide = OppositeSide(movementProp.AttackSide);
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));

			return IntegrateMovementPatterns(pats);
		}

		/// <summary>
		/// Mirrored pair like VeryEasy5, but each half is a single gapped line of five. That line
		/// needs 9 rows, and on a shorter grid CreateDiagnalLinePattern drops the gap.
		/// </summary>
		MovementPattern[] VeryEasy6(int speedMultiplyer)
		{
			List<MovementPattern[]> pats = new List<MovementPattern[]>();
			
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 400;
			movementProp.EscapeSpeed = 400;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[2];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 50);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 50);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));
			
			movementProp.AttackSide = OppositeSide(movementProp.AttackSide);
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));
			
			return IntegrateMovementPatterns(pats);
		}


		/// <summary>
		/// One to three gapped lines of five at speed 600. The shares name fixed types with weights
		/// 40/35/25.
		/// </summary>
		MovementPattern[] Easy1(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			// Range(1,4) gives 1, 2 or 3 lines.
			movementProp.NumOfAttackColumns = UnityEngine.Random.Range(1,4);
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;

			AttackerShare[] share = new AttackerShare[3];
			share [0] = new AttackerShare (AttackerType.YellowMouse, 40);
			share[1] = new AttackerShare(AttackerType.GreenMouse, 35);
			share [2] = new AttackerShare (AttackerType.RollingBlade, 25);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Two to six lines of three, since Range(2,7) excludes 7, with both gap flags random.
		/// </summary>
		MovementPattern[] Easy2(int speedMultiplyer)
		{
			// Both branches below assign pats before it is returned.
			MovementPattern[] pats = null;
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;			
			movementProp.NumOfAttackColumns = UnityEngine.Random.Range(2,7);
			movementProp.InColumnGap = RandomInBetweenGap();
			movementProp.InBetweenGap = RandomInBetweenGap();
			
			// RandomUniformOrByShare picks how the same line set is typed. The true branch sends
			// one type, chosen from the two mice, to UniformDisturb. The false branch sends both
			// mice at 50 each to ByShareDisturb.
			if(RandomUniformOrByShare())
			{
				AttackerType[] attacker = {AttackerType.YellowMouse, AttackerType.GreenMouse};
				pats = UniformDisturb(CreateDiagnalLinePattern (movementProp, RandomInverted()), RandomAttackerFrom(attacker));
			}else
			{
				AttackerShare[] share = new AttackerShare[2];
				share[0] = new AttackerShare(AttackerType.YellowMouse, 50);
				share[1] = new AttackerShare(AttackerType.GreenMouse, 50);
				pats = ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
			}

			return pats;
		}


		/// <summary>
		/// Same construction as VeryEasy4, except that AddOppositeAttackers gets 2 as its second
		/// argument.
		/// </summary>
		MovementPattern[] Easy3(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 500;
			movementProp.EscapeSpeed = 500;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 3;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[2];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 50);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 50);
			MovementPattern[] totalPatterns = ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);

			return AddOppositeAttackers(totalPatterns, 2, 500, 550, speedMultiplyer, true);
		}


		/// <summary>
		/// Mirrored pair with 2 or 3 attackers per line and 1 to 3 lines at speed 380. A third
		/// share slot gives RollingBlade 20.
		/// </summary>
		MovementPattern[] Easy4(int speedMultiplyer)
		{
			List<MovementPattern[]> pats = new List<MovementPattern[]>();
			
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = UnityEngine.Random.Range(2,4);
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 380;
			movementProp.EscapeSpeed = 380;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = UnityEngine.Random.Range(1,4);
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[3];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[2] = new AttackerShare(AttackerType.RollingBlade, 20);

			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));

			movementProp.AttackSide = OppositeSide(movementProp.AttackSide);
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));

			return IntegrateMovementPatterns(pats);
		}

		/// <summary>
		/// Mirrored pair of single five-attacker gapped lines at speed 450, using the same 40/40/20
		/// share layout as Easy4.
		/// </summary>
		MovementPattern[] Easy5(int speedMultiplyer)
		{
			List<MovementPattern[]> pats = new List<MovementPattern[]>();
			
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 450;
			movementProp.EscapeSpeed = 450;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[3];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[2] = new AttackerShare(AttackerType.RollingBlade, 20);

			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));
			
			movementProp.AttackSide = OppositeSide(movementProp.AttackSide);
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));
			
			return IntegrateMovementPatterns(pats);
		}

		/// <summary>
		/// One gapped line of seven, spanning 13 rows. On a grid shorter than 13 rows the gap is
		/// dropped, and below 7 rows the count is cut.
		/// </summary>
		MovementPattern[] Normal1(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 7;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.YellowMouse, AttackerType.GreenMouse};
			// The first slot takes one of the two mice at random with weight 50; Rat and
			// RollingBlade get 25 each.
			share[0] = new AttackerShare(RandomAttackerFrom(att), 50);
			share [1] = new AttackerShare (AttackerType.RollingBlade, 25);
			share [2] = new AttackerShare (AttackerType.Rat, 25);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Two lines of three. InColumnGap is random, while InBetweenGap is always requested. The
		/// weights are 20/30/50, with the mouse pick in the last slot.
		/// </summary>
		MovementPattern[] Normal2(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 2;
			movementProp.InColumnGap = RandomInBetweenGap();
			movementProp.InBetweenGap = true;

			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.YellowMouse, AttackerType.GreenMouse};

			share[0] = new AttackerShare(AttackerType.Rat, 20);
			share [1] = new AttackerShare (AttackerType.RollingBlade, 30);
			share [2] = new AttackerShare (RandomAttackerFrom(att), 50);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Same line set and AddOppositeAttackers call as Easy3, but the third share slot, at 20,
		/// comes from RandomTwoHitAttacker.
		/// </summary>
		MovementPattern[] Normal3(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 500;
			movementProp.EscapeSpeed = 500;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 3;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[3];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[2] = new AttackerShare(RandomTwoHitAttacker (), 20);
			MovementPattern[] totalPatterns = ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
			 
			return AddOppositeAttackers(totalPatterns, 2, 500, 550, speedMultiplyer, true);
		}

		/// <summary>
		/// Mirrored pair like Easy4, with a fourth share slot from RandomTwoHitAttacker. The
		/// weights are 30/30/20/20.
		/// </summary>
		MovementPattern[] Normal4(int speedMultiplyer)
		{
			List<MovementPattern[]> pats = new List<MovementPattern[]>();
			
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = UnityEngine.Random.Range(2,4);
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 380;
			movementProp.EscapeSpeed = 380;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = UnityEngine.Random.Range(1,4);
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[4];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 30);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 30);
			share[2] = new AttackerShare(AttackerType.RollingBlade, 20);
			share[3] = new AttackerShare(RandomTwoHitAttacker (), 20);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));

			movementProp.AttackSide = OppositeSide(movementProp.AttackSide);
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));

			return IntegrateMovementPatterns(pats);
		}


		/// <summary>
		/// Four gapped lines of five at speed 380. The column starts are 1, 3, 5 and 7, so the
		/// rightmost attacker reaches column 5+3*2 = 11.
		/// </summary>
		MovementPattern[] Normal5(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 380;
			movementProp.EscapeSpeed = 380;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 4;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[4];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 30);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 30);
			share[2] = new AttackerShare(AttackerType.RollingBlade, 20);
			share[3] = new AttackerShare(RandomTwoHitAttacker (), 20);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// One line of ten with the gap requested, which needs 19 rows. CreateDiagnalLinePattern
		/// drops the gap on a shorter grid and cuts the count below ten rows. VeryHard1 repeats
		/// this layout at speed 700.
		/// </summary>
		MovementPattern[] Hard1(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 10;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;

			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (AttackerType.GreenMouse, 20);
			share [1] = new AttackerShare (AttackerType.RollingBlade, 40);
			share [2] = new AttackerShare (RandomAttackerFrom(att), 40);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// One contiguous line of ten at speed 700 with the gap off. It spans ten rows and is only
		/// clamped on a grid with fewer than ten.
		/// </summary>
		MovementPattern[] Hard2(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 10;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 700;
			movementProp.EscapeSpeed = 700;
			movementProp.SpeedMultiplyer = speedMultiplyer;			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = false;
			
			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (AttackerType.GreenMouse, 20);
			share [1] = new AttackerShare (AttackerType.YellowMouse, 30);
			share [2] = new AttackerShare (RandomAttackerFrom(att), 50);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// A gapped line of seven at speed 650. EscapeSide comes from a second RandomSide call, so
		/// it is drawn independently of AttackSide.
		/// </summary>
		MovementPattern[] Hard3(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 7;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = RandomSide();
			movementProp.AttackSpeed = 650;
			movementProp.EscapeSpeed = 650;
			movementProp.SpeedMultiplyer = speedMultiplyer;			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (AttackerType.GreenMouse, 20);
			share [1] = new AttackerShare (AttackerType.YellowMouse, 30);
			share [2] = new AttackerShare (RandomAttackerFrom(att), 50);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Two lines of four with the row gap (span 7) and a random column step, weighted 30/30/40.
		/// VeryHard3 uses this layout at speed 700.
		/// </summary>
		MovementPattern[] Hard4(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 4;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 2;
			movementProp.InColumnGap = RandomInBetweenGap();
			movementProp.InBetweenGap = true;

			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (RandomAttackerFrom(att), 30);
			share [1] = new AttackerShare (AttackerType.RollingBlade, 30);
			share [2] = new AttackerShare (AttackerType.GreenMouse, 40);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Like Hard3, with an independent escape side, but at speed 600 and with a four-slot table
		/// of 15/15/40/30.
		/// </summary>
		MovementPattern[] Hard5(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 7;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = RandomSide();
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;

			AttackerShare[] share = new AttackerShare[4];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (AttackerType.GreenMouse, 15);
			share [1] = new AttackerShare (AttackerType.YellowMouse, 15);
			share [2] = new AttackerShare (RandomAttackerFrom(att), 40);
			share [3] = new AttackerShare (AttackerType.RollingBlade, 30);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Six gapped lines of three, with column starts from 1 to 11, at speed 450.
		/// </summary>
		MovementPattern[] Hard6(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 450;
			movementProp.EscapeSpeed = 450;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 6;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[3];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[2] = new AttackerShare(RandomTwoHitAttacker (), 20);
			MovementPattern[] totalPatterns = ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
			 
			// Range(2,4) passes 2 or 3 as the second argument of AddOppositeAttackers.
			return AddOppositeAttackers(totalPatterns, UnityEngine.Random.Range(2,4), 500, 550, speedMultiplyer, true);
		}

		/// <summary>
		/// Seven lines of three with both gaps off. The lines start in adjacent columns 1 to 7, use
		/// three adjacent rows, and reach column 9.
		/// </summary>
		MovementPattern[] Hard7(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 3;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 350;
			movementProp.EscapeSpeed = 350;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 7;
			movementProp.InColumnGap = false;
			movementProp.InBetweenGap = false;
			
			AttackerShare[] share = new AttackerShare[3];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[2] = new AttackerShare(RandomTwoHitAttacker (), 20);
			MovementPattern[] totalPatterns = ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
			 
			// Range(2,3) excludes 3, so this argument is always 2.
			return AddOppositeAttackers(totalPatterns, UnityEngine.Random.Range(2,3), 500, 550, speedMultiplyer, true);
		}

		/// <summary>
		/// Five gapped lines of five at speed 400, reaching column 5+4*2 = 13. The share table is
		/// built inline with the same 30/30/20/20 layout as Normal5.
		/// </summary>
		MovementPattern[] Hard8(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 400;
			movementProp.EscapeSpeed = 400;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 5;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[]{ new AttackerShare(RandomOneHitAttacker (), 30), new AttackerShare(RandomOneHitAttacker (), 30), new AttackerShare(AttackerType.RollingBlade, 20), new AttackerShare(RandomTwoHitAttacker (), 20)};
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Mirrored pair in which each half is two gapped lines of five at speed 400.
		/// CreateDiagnalLinePattern yields ten patterns per half unless the grid forces a clamp.
		/// </summary>
		MovementPattern[] Hard9(int speedMultiplyer)
		{
			List<MovementPattern[]> pats = new List<MovementPattern[]>();
			
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 400;
			movementProp.EscapeSpeed = 400;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 2;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[3];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[2] = new AttackerShare(AttackerType.RollingBlade, 20);
			
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));
			
			movementProp.AttackSide = OppositeSide(movementProp.AttackSide);
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));
			
			return IntegrateMovementPatterns(pats);
		}

		/// <summary>
		/// Same prop and shares as Hard1, but at speed 700.
		/// </summary>
		MovementPattern[] VeryHard1(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 10;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 700;
			movementProp.EscapeSpeed = 700;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (AttackerType.GreenMouse, 20);
			share [1] = new AttackerShare (AttackerType.RollingBlade, 40);
			share [2] = new AttackerShare (RandomAttackerFrom(att), 40);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// A gapped line of seven at speed 700 with the Hard5 share table. EscapeSide is set to
		/// GridPointSide.Random.
		/// </summary>
		MovementPattern[] VeryHard2(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 7;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = GridPointSide.Random;
			movementProp.AttackSpeed = 700;
			movementProp.EscapeSpeed = 700;
			movementProp.SpeedMultiplyer = speedMultiplyer;			
			movementProp.NumOfAttackColumns = 1;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[4];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (AttackerType.GreenMouse, 15);
			share [1] = new AttackerShare (AttackerType.YellowMouse, 15);
			share [2] = new AttackerShare (RandomAttackerFrom(att), 40);
			share [3] = new AttackerShare (AttackerType.RollingBlade, 30);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}


		/// <summary>
		/// Hard4's layout and shares at speed 700.
		/// </summary>
		MovementPattern[] VeryHard3(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 4;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 700;
			movementProp.EscapeSpeed = 700;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 2;
			movementProp.InColumnGap = RandomInBetweenGap();
			movementProp.InBetweenGap = true;
			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (RandomAttackerFrom(att), 30);
			share [1] = new AttackerShare (AttackerType.RollingBlade, 30);
			share [2] = new AttackerShare (AttackerType.GreenMouse, 40);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}

		/// <summary>
		/// Hard4's layout and shares at speed 600, with EscapeSide set to GridPointSide.Random.
		/// </summary>
		MovementPattern[] VeryHard4(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 4;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = GridPointSide.Random;
			movementProp.AttackSpeed = 600;
			movementProp.EscapeSpeed = 600;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 2;
			movementProp.InColumnGap = RandomInBetweenGap();
			movementProp.InBetweenGap = true;
			AttackerShare[] share = new AttackerShare[3];
			AttackerType[] att = {AttackerType.Rat, AttackerType.YellowMouseCup, AttackerType.GreenMouseCup};
			share [0] = new AttackerShare (RandomAttackerFrom(att), 30);
			share [1] = new AttackerShare (AttackerType.RollingBlade, 30);
			share [2] = new AttackerShare (AttackerType.GreenMouse, 40);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}
		
		/// <summary>
		/// Three contiguous lines of five with the row gap off, rows adjacent and column starts 1,
		/// 3 and 5. A single share of 100 holds one mouse type picked by RandomAttackerFrom.
		/// </summary>
		MovementPattern[] VeryHard5(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = GridPointSide.Random;
			movementProp.AttackSpeed = 500;
			movementProp.EscapeSpeed = 500;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 3;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = false;
			AttackerShare[] share = new AttackerShare[1];
			AttackerType[] att = {AttackerType.YellowMouse, AttackerType.GreenMouse};
			share[0] = new AttackerShare (RandomAttackerFrom(att), 100);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
		}


		/// <summary>
		/// Mirrored pair in which each half is three gapped lines of five, at 250, the lowest
		/// AttackSpeed value in this class. The RandomTwoHitAttacker slot weighs only 10.
		/// </summary>
		MovementPattern[] VeryHard6(int speedMultiplyer)
		{
			List<MovementPattern[]> pats = new List<MovementPattern[]>();
			
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 250;
			movementProp.EscapeSpeed = 250;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 3;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;
			
			AttackerShare[] share = new AttackerShare[4];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 35);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 35);
			share[2] = new AttackerShare(AttackerType.RollingBlade, 20);
			share[3] = new AttackerShare(RandomTwoHitAttacker (), 10);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));
			
			movementProp.AttackSide = OppositeSide(movementProp.AttackSide);
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			pats.Add(ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share));
			
			return IntegrateMovementPatterns(pats);
		}

		/// <summary>
		/// Six gapped lines of five at speed 400, giving 30 patterns and reaching column 5+5*2 =
		/// 15. The two-hit slot carries the largest weight, 30.
		/// </summary>
		MovementPattern[] VeryHard7(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 400;
			movementProp.EscapeSpeed = 400;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 6;
			movementProp.InColumnGap = true;
			movementProp.InBetweenGap = true;

			AttackerShare[] share = new AttackerShare[4];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 25);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 25);
			share[2] = new AttackerShare(AttackerType.RollingBlade, 20);
			share[3] = new AttackerShare(RandomTwoHitAttacker (), 30);
			return ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
			

		}

		/// <summary>
		/// Five contiguous lines of five at speed 300. Both gaps are off, so the lines start in
		/// adjacent columns 1 to 5 and reach column 9.
		/// </summary>
		MovementPattern[] VeryHard8(int speedMultiplyer)
		{
			AttackWaveProp movementProp = new AttackWaveProp();
			movementProp.NumOfAttackers = 5;
			movementProp.AttackSide = RandomSide();
			movementProp.EscapeSide = OppositeSide(movementProp.AttackSide);
			movementProp.AttackSpeed = 300;
			movementProp.EscapeSpeed = 300;
			movementProp.SpeedMultiplyer = speedMultiplyer;
			
			movementProp.NumOfAttackColumns = 5;
			movementProp.InColumnGap = false;
			movementProp.InBetweenGap = false;
			
			AttackerShare[] share = new AttackerShare[3];
			share[0] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[1] = new AttackerShare(RandomOneHitAttacker (), 40);
			share[2] = new AttackerShare(RandomTwoHitAttacker (), 20);
			MovementPattern[] totalPatterns = ByShareDisturb (CreateDiagnalLinePattern (movementProp, RandomInverted()), share);
			 
			// Passes 3, together with 550 and 600, where the other AddOppositeAttackers callers
			// pass 500 and 550.
			return AddOppositeAttackers(totalPatterns, 3, 550, 600, speedMultiplyer, true);
		}
	}
}

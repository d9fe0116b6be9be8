/*
 * Builds randomized attack waves as arrays of MovementPattern. Per-difficulty lists hold wave
 * generators that take a speed multiplier; GetAttackWave picks one through RandomAttackWaveFrom,
 * which runs it and stores its name, multiplier and patterns on this same instance before
 * returning it. The protected helpers are the parts such generators use: CreateMovemmentPattern
 * builds one attacker's points, scaled speeds and delay, while the row, side, type and share
 * helpers randomize and merge the resulting arrays, several of them by editing the given array in
 * place.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
	public abstract class AttackWavePattern : ObjectBase, IAttackWavePattern
	{
		/// <summary>
		/// A wave generator: given a speed multiplier in percent, returns every attacker of one
		/// wave.
		/// </summary>
		protected delegate MovementPattern[] AttackWaveHandler(int speedMultiplier);
		
		/// <summary>
		/// Generator pools, one per difficulty; GetAttackWave draws from them and ClearPatterns
		/// empties all five.
		/// </summary>
		protected List<AttackWaveHandler> VeryEasyPatterns = new List<AttackWaveHandler>();
		
		protected List<AttackWaveHandler> EasyPatterns = new List<AttackWaveHandler>();
		
		protected List<AttackWaveHandler> NormalPatterns = new List<AttackWaveHandler>();
		
		protected List<AttackWaveHandler> HardPatterns = new List<AttackWaveHandler>();
		
		protected List<AttackWaveHandler> VeryHardPatterns = new List<AttackWaveHandler>();
		
		protected MovementPattern[] MovementPatternsValue;
		protected PlayGrid PlayGrid;
		
		public AttackWavePattern (PlayGrid playGrid)
		{
			PlayGrid = playGrid;
		}
		
		#region IAttackWavePattern Members
		
		public string PatternName { get; set; }

		public int SpeedMultiplier { get; set; }
		
		public override string ToString()
		{
			return string.Format("[{0}, {1}]", Name, PatternName);
		}
		
		protected void ClearPatterns () {
			
			VeryEasyPatterns.Clear();
			EasyPatterns.Clear();
			NormalPatterns.Clear();
			HardPatterns.Clear();
			VeryHardPatterns.Clear();
		}
		
		protected MovementPattern CreateMovemmentPattern(AttackerType type, int row, int column, int attackSpeed, int escapedSpeed, GridPointSide attackSide,
											GridPointSide escapeSide, float delay, int speedMultiplyer)
		{
			MovementPattern mp = new MovementPattern (type);
			
			mp.AttackPoint = new GridPoint (row, column, attackSide);

			// The target is column 0 of the attack row with no side; the escape point is column 1
			// of that same row.
			mp.TargetPoint = new GridPoint (mp.AttackPoint.Row, 0, GridPointSide.None);
			
			if (escapeSide == GridPointSide.Random)
			{
				mp.EscapePoint = new GridPoint (mp.AttackPoint.Row, 1, RandomSide());
			}
			else
			{
				mp.EscapePoint = new GridPoint (mp.AttackPoint.Row, 1, escapeSide);
			}
			
			// The multiplier is a percentage added on top, with integer division: speed 10 at 50
			// gives 10 + 500/100 = 15, while speed 3 at 50 gives 3 + 150/100 = 4.
			mp.AttackSpeed = attackSpeed + ((speedMultiplyer * attackSpeed) / 100);
			mp.EscapeSpeed = escapedSpeed + ((speedMultiplyer * escapedSpeed) / 100) ;
			mp.AttackDelay = delay;
			
			return mp;
		}
		
		protected MovementPattern CreateMovemmentPattern(AttackerType type, int row, int column, int attackSpeed, int escapedSpeed, GridPointSide attackSide,
											GridPointSide escapeSide, int speedMultiplyer)
		{
			// Integer Range excludes its maximum, so m is 0 to 99 and half of all calls get no
			// delay; the rest get a delay between 0 and 0.15 seconds.
			int m = UnityEngine.Random.Range(0, 100);
			
			if (m < 50)
			{
				return CreateMovemmentPattern(type, row, column, attackSpeed, escapedSpeed, attackSide, escapeSide, 0, speedMultiplyer);
			}
			
			float delay = UnityEngine.Random.Range(0f, 0.15f);
			
			return CreateMovemmentPattern(type, row, column, attackSpeed, escapedSpeed, attackSide, escapeSide, delay, speedMultiplyer);
			
		}
		
		
		protected int RandomRow()
		{
			// The upper bound is exclusive, so rows come out 1-based, from 1 to Rows.
			return UnityEngine.Random.Range(1, PlayGrid.Rows + 1);
		}
		
		protected float RandomDelay()
		{
			return UnityEngine.Random.Range(0f, 2f);
		}
		
		protected GridPointSide RandomSide()
		{
			// Yields 1 or 2 with even odds.
			int s = UnityEngine.Random.Range(1, 3);
			
			if (s == 1)
			{
				return GridPointSide.Left;
			}
			
			return GridPointSide.Right;
		}

		/// <summary>
		/// Sets every pattern to the same type, changing the given array itself, which is then
		/// returned.
		/// </summary>
		protected MovementPattern[] UniformDisturb(MovementPattern[] mp, AttackerType type)
		{
			foreach (MovementPattern p in mp)
			{
				p.AttackerType = type;
			}
			
			return mp;
		}
		
		/// <summary>
		/// Returns shuffled 1-based rows. Intervaled takes only odd rows, Rows/2 of them: with 7
		/// rows that is 1, 3, 5. Since the shuffle only swaps entries, no row repeats.
		/// </summary>
		protected int[] UnrepeatedRandomRows(bool isIntervaled)
		{
			int[] rows = null;
			
			if (isIntervaled)
			{
				rows = new int[PlayGrid.Rows / 2];
				
				for (int i = 1; i <= rows.Length; i++)
				{
					rows[i - 1] = (i*2) - 1;
				}
			}
			else
			{
				rows = new int[PlayGrid.Rows];
				
				for (int i = 1; i <= rows.Length; i++)
				{
					rows[i - 1] = i;
				}
			}
			
			// The loop bound is drawn anew at every check, so the number of swap attempts varies;
			// draws with i1 equal to i2 are skipped.
			for (int i = 0; i < UnityEngine.Random.Range(5, PlayGrid.Rows); i++)
			{
				int i1 = UnityEngine.Random.Range(0, rows.Length);
				
				int i2 = UnityEngine.Random.Range(0, rows.Length);
				
				if (i1 != i2)
				{
					int temp = rows[i1];
					
					rows[i1] = rows[i2];
					rows[i2] = temp;
				}
			}
			
			return rows;
		}

		protected MovementPattern[] AddOppositeAttackers(MovementPattern[] mps, int numOfAttackers, int attackSpeed, int escapeSpeed, int speedMultiplyer,
		                                                                        bool isRowGapped)
		{
			// Null or empty input gives null, not an empty array.
			if (mps == null)
			{
				return null;
			}
			
			if (mps.Length == 0)
			{
				return null;
			}
			
			GridPointSide oppositeSide;

			// Opposite attackers come in from the side facing the first given pattern's side.
			GridPointSide side1 = mps[0].AttackPoint.Side;
			
			oppositeSide = OppositeSide(side1);
			
			
			List<MovementPattern> oppositeAttackers = new List<MovementPattern>();
			
			int[] rows = UnrepeatedRandomRows(isRowGapped);
			
			for (int i = 0; i < numOfAttackers; i++)
			{
				// At most one attacker per shuffled row, so numOfAttackers beyond the row count is
				// cut off.
				if (i < rows.Length)
				{
					// Each added attacker is a one-hit type starting at column 1, escaping to a
					// random side after a random 0–2 second delay.
					oppositeAttackers.Add(CreateMovemmentPattern(RandomOneHitAttacker(), rows[i], 1, attackSpeed, escapeSpeed,
					                                             oppositeSide,
					                                             GridPointSide.Random, RandomDelay(), speedMultiplyer));
				}
			}
			
			List<MovementPattern[]> mpList = new List<MovementPattern[]>();
			
			mpList.Add(mps);
			mpList.Add(oppositeAttackers.ToArray());

			return IntegrateMovementPatterns(mpList);
		}

		/// <summary>
		/// Forwards to the other overload; isRowGapped defaults to true, so odd rows only.
		/// </summary>
		protected MovementPattern[] AddOppositeAttackers(MovementPattern[] mps, int numOfAttackers, int attackSpeed, int escapeSpeed, int speedMultiplier, bool showWarning = true, bool isRowGapped = true)
		{
			return AddOppositeAttackers(mps, numOfAttackers, attackSpeed, escapeSpeed, speedMultiplier, isRowGapped);
		}
		
		
		/// <summary>
		/// Each share takes round(percent/100 × length) slots in order: with 10 patterns and shares
		/// of 30 and 50 percent, slots 0–2 and 3–7 are set, and slots 8 and 9 copy a type from an
		/// earlier slot. A few random swaps then mix the order. The array is changed in place.
		/// </summary>
		protected MovementPattern[] ByShareDisturb(MovementPattern[] mp, AttackerShare[] shares)
		{
			int count = 0;
			
			foreach (AttackerShare s in shares)
			{
				for (int i = 0; i < (int)Math.Round((s.SharePercentage / 100.0f) * mp.Length); i++)
				{
					if (count < mp.Length)
					{
						mp[count++].AttackerType = s.Type;
					}
				}
			}
			
			while (count < mp.Length)
			{
				mp[count++].AttackerType = mp[UnityEngine.Random.Range(0, count - 1)].AttackerType;
			}
			
			// As in the row shuffle, the bound is redrawn at each check of the loop.
			for (int i = 0; i < UnityEngine.Random.Range(1, 10); i++)
			{
				int it1 = UnityEngine.Random.Range(0, mp.Length);
				
				int it2 = UnityEngine.Random.Range(0, mp.Length);
				
				if (it1 != it2)
				{
					AttackerType t = mp[it1].AttackerType;
					mp[it1].AttackerType = mp[it2].AttackerType;
					mp[it2].AttackerType = t;
				}
			}
			
			return mp;
		}
		
		protected GridPointSide OppositeSide(GridPointSide currentSide)
		{
			if (currentSide == GridPointSide.Left)
			{
				return GridPointSide.Right;
			} 
			
			return GridPointSide.Left;
		}
		
		protected AttackerType RandomAttacker()
		{
			// Draws 0 to 5 and casts it straight to the enum.
			int a = UnityEngine.Random.Range(0, 6);
			
			return (AttackerType)a;
		}
		
		protected bool RandomInBetweenGap()
		{
			// 0 or 1, read as false or true.
			int a = UnityEngine.Random.Range(0, 2);
			
			return Convert.ToBoolean(a);
		}
		
		protected AttackerType RandomAttackerFrom(params AttackerType[] attakerTypes)
		{
			int a = UnityEngine.Random.Range(0, attakerTypes.Length);
			
			return attakerTypes[a];
		}
		
		protected bool RandomUniformOrByShare()
		{
			int a = UnityEngine.Random.Range(0, 2);
			
			return Convert.ToBoolean(a);
		}
		
		/// <summary>
		/// Flattens the arrays in list order into one new array; the pattern objects are shared,
		/// not copied.
		/// </summary>
		protected MovementPattern[] IntegrateMovementPatterns(List<MovementPattern[]> mPatternsList)
		{
			List<MovementPattern> list = new List<MovementPattern>();
			
			foreach (MovementPattern[] mpl in mPatternsList)
			{
				foreach (MovementPattern mp in mpl)
				{
					list.Add(mp);
				}
			}
			
			return list.ToArray();
		}

		protected AttackerType RandomTwoHitAttacker()
		{
			
			AttackerType[] types = new AttackerType[]{AttackerType.YellowMouseCup, AttackerType.GreenMouseCup, AttackerType.Rat};
			
			return RandomAttackerFrom(types);
		}
		
		protected AttackerType RandomOneHitAttacker()
		{
			AttackerType[] types = new AttackerType[]{AttackerType.YellowMouse, AttackerType.GreenMouse};
			
			return RandomAttackerFrom(types);
		}
		#endregion
	
		#region IAttackWavePattern implementation
		
		/// <summary>
		/// Picks one generator at even odds and records its method name as PatternName. The result
		/// is this instance itself, so each call overwrites the name, multiplier and patterns from
		/// the last call.
		/// </summary>
		IAttackWavePattern RandomAttackWaveFrom (List<AttackWaveHandler> patterns, int speedMultiplier)
		{
			int r = UnityEngine.Random.Range(0, patterns.Count);
			
			IAttackWavePattern pattern = this;
			
			AttackWaveHandler handler = patterns[r];
			
			pattern.PatternName = handler.Method.Name;
			pattern.SpeedMultiplier = speedMultiplier;
			pattern.MovementPatterns = handler(speedMultiplier);

			return pattern;
		}
		
		public virtual IAttackWavePattern GetAttackWave(AttackWaveDifficaly difficalty, int speedMultiplyer)
		{
			IAttackWavePattern wave = null;
			
			// A difficulty matching no case returns null.
			switch (difficalty)
			{
				case AttackWaveDifficaly.VeryEasy:
					
					wave = RandomAttackWaveFrom(VeryEasyPatterns, speedMultiplyer);
					wave.Difficalty = AttackWaveDifficaly.VeryEasy;
					
					break;
				
				case AttackWaveDifficaly.Easy:
					
					wave = RandomAttackWaveFrom(EasyPatterns, speedMultiplyer);
					wave.Difficalty = AttackWaveDifficaly.Easy;
					
					break;
				
				case AttackWaveDifficaly.Normal:
					
					wave = RandomAttackWaveFrom(NormalPatterns, speedMultiplyer);
					wave.Difficalty = AttackWaveDifficaly.Normal;
					
					break;
				
				case AttackWaveDifficaly.Hard:
					
					wave = RandomAttackWaveFrom(HardPatterns, speedMultiplyer);
					wave.Difficalty = AttackWaveDifficaly.Hard;
					
					break;
				
				case AttackWaveDifficaly.VeryHard:
					
					wave = RandomAttackWaveFrom(VeryHardPatterns, speedMultiplyer);
					wave.Difficalty = AttackWaveDifficaly.VeryHard;
					
					break;
			}
			
			return wave;
		}

		public MovementPattern[] MovementPatterns {
			get;
			set;
		}
		
		public AttackWaveDifficaly Difficalty {
			get;
			set;
		}


	
		#endregion
	}
}

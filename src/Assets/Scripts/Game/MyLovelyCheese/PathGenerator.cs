/*
 * Turns a movement pattern's grid points into two straight paths over the play grid: an attack run
 * from a spawn cell to the far side's grid, and an escape run from the cheese grid back to a
 * spawn/escape cell. CreateMovementPattern builds both and pairs them in one MovementPath.
 */
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese
{
	public class PathGenerator
	{
		public PlayGrid PlayGrid;
		
		public PathGenerator (PlayGrid playGrid)
		{
			PlayGrid = playGrid;
		}
		
		/// <summary>
		/// Starts at the attack side's spawn cell (1-based row and column made 0-based) and ends in
		/// column index 1 of the opposite side's grid, same row. Any side other than Left or Right
		/// returns null.
		/// </summary>
		IPath CreateAttackPath(GridPoint start, GridPoint target, float speed, float delay)
		{
			StraightPath p = null;
			
			if (start.Side == GridPointSide.Left)
			{
				p = new StraightPath(PlayGrid.LeftSpawnEscapeGrid.Items[start.Row - 1, start.Column - 1], 
								PlayGrid.RightSpawnEscapeGrid.Items[start.Row - 1, 1], 0, speed, delay);
			}
			else if (start.Side == GridPointSide.Right)
			{
				p = new StraightPath(PlayGrid.RightSpawnEscapeGrid.Items[start.Row - 1, start.Column - 1], 
								PlayGrid.LeftSpawnEscapeGrid.Items[start.Row - 1, 1], 0, speed, delay);
			}
			
			return p;
		}
		
		/// <summary>
		/// Always starts at column 0 of the cheese grid in the target's row, with no delay. Sides
		/// other than Left or Right yield null.
		/// </summary>
		IPath CreateEscapePath(GridPoint target, GridPoint end, float speed)
		{
			StraightPath p = null;
			
			if (end.Side == GridPointSide.Left)
			{
				p = new StraightPath(PlayGrid.CheeseGrid.Items[target.Row - 1, 0], 
				                    PlayGrid.LeftSpawnEscapeGrid.Items[end.Row - 1, end.Column - 1],0, speed, 0);
			}
			else if (end.Side == GridPointSide.Right)
			{
				p = new StraightPath(PlayGrid.CheeseGrid.Items[target.Row - 1, 0], 
				                    PlayGrid.RightSpawnEscapeGrid.Items[end.Row - 1, end.Column - 1],0, speed, 0);
			}
			
			return p;
		}
		
		public MovementPath CreateMovementPath(MovementPattern pattern)
		{
			return new MovementPath()
			{
				AttackPath = CreateAttackPath(pattern.AttackPoint, pattern.TargetPoint, pattern.AttackSpeed, pattern.AttackDelay),
				EscapePath = CreateEscapePath(pattern.TargetPoint, pattern.EscapePoint, pattern.EscapeSpeed),
			};
		}
	}
}

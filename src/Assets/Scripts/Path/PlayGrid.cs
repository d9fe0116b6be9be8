/*
 * Computes fixed grids of points for the play area: one grid beyond the right edge, its mirror
 * beyond the left edge, and a single centre column for the cheese. All three grids share the same
 * row heights.
 */
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese {
public class PlayGrid {
	
	public Grid<Vector2> RightSpawnEscapeGrid;
	
	public Grid<Vector2> LeftSpawnEscapeGrid;
	
	public Grid<Vector2> CheeseGrid;
	
	
	
	public int Rows;
	public int Columns;
	public float RowGapSize; 
	public float ColumnGapSize;
	
	public PlayGrid(IScene scene, int rows, int columns, float rowGapSize, float columnGapSize) {
		
		Rows = rows;
		Columns = columns;
		
		RowGapSize = rowGapSize;
		ColumnGapSize  = columnGapSize;
		
		
		RightSpawnEscapeGrid = CreateRightSpawnEscapeGrid(scene, rows, columns, rowGapSize, columnGapSize);
		
		LeftSpawnEscapeGrid = CreateLeftSpawnEscapeGrid(scene, rows, columns, rowGapSize, columnGapSize);
		
		CheeseGrid = CreateCheeseGrid(scene, rows, 1, rowGapSize, columnGapSize);
	}
	
	Grid<Vector2> CreateRightSpawnEscapeGrid(IScene scene, int rows, int columns, float rowGap, float columnGap) {
		
		Grid<Vector2> grid = new Grid<Vector2>(rows, columns);
		
		for (int i=0;i<rows; i++) {
			for (int j=0; j<columns; j++) {
				
				// Column j sits (j+1) gaps past half of xMax, so with an xMax of 1000 and a gap of
				// 50, columns 0 and 1 lie at x 550 and 600. Row i drops by rowGap from Size.y/2
				// minus PlayableArea.y. With a height of 800, a y of 100 and a gap of 60, rows 0
				// and 1 lie at 300 and 240.
				grid.Items[i,j] = new Vector2((scene.PlayableArea.xMax/2) + (columnGap * (j+1)), (scene.Size.y/2) - scene.PlayableArea.y - (rowGap * i));
			}
		}
		
		return grid;
	}
	
	Grid<Vector2> CreateLeftSpawnEscapeGrid(IScene scene, int rows, int columns, float rowGap, float columnGap) {
		
		Grid<Vector2> grid = new Grid<Vector2>(rows, columns);
		
		for (int i=0;i<rows; i++) {
			for (int j=0; j<columns; j++) {
				
				grid.Items[i,j] = new Vector2(-(scene.PlayableArea.xMax/2) - (columnGap * (j+1)), (scene.Size.y/2) - scene.PlayableArea.y - (rowGap * i));
			}
		}
		
		return grid;
	}
	
	Grid<Vector2> CreateCheeseGrid(IScene scene, int rows, int columns, float rowGap, float columnGap) {
		
		Grid<Vector2> grid = new Grid<Vector2>(rows, columns);
		
		for (int i=0;i<rows; i++) {
			for (int j=0; j<columns; j++) {
				
				grid.Items[i,j] = new Vector2(0, (scene.Size.y/2) - scene.PlayableArea.y - (rowGap * i));
			}
		}
		
		return grid;
	}
	
}
}

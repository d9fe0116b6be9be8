/*
 * Addresses a grid cell by row and column, plus a side such as Left, Right or None.
 */
namespace AlveTo.Game.MyLovelyCheese
{
    public class GridPoint
    {
        public int Row;
        public int Column;
        public GridPointSide Side;

        public GridPoint (int row, int column, GridPointSide side)
        {
            Row = row;
            Column = column;
            Side = side;
        }
    }
}

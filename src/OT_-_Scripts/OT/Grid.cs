/*
 * Holds a fixed-size two-dimensional array of items together with its row and column counts,
 * indexed as Items[row, column].
 */
using UnityEngine;

namespace AlveTo.Game
{
    public class Grid<T>
    {
        public int NumberOfRows;
        public int NumberOfColumns;
        public T[,] Items;

        public Grid(int numberOfRows, int numberOfColumns)
        {
            NumberOfRows = numberOfRows;
            NumberOfColumns = numberOfColumns;
            Items = new T[NumberOfRows, NumberOfColumns];
        }
    }
}

// Stands in for SourceGrid's Position and CellContext, the cell a controller event is about.
using SourceGrid.Cells;

namespace SourceGrid
{
    /// <summary>
    /// A grid position. Row 0 is the header row, so data row n is at Row n + 1; Column is the
    /// index of the column as added.
    /// </summary>
    public struct Position
    {
        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }

        public int Column { get; }
    }

    public class CellContext
    {
        public CellContext(DataGrid grid, Position position, ICellVirtual cell)
        {
            Grid = grid;
            Position = position;
            Cell = cell;
        }

        public DataGrid Grid { get; }

        public Position Position { get; }

        public ICellVirtual Cell { get; }

        /// <summary>
        /// True while this cell's editor is open.
        /// </summary>
        public bool IsEditing()
        {
            return Grid != null && Grid.IsEditingCell(Position);
        }
    }
}

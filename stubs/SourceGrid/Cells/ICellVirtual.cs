// Stands in for SourceGrid's cell model as controllers see it (CellContext.Cell.Editor); in a
// DataGrid every row of a column shares the column's cell.
using SourceGrid.Cells.Editors;

namespace SourceGrid.Cells
{
    public interface ICellVirtual
    {
        EditorBase Editor { get; }
    }
}

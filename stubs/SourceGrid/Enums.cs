// Stands in for SourceGrid's option enums (EditableMode, GridSelectionMode, GridSpecialKeys,
// FocusStyle) as the bulk-update grids set them.
using System;

namespace SourceGrid
{
    /// <summary>
    /// What starts editing a cell.
    /// </summary>
    [Flags]
    public enum EditableMode
    {
        None = 0,
        Focus = 1,
        AnyKey = 2,
        DoubleClick = 4,
        SingleClick = 8,
        F2Key = 16,
        Default = AnyKey | DoubleClick | F2Key
    }

    public enum GridSelectionMode
    {
        Cell,
        Row
    }

    /// <summary>
    /// Keys the grid handles itself. Without Enter, Enter only ends the edit and stays on the
    /// cell.
    /// </summary>
    [Flags]
    public enum GridSpecialKeys
    {
        None = 0,
        Arrows = 1,
        Tab = 2,
        Enter = 4,
        Default = Arrows | Tab | Enter
    }

    public enum FocusStyle
    {
        None,
        RemoveSelectionOnLeave
    }
}

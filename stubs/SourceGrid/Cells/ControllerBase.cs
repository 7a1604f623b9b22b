// Stands in for SourceGrid.Cells.Controllers.ControllerBase: the grid calls these for the cell
// concerned; subclasses override the ones they need and call the base.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    public class ControllerBase
    {
        /// <summary>
        /// A key went down on a cell, in the grid or in the cell's open editor. Setting
        /// e.Handled stops the grid's own handling (an open edit stays open).
        /// </summary>
        public virtual void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// An edit is about to open; the editor's control is already placed over the cell.
        /// Cancelling keeps the cell closed.
        /// </summary>
        public virtual void OnEditStarting(CellContext sender, CancelEventArgs e)
        {
        }

        public virtual void OnEditEnded(CellContext sender, EventArgs e)
        {
        }

        /// <summary>
        /// The edit wrote a new value to the bound row.
        /// </summary>
        public virtual void OnValueChanged(CellContext sender, EventArgs e)
        {
        }
    }
}

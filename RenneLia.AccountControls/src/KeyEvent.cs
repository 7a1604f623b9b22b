/*
 * Controls keyboard and editing behaviour for a SourceGrid data grid whose rows are
 * MultipleAccountEntity objects. Before a cell is edited, OnEditStarting sets up the shared
 * ctlGistTextBox editor for that column, for example as a required, numeric, date, Dr/Cr, boolean
 * or group-lookup field. When Return or Tab confirms a non-empty, valid value, OnKeyDown writes
 * the selected row back through the account operations object. Escape closes the owning form. The
 * operations object is built in the constructor from GlobalVariables, so the user, business and
 * year ids must already be set when the controller is created.
 */
using System;
using System.Windows.Forms;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using System.Collections.Generic;
using RenneLia.Master.Account.Entities;
using System.Linq;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common;
using RenneLia.CustomControls;
using SFMSBAL = RenneLia.BAL.Masters.AccountMastersBAL.AccountOperationsBAL;

namespace RenneLia.AccountControls
{
    /// <summary>
    /// A single instance is attached as a controller to the grid cells. It keeps the form, lookup
    /// list view and group rows it was given and uses them on every edit.
    /// </summary>
    class KeyEvent : ControllerBase
    {
        /// <summary>
        /// Owning form, closed on Escape; it may be null, in which case Escape only reaches the
        /// base handler.
        /// </summary>
        Form frm;
        GistListViewWithActionBar customListView;
        /// <summary>
        /// Group rows shown in the column 1 lookup list; the same list reference is handed to the
        /// editor on each edit.
        /// </summary>
        List<ListDataSourceValue> groupList;
        SFMSBAL accountOperations;
        public KeyEvent(Form form, GistListViewWithActionBar listView, List<ListDataSourceValue> lstGroup)
        {
            frm = form;
            customListView = listView;
            groupList = lstGroup;
            // GlobalVariables is read only once, here, so later changes to the user, business or
            // year are not seen by this instance.
            accountOperations = new SFMSBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }
        public override void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
            // The `as` cast gives null when the cell uses another editor type, and that skips the
            // save logic.
            SourceGrid.Cells.Editors.TextBox editor = sender.Cell.Editor as SourceGrid.Cells.Editors.TextBox;
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (editor != null && sender.IsEditing())
                {
                    // Requires editor.Control to be a ctlGistTextBox. An empty or invalid value
                    // sets e.Handled instead of saving, so the key press is flagged as consumed.
                    if (!string.IsNullOrEmpty(editor.Control.Text) && ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsValid(false))
                    {
                        // Only columns 0, 2, 3, 4, 6, 7 and 8 save straight away; confirming in
                        // columns 1 or 5 saves nothing here.
                        if (sender.Position.Column == 0 || sender.Position.Column == 2 || sender.Position.Column == 3
                            || sender.Position.Column == 4 || sender.Position.Column == 6 || sender.Position.Column == 7
                            || sender.Position.Column == 8)
                        {
                            // Uses the first selected data row, which requires the grid to be a
                            // DataGrid bound to MultipleAccountEntity rows.
                            MultipleAccountEntity data = (MultipleAccountEntity)((SourceGrid.DataGrid)(sender.Grid)).SelectedDataRows.FirstOrDefault();
                            // Rows whose AccountId is Guid.Empty are not sent to
                            // UpdateMultiAccount.
                            if (data.AccountId != Guid.Empty)
                            {
                                accountOperations.UpdateMultiAccount(data);
                            }
                        }
                    }
                    else
                        e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (frm != null)
                {
                    frm.Close();
                }
            }
            // The base handler runs for every key, including after e.Handled has been set.
            base.OnKeyDown(sender, e);
        }
        /// <summary>
        /// Runs before the editor opens and sets the editor's validation and lookup flags by column
        /// index, so the grid's column order must match these indexes.
        /// </summary>
        public override void OnEditStarting(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
            SourceGrid.Cells.Editors.TextBox editor = sender.Cell.Editor as SourceGrid.Cells.Editors.TextBox;
            if (editor != null)
            {
                // Column 1 gets a lookup list with two visible 250-pixel columns and a hidden
                // GroupId primary field. The two visible columns total 500 pixels, which fits in
                // the 520-pixel list. Columns 0 and 3 to 5 are required; columns 6 to 8 are
                // numeric and optional.
                if (sender.Position.Column == 0)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).RequiredField = true;
                }
                else if (sender.Position.Column == 1)
                {
                    //group
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListviewControl = customListView;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ShowListviewActualSize = true;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListviewOnFocus = true;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListDataHeaders = new List<RenneLia.CustomControls.ListDataSourceHeader>();
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListDataRows = new List<RenneLia.CustomControls.ListDataSourceValue>();
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListDataHeaders.Add(new RenneLia.CustomControls.ListDataSourceHeader()
                    {
                        ColumnName = "Group Name",
                        ColumnWidth = 250,
                        CanDisplay = true,
                        DisplayName = "Group Name",
                        IsPrimaryField = false
                    });
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListDataHeaders.Add(new RenneLia.CustomControls.ListDataSourceHeader()
                    {
                        ColumnName = "Under Group",
                        ColumnWidth = 250,
                        CanDisplay = true,
                        DisplayName = "Under Group",
                        IsPrimaryField = false
                    });
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListDataHeaders.Add(new RenneLia.CustomControls.ListDataSourceHeader()
                    {
                        ColumnName = "GroupId",
                        ColumnWidth = 0,
                        CanDisplay = false,
                        IsPrimaryField = true
                    });
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListviewControl.Top = editor.Control.Top;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListviewControl.Left = editor.Control.Left;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListviewControl.Height = 200;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListviewControl.Width = 520;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListDataRows = groupList;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListviewControl.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ListviewControl.Scrollable = false;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).RequiredField = true;

                }
                else if (sender.Position.Column == 3)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsDrCr = true;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).RequiredField = true;
                }
                else if (sender.Position.Column == 2)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsNumericOnlyField = true;
                }
                else if (sender.Position.Column == 4)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsDate = true;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).RequiredField = true;
                }
                else if (sender.Position.Column == 5)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsDate = false;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsBooleanValue = true;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).RequiredField = true;
                }
                else if (sender.Position.Column == 6)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsNumericOnlyField = true;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).RequiredField = false;
                }
                else if (sender.Position.Column == 7)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsNumericOnlyField = true;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).RequiredField = false;
                }
                else if (sender.Position.Column == 8)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).IsNumericOnlyField = true;
                    ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).RequiredField = false;
                }
                ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).ControlInGrid = true;
                // The outer control and the inner textBoxInput are both made 5 pixels narrower
                // than the column. For example, a 100-pixel column gives 95-pixel editors.
                editor.Control.Width = sender.Grid.Columns.GetWidth(sender.Position.Column) - 5;
                ((RenneLia.CustomControls.ctlGistTextBox)editor.Control).textBoxInput.Width = sender.Grid.Columns.GetWidth(sender.Position.Column) - 5;
            }
            base.OnEditStarting(sender, e);
        }
        /// <summary>
        /// Only forwards to the base. Saving happens only on a confirming key in OnKeyDown, not
        /// when editing ends.
        /// </summary>
        public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnEditEnded(sender, e);
        }
    }
}

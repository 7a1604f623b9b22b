// The entry grid of the voucher screens: a header and rows of ctlGistTextBox cells, one per
// column; Enter walks the cells, leaving the last column of the last filled row adds a new row.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.EventArguments;

namespace RenneLia.CustomControls
{
    public class GistGrid : UserControl
    {
        private const int RowHeight = 22;
        /// <summary>
        /// The header strip that Columns fills with one label per column, sized to RowHeight.
        /// </summary>
        private readonly NormalPanel pnlHeader;
        private readonly NormalPanel pnlRows;
        /// <summary>
        /// Never null, because the Columns setter turns null into an empty list. AddRow builds one
        /// cell per entry here, and each cell keeps the ColumnIndex it had when its row was added.
        /// </summary>
        private List<GridColumn> columns = new List<GridColumn>();

        public event EventHandler<GridAfterDeleteRowEventArgs> AfterRowDelete;
        public event EventHandler<ListAfterSelectEventArgs> AfterSelect;
        public event EventHandler<TextValueAfterValidateEventArgs> AfterValueChanged;
        public event EventHandler<GridOnKeyPreviewEventArgs> GridOnKeyPreview;
        public event EventHandler<ListAfterShowEventArgs> ListAfterShow;
        public event EventHandler<TextBoxOnFocusEventArgs> TextBoxOnFocus;
        public event EventHandler<TextValueChangedEventArgs> TextBoxValueChanged;

        public GistGrid()
        {
            // Each row panel sits inside pnlRows. pnlRows is added before pnlHeader because
            // WinForms docks the last-added control first. So the Top header claims its strip, and
            // the Fill panel takes what remains below it.
            Rows = new List<GridRow>();
            pnlRows = new NormalPanel { Dock = DockStyle.Fill, AutoScroll = true };
            pnlHeader = new NormalPanel { Dock = DockStyle.Top, Height = RowHeight, BackColor = SystemColors.Control };
            Controls.Add(pnlRows);
            Controls.Add(pnlHeader);
            // The grid's own lookup list (callers size and place it), hidden until a cell shows it.
            ListView = new GistListViewWithActionBar { Visible = false };
            // The shared lookup list lives inside the grid, hidden. NewCell hands it to cells
            // whose column has neither its own list nor ListDataHeaders.
            Controls.Add(ListView);
        }

        /// <summary>
        /// The position of a row in this list equals its RowIndex, because AddRow sets RowIndex to
        /// Rows.Count just before adding it. Cell_KeyDown and MoveNextCell look rows up as
        /// Rows[cell.RowIndex]. Deleted rows stay in the list, marked IsDeleted, so that lookup
        /// stays valid.
        /// </summary>
        public List<GridRow> Rows { get; set; }

        /// <summary>
        /// The row (index in Rows) whose cell has the focus.
        /// </summary>
        public int? CurrentRowId { get; set; }

        /// <summary>
        /// Where Enter goes from an empty last row (leaving the grid).
        /// </summary>
        public Control NextControl { get; set; }

        /// <summary>
        /// MoveNextCell focuses this when leaving the grid only if NextControl is null.
        /// </summary>
        public Control EndOfListObject { get; set; }

        /// <summary>
        /// The lookup list for columns that have no list of their own.
        /// </summary>
        public GistListViewWithActionBar ListView { get; set; }

        /// <summary>
        /// Another name for ListView; reading or setting either reads or sets the same control.
        /// </summary>
        public GistListViewWithActionBar ListViewCtl
        {
            get { return ListView; }
            set { ListView = value; }
        }

        /// <summary>
        /// The columns; setting them draws the header.
        /// </summary>
        public List<GridColumn> Columns
        {
            get { return columns; }
            set
            {
                columns = value ?? new List<GridColumn>();
                // The header labels are rebuilt from scratch on every set. Rows already added keep
                // the boxes they were built with.
                pnlHeader.Controls.Clear();
                int left = 0;
                foreach (GridColumn column in columns)
                {
                    // Labels are laid left to right at a running x. For example, widths 100 and 80
                    // put labels at x 0 and 100. At y 2 with height RowHeight - 4 = 18, each label
                    // sits centred in the 22-pixel header.
                    pnlHeader.Controls.Add(new BoldLabel { Text = column.HeaderName, AutoSize = false, Location = new Point(left, 2), Size = new Size(column.ColumnWidth, RowHeight - 4), TextAlign = Align(column.TextAlignment) });
                    left += column.ColumnWidth;
                }
            }
        }

        public void ClearColumns()
        {
            // Rows go first, so no row keeps boxes built for columns that are being replaced.
            ClearRows();
            Columns = new List<GridColumn>();
        }

        public void ClearRows()
        {
            // Disposing each row panel also disposes the cell boxes inside it. Emptying Rows lets
            // the next AddRow start again at RowIndex 0.
            foreach (GridRow row in Rows)
                row.RowPanel?.Dispose();
            Rows.Clear();
            pnlRows.Controls.Clear();
            CurrentRowId = null;
        }

        /// <summary>
        /// Adds row with a cell box per column; each cell shows its GridCellValue's Text (and keeps
        /// its Value as SelectedId).
        /// </summary>
        public void AddRow(GridRow row)
        {
            if (row.Cells == null)
                row.Cells = new Dictionary<string, GridCellValue>();
            // Deleted rows are counted here too, so indices keep rising after a deletion and stay
            // unique.
            row.RowIndex = Rows.Count;
            // The width is the sum of the column widths, or at least 10 when there are no columns.
            // The top counts only rows not deleted and adds the scroll offset, which is zero or
            // negative. For example, with 3 visible rows scrolled down 30 pixels, the top is 3 ×
            // 22 − 30 = 36.
            row.RowPanel = new NormalPanel { Height = RowHeight, Width = Math.Max(columns.Sum(c => c.ColumnWidth), 10), Location = new Point(-pnlRows.HorizontalScroll.Value, Rows.Count(r => !r.IsDeleted) * RowHeight + pnlRows.AutoScrollPosition.Y), Tag = row };
            int left = 0;
            for (int index = 0; index < columns.Count; index++)
            {
                GridColumn column = columns[index];
                GridCellValue cell;
                // Cells are keyed by header name. A missing or null entry gets an empty
                // GridCellValue, so every column has a cell afterwards. Two columns with the same
                // HeaderName share one entry, and its CellObject ends up as the later box.
                if (!row.Cells.TryGetValue(column.HeaderName, out cell) || cell == null)
                    row.Cells[column.HeaderName] = cell = new GridCellValue();
                ctlGistTextBox box = NewCell(column, index, row.RowIndex);
                box.Location = new Point(left, 0);
                box.Text = cell.Text ?? string.Empty;
                // An empty Value leaves the box's SelectedId as it was.
                if (!string.IsNullOrEmpty(cell.Value))
                    box.SelectedId = cell.Value;
                // This link is how FirstCell and MoveNextCell find a row's boxes later.
                cell.CellObject = box;
                row.RowPanel.Controls.Add(box);
                left += column.ColumnWidth;
            }
            Rows.Add(row);
            pnlRows.Controls.Add(row.RowPanel);
        }

        private ctlGistTextBox NewCell(GridColumn column, int columnIndex, int rowIndex)
        {
            // A null ValueType leaves every type flag below false, so the cell takes plain text.
            // For the list, the column's own list wins. The grid's shared list is used only when
            // ListDataHeaders is null and F2TypeEnum is exactly None's opposite, i.e. anything
            // other than None; values such as NONE or NoF2 count as "other than None" too.
            GridColumn.DataType? type = column.ValueType;
            ctlGistTextBox box = new ctlGistTextBox
            {
                Width = column.ColumnWidth,
                ColumnName = column.HeaderName,
                ColumnIndex = columnIndex,
                RowIndex = rowIndex,
                ParentGrid = this,
                ControlInGrid = true,
                Label = column.HeaderName,
                RequiredField = column.RequiredField,
                IsAllowNegativeValue = column.IsAllowNegativeValue,
                IsNumericOnlyField = type == GridColumn.DataType.Amount || type == GridColumn.DataType.Currency || type == GridColumn.DataType.Decimal || type == GridColumn.DataType.Double
                    || type == GridColumn.DataType.Double4 || type == GridColumn.DataType.Number || type == GridColumn.DataType.Numeric || type == GridColumn.DataType.NumericDecimal,
                IsDate = type == GridColumn.DataType.Date,
                IsExpDate = type == GridColumn.DataType.MonthYear,
                IsDrCr = type == GridColumn.DataType.DrCr,
                IsBooleanValue = type == GridColumn.DataType.Boolean,
                IsSpecialCharsNotAllowed = type == GridColumn.DataType.AlphaNumeric,
                NoProperCasing = true,
                F2TypeEnum = column.F2TypeEnum,
                AddEndOfList = column.AddEndOfList,
                DoNotClearListViewItems = column.DoNotClearListItem,
                ListDataHeaders = column.ListDataHeaders,
                ListviewControl = column.ListViewObject ?? (column.ListDataHeaders == null && column.F2TypeEnum != ctlGistTextBoxEnums.F2TypeEnum.None ? ListView : null),
                ReplacementValueOfSpaceKey = column.ReplacementValueOfSpaceKey,
                StopEnterKey = column.StopEnterKey,
                IsFirstObject = column.IsFirstObject,
                ReadOnly = column.IsReadOnly,
                Enabled = !column.IsDisabled,
                TextAlign = column.TextAlignment == GridColumn.TextAlign.Right ? HorizontalAlignment.Right : column.TextAlignment == GridColumn.TextAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left,
                BorderStyle = BorderStyle.FixedSingle
            };
            box.ListDataRows = column.ListDataRows;
            // Cell events are raised again on the grid with the cell as sender. Handlers tell
            // cells apart by its RowIndex and ColumnIndex.
            box.AfterSelect += (s, e) => AfterSelect?.Invoke(s, e);
            box.AfterValueChanged += (s, e) => AfterValueChanged?.Invoke(s, e);
            box.TextBoxValueChanged += (s, e) => TextBoxValueChanged?.Invoke(s, e);
            box.ListAfterShow += (s, e) => ListAfterShow?.Invoke(s, e);
            // CurrentRowId is updated before TextBoxOnFocus fires, so handlers already see the
            // focused row.
            box.OnFocus += (s, e) => { CurrentRowId = ((ctlGistTextBox)s).RowIndex; TextBoxOnFocus?.Invoke(s, e); };
            // Key previews reach the grid's handlers with the grid as sender and the cell in
            // Sender.
            box.OnKeyPreview += (s, e) => GridOnKeyPreview?.Invoke(this, new GridOnKeyPreviewEventArgs { KeyCode = e.KeyCode, Sender = s });
            box.KeyDown += Cell_KeyDown;
            return box;
        }

        private void Cell_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Delete removes the row: it stays in Rows marked IsDeleted and is hidden.
            if (e.KeyCode == Keys.Delete && e.Control)
            {
                // Rows[RowIndex] works because deleted rows are never removed from the list.
                GridRow row = Rows[((ctlGistTextBox)sender).RowIndex];
                // The row is only hidden. Code reading Rows must skip rows with IsDeleted set.
                row.IsDeleted = true;
                row.RowPanel.Visible = false;
                // Closes the gap the hidden row left, before the event fires.
                LayoutRows();
                e.Handled = true;
                AfterRowDelete?.Invoke(this, new GridAfterDeleteRowEventArgs { Row = row });
                // Focus moves to the next live row below, else to the last live row. For example,
                // deleting row 4 of rows 0–4 focuses row 3. With no live rows left, NextControl
                // takes the focus.
                GridRow next = Rows.FirstOrDefault(r => !r.IsDeleted && r.RowIndex > row.RowIndex) ?? Rows.LastOrDefault(r => !r.IsDeleted);
                if (next != null)
                    FirstCell(next)?.SetFocus();
                else if (NextControl != null)
                    NextControl.Focus();
            }
        }

        /// <summary>
        /// Enter in a cell: the next enabled cell of the row, then the next row; from the last column
        /// of the last row a new row is added when its first cell is filled, else the grid is left.
        /// </summary>
        internal void MoveNextCell(ctlGistTextBox cell)
        {
            // Only a focused cell moves the focus on.
            if (!cell.Focused)
                return;
            GridRow row = Rows[cell.RowIndex];
            // IsLastColumn is a column setting, not a position. If no column has it, the search
            // below simply runs off the end of the row.
            bool lastColumn = columns[cell.ColumnIndex].IsLastColumn;
            // Disabled and read-only boxes are skipped. For example, with columns A, B (read-only)
            // and C, Enter in A goes to C.
            ctlGistTextBox next = lastColumn ? null : columns.Skip(cell.ColumnIndex + 1).Select(c => (ctlGistTextBox)row.Cells[c.HeaderName].CellObject).FirstOrDefault(b => b.Enabled && !b.ReadOnly);
            if (next != null)
            {
                next.SetFocus();
                return;
            }
            GridRow nextRow = Rows.FirstOrDefault(r => !r.IsDeleted && r.RowIndex > row.RowIndex);
            // nextRow is null only on the last live row. A new row is added only when that row's
            // first cell has non-blank text after trimming.
            if (nextRow == null && FirstCell(row) != null && FirstCell(row).Text.Trim().Length > 0)
            {
                // Guid.Empty marks a row the grid added itself, not one the caller supplied.
                nextRow = new GridRow { RowId = Guid.Empty };
                AddRow(nextRow);
            }
            if (nextRow != null)
            {
                FirstCell(nextRow).SetFocus();
                // Keeps the newly focused row in view when it lies below the scrolled area.
                pnlRows.ScrollControlIntoView(nextRow.RowPanel);
            }
            else if ((NextControl ?? EndOfListObject) != null)
                (NextControl ?? EndOfListObject).Focus();
        }

        private ctlGistTextBox FirstCell(GridRow row)
        {
            // Returns null when there are no columns; callers check for that before using the
            // cell.
            return columns.Count == 0 ? null : (ctlGistTextBox)row.Cells[columns[0].HeaderName].CellObject;
        }

        private void LayoutRows()
        {
            // Starting from the scroll offset keeps the row tops in the panel's display
            // coordinates, as AddRow places them.
            int top = pnlRows.AutoScrollPosition.Y;
            foreach (GridRow row in Rows.Where(r => !r.IsDeleted))
            {
                row.RowPanel.Top = top;
                top += RowHeight;
            }
        }

        /// <summary>
        /// Shows why a cell's value is wrong, just below the cell.
        /// </summary>
        public void CellValidationMessage(ctlGistTextBox cell, string message)
        {
            // Inside a BaseWindow the message is shown anchored to the cell, with the column name
            // passed along. Any other form gets a tooltip on the cell.
            BaseWindow window = FindForm() as BaseWindow;
            if (window != null)
                window.ShowMessage(cell, cell.ColumnName, message, MessageBoxIcon.Warning);
            else
                cell.ShowToolTip(message);
        }

        public void CellValidationMessageClear()
        {
            BaseWindow window = FindForm() as BaseWindow;
            if (window != null)
                window.HideMessage();
        }

        /// <summary>
        /// A hint (stock, unit ...) shown inside control, opposite its text, a cell of row rowId; returns
        /// the hint label, which callers fill later (Text, Visible).
        /// </summary>
        public Control InitBalanceHintControl(Control control, int rowId)
        {
            // Both overloads share InitBalanceHint. This one passes an empty hint, so the label is
            // created, or cleared, and hidden.
            return InitBalanceHint(control, string.Empty);
        }

        public Control InitBalanceHintControl(ctlGistTextBox control, int rowId, string hint)
        {
            return InitBalanceHint(control, hint);
        }

        private static Control InitBalanceHint(Control control, string hint)
        {
            if (control == null)
                return null;
            // An existing hint label is reused, so repeated calls on the same control never stack
            // labels.
            HintLabel label = control.Controls.OfType<HintLabel>().FirstOrDefault();
            if (label == null)
            {
                // Opposite the text, so a right-aligned number stays readable.
                bool rightAligned = control is System.Windows.Forms.TextBox && ((System.Windows.Forms.TextBox)control).TextAlign == HorizontalAlignment.Right;
                label = new HintLabel { AutoSize = true, Dock = rightAligned ? DockStyle.Left : DockStyle.Right, BackColor = SystemColors.Window };
                control.Controls.Add(label);
            }
            label.Text = hint ?? string.Empty;
            // An empty or null hint hides the label.
            label.Visible = label.Text.Length > 0;
            return label;
        }

        private static ContentAlignment Align(GridColumn.TextAlign align)
        {
            // Right and Center map to their middle alignments; every other value falls back to
            // MiddleLeft.
            return align == GridColumn.TextAlign.Right ? ContentAlignment.MiddleRight : align == GridColumn.TextAlign.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// A column of a GistGrid: its header, width, kind of value and list.
    /// </summary>
    public class GridColumn
    {
        public enum DataType { AlphaNumeric, AlphaNumericWithDotAndSpace, Amount, Boolean, Control, Currency, Date, Decimal, Double, Double4, DrCr, MonthYear, Number, Numeric, NumericDecimal, String, Text }

        public enum TextAlign { Left, Center, Right }

        public bool AddEndOfList { get; set; }
        public int ColumnWidth { get; set; }
        public bool DoNotClearListItem { get; set; }
        public ctlGistTextBoxEnums.F2TypeEnum F2TypeEnum { get; set; }
        public string HeaderName { get; set; }
        public bool IsAllowNegativeValue { get; set; }
        public bool IsDisabled { get; set; }
        public bool IsFirstObject { get; set; }
        /// <summary>
        /// MoveNextCell treats Enter in a column with this set as the end of the row, even when
        /// columns follow it.
        /// </summary>
        public bool IsLastColumn { get; set; }
        public bool IsReadOnly { get; set; }
        public List<ListDataSourceHeader> ListDataHeaders { get; set; }
        public List<ListDataSourceValue> ListDataRows { get; set; }
        public GistListViewWithActionBar ListViewObject { get; set; }
        public string ReplacementValueOfSpaceKey { get; set; }
        public bool RequiredField { get; set; }
        public bool StopEnterKey { get; set; }
        public TextAlign TextAlignment { get; set; }
        /// <summary>
        /// Null means plain text: NewCell sets none of the type flags.
        /// </summary>
        public DataType? ValueType { get; set; }
    }

    /// <summary>
    /// A row of a GistGrid: its cells by column header, and what the caller keeps with it.
    /// </summary>
    public class GridRow
    {
        public object AdditionalInfo { get; set; }
        /// <summary>
        /// Keyed by GridColumn.HeaderName. AddRow fills in an entry for every column.
        /// </summary>
        public Dictionary<string, GridCellValue> Cells { get; set; }
        /// <summary>
        /// Set by Ctrl+Delete. The row stays in GistGrid.Rows but is hidden and skipped in layout
        /// and navigation.
        /// </summary>
        public bool IsDeleted { get; set; }
        public Guid RowId { get; set; }
        /// <summary>
        /// Equals the row's index in GistGrid.Rows; AddRow overwrites any value the caller set.
        /// </summary>
        public int RowIndex { get; set; }
        public NormalPanel RowPanel { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>
    /// A cell: the text and value it starts with, and the box that edits it.
    /// </summary>
    public class GridCellValue
    {
        /// <summary>
        /// Set by AddRow. Text and Value are read only when the row is added, and edits afterwards
        /// live in this box.
        /// </summary>
        public ctlGistTextBox CellObject { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
    }
}

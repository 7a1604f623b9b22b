// Stands in for SourceGrid.DataGrid (a grid bound to a list, one column per property, edited
// through SourceGrid editors and watched by controllers); drawn and navigated by a DataGridView,
// with the editor's own control placed over the cell being edited (beside the DataGridView, not in
// it, so the DataGridView does not take the editor's keys).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevAge.ComponentModel;
using DevAge.Windows.Forms;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

namespace SourceGrid
{
    public class DataGrid : UserControl
    {
        readonly GridView view;
        readonly HashSet<Control> hookedControls = new HashSet<Control>();
        IBindingList dataSource;
        GridSelectionMode selectionMode;
        GridSpecialKeys specialKeys;

        // The open edit, in DataGridView row and column indexes.
        EditorBase editingEditor;
        Control editingControl;
        int editRow = -1;
        int editColumn = -1;
        bool endingEdit;
        bool valueWritten;
        bool movingCurrentCell;
        bool refocusingGrid;
        Keys previewedKey = Keys.None;

        public DataGrid()
        {
            view = new GridView(this);
            view.Dock = DockStyle.Fill;
            view.AutoGenerateColumns = false;
            view.ReadOnly = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.RowHeadersVisible = false;
            view.MultiSelect = true;
            view.BackgroundColor = SystemColors.Window;

            Columns = new DataGridColumns(this, view);
            Rows = new DataGridRows(this);
            Selection = new GridSelection(view);
            Controller = new GridControllerList();
            SelectionMode = GridSelectionMode.Cell;
            SpecialKeys = GridSpecialKeys.Default;

            view.CellClick += View_CellClick;
            view.CellDoubleClick += View_CellDoubleClick;
            view.CurrentCellChanged += View_CurrentCellChanged;
            view.Enter += View_Enter;
            view.KeyPress += View_KeyPress;
            view.Scroll += View_Scroll;
            view.ColumnWidthChanged += View_ColumnWidthChanged;
            view.PreviewKeyDown += Forward_PreviewKeyDown;

            Controls.Add(view);
        }

        public DataGridColumns Columns { get; }

        public DataGridRows Rows { get; }

        public GridSelection Selection { get; }

        public GridControllerList Controller { get; }

        public IBindingList DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                EndEdit(false, false);
                dataSource = value;
                movingCurrentCell = true;
                try
                {
                    view.DataSource = value;
                }
                finally
                {
                    movingCurrentCell = false;
                }
            }
        }

        public GridSelectionMode SelectionMode
        {
            get
            {
                return selectionMode;
            }
            set
            {
                selectionMode = value;
                view.SelectionMode = value == GridSelectionMode.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            }
        }

        public GridSpecialKeys SpecialKeys
        {
            get
            {
                return specialKeys;
            }
            set
            {
                specialKeys = value;
                view.StandardTab = (value & GridSpecialKeys.Tab) == 0;
            }
        }

        /// <summary>
        /// The bound objects of the selected rows, in row order.
        /// </summary>
        public object[] SelectedDataRows
        {
            get
            {
                IEnumerable<int> rows = view.SelectedRows.Count > 0
                    ? view.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)
                    : view.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex);
                return rows.Where(r => r >= 0).Distinct().OrderBy(r => r)
                    .Select(r => view.Rows[r].DataBoundItem).Where(o => o != null).ToArray();
            }
        }

        internal bool IsEditingCell(Position position)
        {
            return editingEditor != null && position.Row == editRow + 1 && position.Column == editColumn;
        }

        internal CellContext ContextFor(int row, int column)
        {
            return new CellContext(this, new Position(row + 1, column), Columns[column]);
        }

        internal object DataSourceRow(int index)
        {
            if (dataSource != null && index >= 0 && index < dataSource.Count)
            {
                return dataSource[index];
            }
            return null;
        }

        /// <summary>
        /// Ends any edit before columns are removed.
        /// </summary>
        internal void ColumnsClearing()
        {
            EndEdit(false, false);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Selection.FocusStyle == FocusStyle.RemoveSelectionOnLeave)
            {
                view.ClearSelection();
            }
        }

        #region Editing

        bool Starts(int column, EditableMode mode)
        {
            if (column < 0 || column >= Columns.Count)
            {
                return false;
            }
            EditorBase editor = Columns[column].Editor;
            return editor != null && (editor.EditableMode & mode) != 0;
        }

        void BeginEdit(int row, int column, string typedText)
        {
            if (row < 0 || column < 0 || row >= view.Rows.Count || column >= Columns.Count)
            {
                return;
            }
            if (editingEditor != null)
            {
                if (row == editRow && column == editColumn)
                {
                    return;
                }
                if (!EndEdit(true, false))
                {
                    return;
                }
            }

            DataGridColumn gridColumn = Columns[column];
            EditorBase editor = gridColumn.Editor;
            if (editor == null || editor.EditableMode == EditableMode.None || !gridColumn.Visible)
            {
                return;
            }

            if (view.CurrentCell == null || view.CurrentCell.RowIndex != row || view.CurrentCell.ColumnIndex != column)
            {
                movingCurrentCell = true;
                try
                {
                    view.CurrentCell = view[column, row];
                }
                finally
                {
                    movingCurrentCell = false;
                }
            }

            Control control = editor.EditControl;
            Hook(control);
            if (control.Parent != this)
            {
                Controls.Add(control);
            }
            control.Visible = false;
            control.Bounds = view.GetCellDisplayRectangle(column, row, false);
            control.Text = editor.ValueToText(gridColumn.GetValue(view.Rows[row].DataBoundItem));

            CancelEventArgs cancel = new CancelEventArgs();
            CellContext context = ContextFor(row, column);
            foreach (ControllerBase controller in Controller.Items)
            {
                controller.OnEditStarting(context, cancel);
            }
            if (cancel.Cancel || IsDisposed)
            {
                return;
            }

            editingEditor = editor;
            editingControl = control;
            editRow = row;
            editColumn = column;
            DevAgeTextBox devAgeTextBox = control as DevAgeTextBox;
            if (devAgeTextBox != null)
            {
                devAgeTextBox.EditingInGrid = true;
            }

            control.Visible = true;
            control.BringToFront();
            control.Focus();

            TextBoxBase textBox = control as TextBoxBase;
            if (typedText != null)
            {
                control.Text = typedText;
                if (textBox != null)
                {
                    textBox.SelectionStart = textBox.TextLength;
                }
            }
            else if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Closes the open edit, writing the text to the bound row when commit is set. A text that
        /// does not parse keeps the edit open and returns false.
        /// </summary>
        bool EndEdit(bool commit, bool focusGrid)
        {
            if (editingEditor == null || endingEdit)
            {
                return true;
            }

            endingEdit = true;
            try
            {
                int row = editRow;
                int column = editColumn;
                Control control = editingControl;
                bool changed = false;

                if (commit && row < view.Rows.Count && column < Columns.Count)
                {
                    object item = view.Rows[row].DataBoundItem;
                    if (!Columns[column].TrySetValue(item, editingEditor, control.Text, out changed))
                    {
                        return false;
                    }
                }
                changed |= valueWritten;

                CellContext context = column < Columns.Count ? ContextFor(row, column) : null;
                editingEditor = null;
                editingControl = null;
                editRow = -1;
                editColumn = -1;
                valueWritten = false;

                if (focusGrid && control.ContainsFocus)
                {
                    refocusingGrid = true;
                    try
                    {
                        view.Focus();
                    }
                    finally
                    {
                        refocusingGrid = false;
                    }
                }
                DevAgeTextBox devAgeTextBox = control as DevAgeTextBox;
                if (devAgeTextBox != null)
                {
                    devAgeTextBox.EditingInGrid = false;
                }
                control.Visible = false;

                if (context != null)
                {
                    if (changed)
                    {
                        IRowChangeNotifier notifier = dataSource as IRowChangeNotifier;
                        if (notifier != null)
                        {
                            notifier.RowChanged(row);
                        }
                        view.InvalidateRow(row);
                        foreach (ControllerBase controller in Controller.Items)
                        {
                            controller.OnValueChanged(context, EventArgs.Empty);
                        }
                    }
                    foreach (ControllerBase controller in Controller.Items)
                    {
                        controller.OnEditEnded(context, EventArgs.Empty);
                    }
                }
                return true;
            }
            finally
            {
                endingEdit = false;
            }
        }

        void Hook(Control control)
        {
            if (!hookedControls.Add(control))
            {
                return;
            }
            control.KeyDown += Editor_KeyDown;
            control.PreviewKeyDown += Forward_PreviewKeyDown;
            control.Leave += Editor_Leave;
            foreach (Control child in control.Controls)
            {
                Hook(child);
            }
        }

        void Editor_Leave(object sender, EventArgs e)
        {
            if (editingControl != null && !endingEdit && !editingControl.ContainsFocus)
            {
                if (!EndEdit(true, false))
                {
                    EndEdit(false, false);
                }
            }
        }

        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (editingEditor == null)
            {
                return;
            }

            PreviewIfMissed(e);
            if (IsDisposed || editingEditor == null)
            {
                return;
            }
            // As in SourceGrid, the text typed is in the row when the controllers see the Return or
            // Tab that ends the edit, while the cell is still editing.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                bool changed;
                Columns[editColumn].TrySetValue(view.Rows[editRow].DataBoundItem, editingEditor, editingControl.Text, out changed);
                valueWritten |= changed;
            }
            CellContext context = ContextFor(editRow, editColumn);
            foreach (ControllerBase controller in Controller.Items)
            {
                controller.OnKeyDown(context, e);
            }
            if (e.Handled || IsDisposed || editingEditor == null)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (EndEdit(true, true) && (specialKeys & GridSpecialKeys.Enter) != 0)
                    {
                        MoveRow(1);
                    }
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.Escape:
                    EndEdit(false, true);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.Tab:
                    if ((specialKeys & GridSpecialKeys.Tab) != 0)
                    {
                        if (EndEdit(true, true))
                        {
                            MoveColumn(!e.Shift);
                        }
                        e.Handled = e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Up:
                case Keys.Down:
                    if ((specialKeys & GridSpecialKeys.Arrows) != 0)
                    {
                        if (EndEdit(true, true))
                        {
                            MoveRow(e.KeyCode == Keys.Down ? 1 : -1);
                        }
                        e.Handled = true;
                    }
                    break;
            }
        }

        void MoveRow(int step)
        {
            DataGridViewCell current = view.CurrentCell;
            if (current == null)
            {
                return;
            }
            int row = current.RowIndex + step;
            if (row >= 0 && row < view.Rows.Count)
            {
                view.CurrentCell = view[current.ColumnIndex, row];
            }
        }

        /// <summary>
        /// Moves to the next (or previous) visible cell, wrapping to the next (or previous) row.
        /// </summary>
        void MoveColumn(bool forward)
        {
            DataGridViewCell current = view.CurrentCell;
            if (current == null || view.Columns.Count == 0)
            {
                return;
            }
            int row = current.RowIndex;
            int column = current.ColumnIndex;
            for (int i = 0; i < view.Columns.Count * 2; i++)
            {
                column += forward ? 1 : -1;
                if (column >= view.Columns.Count)
                {
                    column = 0;
                    row++;
                }
                else if (column < 0)
                {
                    column = view.Columns.Count - 1;
                    row--;
                }
                if (row < 0 || row >= view.Rows.Count)
                {
                    return;
                }
                if (view.Columns[column].Visible)
                {
                    view.CurrentCell = view[column, row];
                    return;
                }
            }
        }

        #endregion

        #region DataGridView events

        void Forward_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            previewedKey = e.KeyData;
            OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Raises the grid's PreviewKeyDown for a key that went down in the grid or its editor when
        /// the runtime did not (Mono's WinForms never raises PreviewKeyDown).
        /// </summary>
        void PreviewIfMissed(KeyEventArgs e)
        {
            if (previewedKey != e.KeyData)
            {
                OnPreviewKeyDown(new PreviewKeyDownEventArgs(e.KeyData));
            }
            previewedKey = Keys.None;
        }

        void View_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && Starts(e.ColumnIndex, EditableMode.SingleClick | EditableMode.Focus))
            {
                BeginEdit(e.RowIndex, e.ColumnIndex, null);
            }
        }

        void View_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && Starts(e.ColumnIndex, EditableMode.DoubleClick))
            {
                BeginEdit(e.RowIndex, e.ColumnIndex, null);
            }
        }

        void View_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell current = view.CurrentCell;
            if (movingCurrentCell || endingEdit || current == null || !view.Focused)
            {
                return;
            }
            if (editingEditor != null && (current.RowIndex != editRow || current.ColumnIndex != editColumn))
            {
                if (!EndEdit(true, true))
                {
                    EndEdit(false, true);
                }
            }
            if (Starts(current.ColumnIndex, EditableMode.Focus))
            {
                BeginEditLater(current.RowIndex, current.ColumnIndex);
            }
        }

        /// <summary>
        /// Opens the editor once the DataGridView has finished the key or click that moved it, so
        /// the rest of that keystroke does not reach the editor.
        /// </summary>
        void BeginEditLater(int row, int column)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                DataGridViewCell current = view.CurrentCell;
                if (!IsDisposed && editingEditor == null && view.Focused && current != null && current.RowIndex == row && current.ColumnIndex == column)
                {
                    BeginEdit(row, column, null);
                }
            });
        }

        void View_Enter(object sender, EventArgs e)
        {
            // Focus coming back from a closed editor does not reopen it.
            if (refocusingGrid)
            {
                return;
            }
            DataGridViewCell current = view.CurrentCell;
            if (editingEditor == null && current != null && Starts(current.ColumnIndex, EditableMode.Focus))
            {
                BeginEditLater(current.RowIndex, current.ColumnIndex);
            }
        }

        void View_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewCell current = view.CurrentCell;
            if (editingEditor == null && current != null && !char.IsControl(e.KeyChar) && Starts(current.ColumnIndex, EditableMode.AnyKey))
            {
                e.Handled = true;
                BeginEdit(current.RowIndex, current.ColumnIndex, e.KeyChar.ToString());
            }
        }

        void View_Scroll(object sender, ScrollEventArgs e)
        {
            // Mono raises Scroll also when the grid is resized (a list docked beside it shown); the
            // edit ends only when the rows or columns moved the edited cell.
            if (editingEditor != null && view.GetCellDisplayRectangle(editColumn, editRow, false).Location != editingControl.Location && !EndEdit(true, true))
            {
                EndEdit(false, true);
            }
        }

        void View_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (editingControl != null)
            {
                editingControl.Bounds = view.GetCellDisplayRectangle(editColumn, editRow, false);
            }
        }

        /// <summary>
        /// Key down on the grid itself (no edit open): controllers first, then F2 editing, then the
        /// DataGridView's own navigation for the special keys that are on.
        /// </summary>
        internal bool GridKeyDown(KeyEventArgs e)
        {
            PreviewIfMissed(e);
            if (IsDisposed)
            {
                return true;
            }
            DataGridViewCell current = view.CurrentCell;
            if (current != null && current.ColumnIndex < Columns.Count)
            {
                CellContext context = ContextFor(current.RowIndex, current.ColumnIndex);
                foreach (ControllerBase controller in Controller.Items)
                {
                    controller.OnKeyDown(context, e);
                }
                if (e.Handled || IsDisposed)
                {
                    return true;
                }
                if (e.KeyCode == Keys.F2 && Starts(current.ColumnIndex, EditableMode.F2Key))
                {
                    BeginEdit(current.RowIndex, current.ColumnIndex, null);
                    return true;
                }
            }

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    return (specialKeys & GridSpecialKeys.Enter) == 0;
                case Keys.Tab:
                    return (specialKeys & GridSpecialKeys.Tab) == 0;
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return (specialKeys & GridSpecialKeys.Arrows) == 0;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// The DataGridView that draws the grid; its keys go to the grid's controllers first.
        /// </summary>
        sealed class GridView : DataGridView
        {
            readonly DataGrid owner;

            public GridView(DataGrid owner)
            {
                this.owner = owner;
            }

            protected override bool IsInputKey(Keys keyData)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.Escape:
                    case Keys.F2:
                        return true;
                    case Keys.Tab:
                        return !StandardTab;
                }
                return base.IsInputKey(keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                if (owner.GridKeyDown(e))
                {
                    e.Handled = true;
                    return;
                }
                base.OnKeyDown(e);
            }
        }
    }

    /// <summary>
    /// The grid's columns, in the order added; a column index is a Position.Column.
    /// </summary>
    public class DataGridColumns
    {
        readonly DataGrid grid;
        readonly DataGridView view;
        readonly List<DataGridColumn> columns = new List<DataGridColumn>();

        internal DataGridColumns(DataGrid grid, DataGridView view)
        {
            this.grid = grid;
            this.view = view;
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public DataGridColumn this[int index]
        {
            get { return columns[index]; }
        }

        /// <summary>
        /// Adds a column showing the bound property fieldName, edited with editor.
        /// </summary>
        public DataGridColumn Add(string fieldName, string caption, EditorBase editor)
        {
            DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn();
            viewColumn.DataPropertyName = fieldName;
            viewColumn.Name = fieldName;
            viewColumn.HeaderText = caption;
            viewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            viewColumn.MinimumWidth = 2;
            view.Columns.Add(viewColumn);

            DataGridColumn column = new DataGridColumn(fieldName, editor, viewColumn);
            columns.Add(column);
            return column;
        }

        public void Clear()
        {
            grid.ColumnsClearing();
            view.Columns.Clear();
            columns.Clear();
        }

        /// <summary>
        /// The shown width of a column; 0 when it is hidden.
        /// </summary>
        public int GetWidth(int column)
        {
            DataGridColumn gridColumn = columns[column];
            return gridColumn.Visible ? gridColumn.ViewColumn.Width : 0;
        }
    }

    /// <summary>
    /// One bound column. Every row of it shares the column's editor.
    /// </summary>
    public class DataGridColumn : ICellVirtual
    {
        internal DataGridColumn(string fieldName, EditorBase editor, DataGridViewColumn viewColumn)
        {
            FieldName = fieldName;
            Editor = editor;
            ViewColumn = viewColumn;
        }

        internal string FieldName { get; }

        public EditorBase Editor { get; }

        internal DataGridViewColumn ViewColumn { get; }

        public int Width
        {
            get { return ViewColumn.Width; }
            set { ViewColumn.Width = Math.Max(value, ViewColumn.MinimumWidth); }
        }

        public bool Visible
        {
            get { return ViewColumn.Visible; }
            set { ViewColumn.Visible = value; }
        }

        PropertyDescriptor Property(object item)
        {
            return item == null ? null : TypeDescriptor.GetProperties(item).Find(FieldName, false);
        }

        internal object GetValue(object item)
        {
            PropertyDescriptor property = Property(item);
            return property == null ? null : property.GetValue(item);
        }

        /// <summary>
        /// Writes the edited text to the row's property; false when the text does not parse.
        /// </summary>
        internal bool TrySetValue(object item, EditorBase editor, string text, out bool changed)
        {
            changed = false;
            PropertyDescriptor property = Property(item);
            if (property == null || property.IsReadOnly)
            {
                return true;
            }
            object value;
            if (!editor.TryTextToValue(text, property.PropertyType, out value))
            {
                return false;
            }
            if (!Equals(property.GetValue(item), value))
            {
                property.SetValue(item, value);
                changed = true;
            }
            return true;
        }
    }

    public class DataGridRows
    {
        readonly DataGrid grid;

        internal DataGridRows(DataGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// The bound object shown at a grid row (Position.Row: row 1 is the first data row).
        /// </summary>
        public object IndexToDataSourceRow(int gridRow)
        {
            return grid.DataSourceRow(gridRow - 1);
        }
    }

    public class GridSelection
    {
        readonly DataGridView view;

        internal GridSelection(DataGridView view)
        {
            this.view = view;
        }

        public FocusStyle FocusStyle { get; set; }

        public bool IsEmpty()
        {
            return view.SelectedCells.Count == 0 && view.SelectedRows.Count == 0;
        }
    }

    /// <summary>
    /// The controllers told about every cell of the grid, in the order added.
    /// </summary>
    public class GridControllerList
    {
        readonly List<ControllerBase> controllers = new List<ControllerBase>();

        public void AddController(ControllerBase controller)
        {
            if (controller != null && !controllers.Contains(controller))
            {
                controllers.Add(controller);
            }
        }

        /// <summary>
        /// A copy, so a controller may add another while being called.
        /// </summary>
        internal ControllerBase[] Items
        {
            get { return controllers.ToArray(); }
        }
    }
}

/*
 * A WinForms panel where the user splits an amount across cost centers in a three-column grid: a
 * cost center picked from a list, the amount, and a disabled Dr/Cr column filled with the amount
 * type passed to the constructor. On Load the columns are built, the pick list is filled from the
 * cost center business layer, and one empty row is added. A value change in the last row appends
 * another empty row. SetRows fills the grid from stored transactions and GetRows reads it back
 * into entities, with the row Tag carrying the record Id. On Enter the grid's NextControl is
 * pointed at a cell of the parent grid, so picking the end-of-list entry returns focus there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenneLia.CommonUserControls
{
    using CustomControls;
    using EventArguments;
    using Common;
    using Enums;
    using BAL.Masters.AccountMastersBAL;
    using Master.AccountMasterEntities;
    using CoreControls.CoreControls.InputControls;
    using CoreControls.UserControls;

    public class ctlCostCenterEntry : UserControlBase
    {
        private GistGrid _gistGrid;
        /// <summary>
        /// Header names double as keys into each row's Cells dictionary. AddGridEmptyRow, GetRows
        /// and SetRows all look cells up by these strings, so renaming one affects all three.
        /// </summary>
        private const string CostCenterNameGridColumn = "Cost Center";
        public const string CostCenterAmountGridColumn = "Amount";
        private const string CostCenterAmountTypeGridColumn = "Dr/Cr";
        private GridColumn _gridColumnCostCenterName;
        /// <summary>
        /// Written into the Dr/Cr cell of every row AddGridEmptyRow creates. The parameterless
        /// constructor leaves it at the enum's default value.
        /// </summary>
        private AmountTypeEnum _amountType;
        /// <summary>
        /// Together with _parentGrid and _focusColumnName, this locates the parent grid cell that
        /// receives focus after the panel. Only the four-argument constructor sets these fields,
        /// and a null parent grid makes Enter skip the hand-off.
        /// </summary>
        private int _parentGridRowIndex;
        private GistGrid _parentGrid;
        private string _focusColumnName;
        private System.ComponentModel.IContainer components;
        private NormalPanel pnlGrid;
        private ctlGistTextBox normalTextBox1;

        public ctlCostCenterEntry()
        {
            InitializeComponent();
            // The grid is created here rather than in InitializeComponent, so it is added to
            // pnlGrid after that call. Its columns are only assigned on Load by BindGrid.
            _gistGrid = new GistGrid();
            pnlGrid.Controls.Add(_gistGrid);
            _gistGrid.Dock = DockStyle.Fill;
            _gistGrid.BringToFront();

            _gistGrid.AfterValueChanged += gistGrid_AfterValueChanged;
            _gistGrid.AfterSelect += gistGrid_AfterSelect;
        }

        void gistGrid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // Picking the end-of-list entry leaves the panel and moves to the NextControl set when
            // the panel was entered, if one was set.
            if (String.Compare(e.Text, GistListViewWithActionBar.EndOfListItem,
                StringComparison.InvariantCultureIgnoreCase) == 0 && _gistGrid.NextControl != null)
            {
                _gistGrid.NextControl.Focus();
            }
        }

        void gistGrid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // Example: with 3 rows, a change in row index 2 gives 3 == 2 + 1, so a fourth empty
            // row is added. Changes in rows 0 or 1 add nothing.
            if (_gistGrid.Rows.Count == e.RowIndex + 1)
            {
                AddGridEmptyRow();
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the grid and its handlers exist before the
        /// parent-grid details are stored.
        /// </summary>
        public ctlCostCenterEntry(AmountTypeEnum amountType, int parentRowIndex, GistGrid gistGrid, string columnName)
            : this()
        {
            _parentGridRowIndex = parentRowIndex;
            _amountType = amountType;
            _parentGrid = gistGrid;
            _focusColumnName = columnName;
        }

        public override void ClearInput()
        {
            // Clearing all rows and then adding one blank row restores the same state the panel
            // has after Load.
            _gistGrid.ClearRows();
            AddGridEmptyRow();
            base.ClearInput();
        }

        /// <summary>
        /// Only one of CreditAmount and DebitAmount receives the row's amount, chosen by the Dr/Cr
        /// cell, and the other is 0. Example: Dr/Cr Debit with amount 250 gives DebitAmount 250 and
        /// CreditAmount 0.
        /// </summary>
        public List<CostCenterTransactionEntity> GetRows()
        {
            List<CostCenterTransactionEntity> lstCostCenters = new List<CostCenterTransactionEntity>();
            CostCenterTransactionEntity objCostCenter;

            foreach (GridRow gridRow in _gistGrid.Rows)
            {
                if (!gridRow.IsDeleted)
                {
                    var costCenterText = gridRow.Cells[CostCenterNameGridColumn].CellObject as ctlGistTextBox;
                    var costcenterTypeText = gridRow.Cells[CostCenterAmountTypeGridColumn].CellObject as ctlGistTextBox;
                    var costCenterAmountText = gridRow.Cells[CostCenterAmountGridColumn].CellObject as ctlGistTextBox;

                    // A row with no selected cost center is skipped even if it has an amount, and
                    // this includes the trailing blank row. Guid.Parse throws FormatException if
                    // the id's text is not a GUID.
                    if (costCenterText.SelectedId != null && !String.IsNullOrEmpty(costCenterText.SelectedId.ToString()))
                    {
                        objCostCenter = new CostCenterTransactionEntity();
                        objCostCenter.BusinessId = GlobalVariables.BusinessId;
                        objCostCenter.CostCenterId = Guid.Parse(costCenterText.SelectedId.ToString());
                        objCostCenter.CreditAmount = costcenterTypeText.TextBoxDrCr == AmountTypeEnum.Credit
                            ? costCenterAmountText.TextBoxDecimal
                            : 0;
                        objCostCenter.DebitAmount = costcenterTypeText.TextBoxDrCr == AmountTypeEnum.Debit
                            ? costCenterAmountText.TextBoxDecimal
                            : 0;
                        // The Tag holds the stored transaction's Id, set by SetRows. Rows the user
                        // adds have no Tag, so their entity keeps the default Id.
                        if (gridRow.Tag != null && !String.IsNullOrEmpty(gridRow.Tag.ToString()))
                        {
                            objCostCenter.Id = Guid.Parse(gridRow.Tag.ToString());
                        }
                        lstCostCenters.Add(objCostCenter);
                    }
                }
            }

            return lstCostCenters;
        }

        public void SetRows(ICollection<CostCenterTransactionEntity> lstTransaction)
        {
            // Every existing row is replaced. Each transaction becomes one row, and a trailing
            // blank row is added after the loop.
            _gistGrid.ClearRows();
            foreach (var objCostCenterTransaction in lstTransaction)
            {
                var gridRow = AddGridEmptyRow();
                gridRow.Tag = objCostCenterTransaction.Id;
                var costCenterText = gridRow.Cells[CostCenterNameGridColumn].CellObject as ctlGistTextBox;
                var costcenterTypeText = gridRow.Cells[CostCenterAmountTypeGridColumn].CellObject as ctlGistTextBox;
                var costCenterAmountText = gridRow.Cells[CostCenterAmountGridColumn].CellObject as ctlGistTextBox;

                costCenterText.Text = objCostCenterTransaction.CostCenterName;
                costCenterText.SelectedId = objCostCenterTransaction.CostCenterId;
                // The amount shown is CreditAmount when it is positive, otherwise DebitAmount,
                // formatted with the business amount format. Dr/Cr follows the same test. Example:
                // Credit 0 and Debit 80 shows 80 as Debit, and zero on both sides shows 0 as
                // Debit.
                costCenterAmountText.Text =
                    (objCostCenterTransaction.CreditAmount > 0
                        ? objCostCenterTransaction.CreditAmount
                        : objCostCenterTransaction.DebitAmount).ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                costcenterTypeText.TextBoxDrCr = objCostCenterTransaction.CreditAmount > 0
                        ? AmountTypeEnum.Credit
                        : AmountTypeEnum.Debit; 
            }
            AddGridEmptyRow();
        }

        private void BindGrid()
        {
            ListViewCtl.HeaderStyle = ColumnHeaderStyle.None;
            var gridColumns = new List<GridColumn>();
            // The name column's width is the control width minus 200, taken at Load. The amount
            // and Dr/Cr columns have fixed widths of 90 and 50.
            _gridColumnCostCenterName = new GridColumn
            {
                ColumnWidth = Width - 200,
                AddEndOfList = true,
                F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.CostCenters,
                HeaderName = CostCenterNameGridColumn,
                RequiredField = true,
                ListDataHeaders = new List<ListDataSourceHeader>()
            };
            // The name column uses this control's ListViewCtl as its pick list. DoNotClearListItem
            // keeps the items that BindList loads.
            _gridColumnCostCenterName.ListViewObject = ListViewCtl;
            _gridColumnCostCenterName.DoNotClearListItem = true;
            gridColumns.Add(_gridColumnCostCenterName);
            var gridColumnAmount = new GridColumn
            {
                ColumnWidth = 90,
                HeaderName = CostCenterAmountGridColumn,
                RequiredField = true,
                ValueType = GridColumn.DataType.Numeric,
                IsLastColumn = true,
            };
            gridColumns.Add(gridColumnAmount);
            var gridColumnAmountType = new GridColumn
            {
                ColumnWidth = 50,
                HeaderName = CostCenterAmountTypeGridColumn,
                IsDisabled = true,
                RequiredField = true,
                IsLastColumn = true,
                ValueType = GridColumn.DataType.DrCr,
                
            };
            gridColumns.Add(gridColumnAmountType);
            // BindList runs before Columns is assigned, so the list view already holds the cost
            // centers when the grid gets its columns.
            BindList();
            _gistGrid.Columns = gridColumns;
        }

        /// <summary>
        /// Creates one cell per current column, keyed by header name. The Dr/Cr cell starts with
        /// _amountType as text and value, and the other cells start empty. The row is returned so
        /// SetRows can fill it.
        /// </summary>
        public GridRow AddGridEmptyRow()
        {
            var row = new GridRow();
            row.Cells = new Dictionary<string, GridCellValue>();
            foreach (var column in _gistGrid.Columns)
            {
                
                if (column.HeaderName.Equals(CostCenterAmountTypeGridColumn))
                {
                    row.Cells.Add(
                        column.HeaderName,
                        new GridCellValue { Text = _amountType.ToString(), Value = _amountType.ToString(), CellObject = null });
                }
                else
                {
                    row.Cells.Add(
                        column.HeaderName,
                        new GridCellValue { Text = string.Empty, Value = string.Empty, CellObject = null });
                }
            }
            _gistGrid.AddRow(row);
            return row;
        }

        private void ctlCostCenterEntry_Load(object sender, EventArgs e)
        {
            // The order matters: BindGrid must set Columns before AddGridEmptyRow reads them to
            // build the cells.
            BindGrid();
            AddGridEmptyRow();
        }

        private void ctlCostCenterEntry_Enter(object sender, EventArgs e)
        {
            _gistGrid.Focus();
            // The panel hands focus back to the parent grid's next row, in the column given to the
            // constructor. That row must exist when the panel is entered. A panel made without a
            // parent grid has no such row to hand focus to.
            if (_parentGrid != null)
            {
                // This assumes the parent grid already has a row at _parentGridRowIndex + 1 with a
                // cell named _focusColumnName. The indexers fail if that row or cell is missing.
                var firstGridCell = _parentGrid.Rows[_parentGridRowIndex + 1].Cells[_focusColumnName];
                _gistGrid.NextControl = firstGridCell.CellObject as ctlGistTextBox;
            }
        }

        private void BindList()
        {
            // Loads cost centers for the current user, business and year from GlobalVariables. The
            // list view is rebuilt from scratch each time this runs.
            var costCenterBal = new CostCenterOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var lstCostCenter = costCenterBal.List();
            ListViewCtl.Columns.Clear();
            ListViewCtl.Items.Clear();
            ListViewCtl.Columns.Add(CostCenterNameGridColumn, ListViewCtl.Width - 20);

            // The end-of-list marker is always the first item, and gistGrid_AfterSelect matches it
            // by text. Each following item shows a cost center name, with its id in Tag.
            var listViewItem = new ListViewItem { Text = GistListViewWithActionBar.EndOfListItem };
            ListViewCtl.Items.Add(listViewItem);
            foreach (var objCostCenterMasterEntity in lstCostCenter)
            {
                listViewItem = new ListViewItem { Tag = objCostCenterMasterEntity.CostCenterId };
                listViewItem.Text = objCostCenterMasterEntity.CostCenterName;
                ListViewCtl.Items.Add(listViewItem);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel at 440 by 164. The two SetChildIndex calls leave ListViewCtl at index
        /// 0, the front of the z-order, so the pick list draws over the grid panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlGrid = new NormalPanel();
            this.normalTextBox1 = new ctlGistTextBox();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(228, 0);
            this.ListViewCtl.Size = new System.Drawing.Size(212, 164);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(440, 164);
            this.pnlGrid.TabIndex = 0;
            // 
            // normalTextBox1
            // 
            this.normalTextBox1.AddEndOfList = false;
            this.normalTextBox1.ColumnIndex = 0;
            this.normalTextBox1.ColumnName = null;
            this.normalTextBox1.ControlInGrid = false;
            this.normalTextBox1.DoNotClearListViewItems = false;
            this.normalTextBox1.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.None;
            this.normalTextBox1.HideSelection = true;
            this.normalTextBox1.IsAllowNegativeValue = false;
            this.normalTextBox1.IsBooleanValue = false;
            this.normalTextBox1.IsDate = false;
            this.normalTextBox1.IsDeal = false;
            this.normalTextBox1.IsDrCr = false;
            this.normalTextBox1.IsEmailField = false;
            this.normalTextBox1.IsExpDate = false;
            this.normalTextBox1.IsNotValidateFinancialYear = false;
            this.normalTextBox1.IsNumericOnlyField = false;
            this.normalTextBox1.IsSpecialCharsNotAllowed = false;
            this.normalTextBox1.IsURLField = false;
            this.normalTextBox1.IsValidControl = false;
            this.normalTextBox1.KeepListVisible = false;
            this.normalTextBox1.Label = "Input";
            this.normalTextBox1.ListviewControl = null;
            this.normalTextBox1.ListDataHeaders = null;
            this.normalTextBox1.ListviewControlHeight = 0;
            this.normalTextBox1.ListDataIdField = null;
            this.normalTextBox1.ListviewOnFocus = false;
            this.normalTextBox1.ListDataRows = null;
            this.normalTextBox1.ListviewControlWidth = 0;
            this.normalTextBox1.ShowListviewActualSize = false;
            this.normalTextBox1.Location = new System.Drawing.Point(0, 0);
            this.normalTextBox1.MaxLength = 32767;
            this.normalTextBox1.Name = "normalTextBox1";
            this.normalTextBox1.NextFocusControl = null;
            this.normalTextBox1.NoProperCasing = false;
            this.normalTextBox1.ParentGrid = null;
            this.normalTextBox1.PasswordChar = '\0';
            this.normalTextBox1.RequiredField = false;
            this.normalTextBox1.SearchByCode = false;
            this.normalTextBox1.SearchCode = null;
            this.normalTextBox1.SelectedId = null;
            this.normalTextBox1.SelectionLength = 0;
            this.normalTextBox1.SelectionStart = 0;
            this.normalTextBox1.ShowLabel = true;
            this.normalTextBox1.Size = new System.Drawing.Size(449, 18);
            this.normalTextBox1.StopEnterKey = false;
            this.normalTextBox1.SupressValidation = false;
            this.normalTextBox1.TabIndex = 0;
            this.normalTextBox1.TextAlign = HorizontalAlignment.Left;
            this.normalTextBox1.TextBoxBoolean = false;
            this.normalTextBox1.TextBoxDate = null;
            this.normalTextBox1.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.normalTextBox1.TextBoxDrCr = AmountTypeEnum.Credit;
            this.normalTextBox1.TextBoxExpDateFormat = null;
            this.normalTextBox1.ToolTipOnFocus = null;
            this.normalTextBox1.ValidValue = null;
            this.normalTextBox1.WordWrap = true;
            // 
            // ctlCostCenterEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlGrid);
            this.Name = "ctlCostCenterEntry";
            this.Size = new System.Drawing.Size(440, 164);
            this.Load += new EventHandler(this.ctlCostCenterEntry_Load);
            this.Enter += new EventHandler(this.ctlCostCenterEntry_Enter);
            this.Controls.SetChildIndex(this.pnlGrid, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.ResumeLayout(false);
        }
    }
}

// The bill's expenses and charges (freight, packing ...) on the sales and purchase screens: a grid
// of expense account, less (deducted) or added, a percentage of the basic total or a fixed amount,
// and GST on the charge. Update raises AfterUpdateClick with the lines and their totals; the
// caller keeps the lines and binds them back the next time the pop-up opens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls.Classes;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.CommonUserControls
{
    public partial class ctlExpencesEntry : UserControlBase
    {
        /// <summary>
        /// These header names are also the keys of every row's Cells dictionary, so Cell lookups
        /// and the grid columns must use the same strings.
        /// </summary>
        private const string ExpenseGridColumn = "Expense";
        private const string LessGridColumn = "Less";
        private const string PercentageGridColumn = "%";
        private const string AmountGridColumn = "Amount";
        private const string TaxPercentageGridColumn = "Tax%";
        private const string TaxAmountGridColumn = "Tax Amt";

        /// <summary>
        /// Created in code and docked into pnlGrid; all rows, values and totals are read from it.
        /// </summary>
        private readonly GistGrid gistGrid;
        /// <summary>
        /// Loaded once, on the first BindExpences; GetExpences looks up each line's account here to
        /// fill its GroupId.
        /// </summary>
        private List<AccountEntity> expenseAccounts;
        /// <summary>
        /// The base for percentage lines, replaced by each BindExpences and GetExpences(decimal)
        /// call.
        /// </summary>
        private decimal basicTotal;

        public event EventHandler<ExpencesAfterUpdateEventArgs> AfterUpdateClick;

        public ctlExpencesEntry()
        {
            InitializeComponent();
            gistGrid = new GistGrid();
            gistGrid.Dock = DockStyle.Fill;
            pnlGrid.Controls.Add(gistGrid);
            gistGrid.BringToFront();
            gistGrid.AfterValueChanged += GistGrid_AfterValueChanged;
            gistGrid.AfterSelect += GistGrid_AfterSelect;
            // Removing a row changes the totals, so they are worked out again at once.
            gistGrid.AfterRowDelete += (s, e) => CalculateNetAmount();
        }

        #region Properties

        /// <summary>
        /// Interstate bills carry the charges' tax as IGST, others as CGST and SGST halves.
        /// </summary>
        public bool IsInterstate { get; set; }

        /// <summary>
        /// True once the grid has been built by BindExpences.
        /// </summary>
        public bool IsGridBinded { get; private set; }

        /// <summary>
        /// The net of the charges: added ones less the deducted ones, tax excluded.
        /// </summary>
        public decimal ChargesTotal { get; private set; }

        /// <summary>
        /// These three are set only by CalculateNetAmount: IGSTTotal for interstate bills,
        /// otherwise CGSTTotal and SGSTTotal, with the unused ones left at zero.
        /// </summary>
        public decimal IGSTTotal { get; private set; }

        public decimal CGSTTotal { get; private set; }

        public decimal SGSTTotal { get; private set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Shows expences (may be null) for a bill whose basic total is basicTotal; percentages
        /// are taken of the basic total (lineItemTotal, the total with tax, is not a base here).
        /// </summary>
        public void BindExpences(List<PurchaseSalesExpenceEntity> expences, decimal basicTotal, decimal lineItemTotal)
        {
            // Stored before CalculateNetAmount below so that percentage lines are worked on this
            // bill's total.
            this.basicTotal = basicTotal;
            if (!IsGridBinded)
            {
                // The grid and the account list are built once per control; later binds only
                // replace the rows.
                BindGrid();
            }

            gistGrid.ClearRows();
            if (expences != null)
            {
                foreach (PurchaseSalesExpenceEntity expence in expences.OrderBy(o => o.SerialNumber))
                {
                    GridRow row = AddGridEmptyRow();
                    // The saved line's Id rides on the row so that GetExpences hands back the same
                    // Id instead of a new one.
                    row.Tag = expence.Id;
                    Cell(row, ExpenseGridColumn).Text = expence.AccountName;
                    Cell(row, ExpenseGridColumn).SelectedId = expence.AccountId;
                    Cell(row, LessGridColumn).TextBoxBoolean = expence.IsLess;
                    // A percentage is shown only for lines saved as percentage lines with a value;
                    // the amount is always shown.
                    Cell(row, PercentageGridColumn).Text = expence.IsPercentage == true && expence.Percentage.HasValue ? expence.Percentage.Value.ToString(SettingVariables.Business.AmountFormat) : string.Empty;
                    Cell(row, AmountGridColumn).Text = expence.Amount.ToString(SettingVariables.Business.AmountFormat);
                    Cell(row, TaxPercentageGridColumn).Text = expence.IsTaxable ? expence.TaxPercentage.ToString(SettingVariables.Business.AmountFormat) : string.Empty;
                }
            }
            // A blank row is always left at the end for the next charge; HasAccount keeps it out
            // of the totals and the results.
            AddGridEmptyRow();
            CalculateNetAmount();
        }

        /// <summary>
        /// The older sales screen passes one total, used as both the basic and the line total.
        /// </summary>
        public void BindExpences(List<PurchaseSalesExpenceEntity> expences, decimal total)
        {
            BindExpences(expences, total, total);
        }

        /// <summary>
        /// The lines entered, their percentages worked out again on basicTotal.
        /// </summary>
        public List<PurchaseSalesExpenceEntity> GetExpences(decimal basicTotal)
        {
            // Taking the new basic total first makes each percentage line follow the current bill:
            // 5% on 1000 gives 50, and on 1200 gives 60.
            this.basicTotal = basicTotal;
            CalculateNetAmount();
            return GetExpences();
        }

        /// <summary>
        /// Works out each line's amount and tax and the totals.
        /// </summary>
        public void CalculateNetAmount()
        {
            // The totals are zeroed first, so a control whose grid is not built yet reports zero
            // instead of earlier values.
            ChargesTotal = 0;
            IGSTTotal = 0;
            CGSTTotal = 0;
            SGSTTotal = 0;
            if (!IsGridBinded)
                return;

            decimal taxTotal = 0;
            // Deleted rows and rows without a chosen account, such as the trailing blank row, are
            // left out.
            foreach (GridRow row in gistGrid.Rows.Where(w => !w.IsDeleted && HasAccount(w)))
            {
                decimal amount = CalculateRow(row);
                // Read after CalculateRow, which has just rewritten this row's tax amount cell.
                decimal taxAmount = Cell(row, TaxAmountGridColumn).TextBoxDecimal;
                bool isLess = Cell(row, LessGridColumn).TextBoxBoolean;
                // Less lines subtract: a 100 freight line and a 20 Less discount line give
                // ChargesTotal 80, and their taxes net the same way.
                ChargesTotal += isLess ? -amount : amount;
                taxTotal += isLess ? -taxAmount : taxAmount;
            }

            if (IsInterstate)
            {
                IGSTTotal = taxTotal;
            }
            else
            {
                // The halves always add up to the tax total: 9.01 gives CGST Math.Round(4.505, 2)
                // = 4.50 (midpoint to even) and SGST 9.01 - 4.50 = 4.51.
                CGSTTotal = Math.Round(taxTotal / 2, 2);
                SGSTTotal = taxTotal - CGSTTotal;
            }
            lblTotal.Text = string.Format("Total: {0}   Tax: {1}", ChargesTotal.ToString(SettingVariables.Business.AmountFormat), taxTotal.ToString(SettingVariables.Business.AmountFormat));
        }

        public override void ClearInput()
        {
            // Before the grid is built there are no rows to clear; the totals are still reset by
            // CalculateNetAmount below.
            if (IsGridBinded)
            {
                gistGrid.ClearRows();
                AddGridEmptyRow();
            }
            CalculateNetAmount();
            base.ClearInput();
        }

        public void ClearAll()
        {
            ClearInput();
        }

        #endregion

        #region Grid

        private void BindGrid()
        {
            AccountOperationsBAL accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The list view below is filled from these same accounts, so the picker and the
            // GroupId lookup in GetExpences work from one list.
            expenseAccounts = accountOperationsBAL.GetSalesPurchaseExpencesAccounts().ToList();

            ListViewCtl.Columns.Clear();
            ListViewCtl.Items.Clear();
            ListViewCtl.Columns.Add(ExpenseGridColumn, ListViewCtl.Width - 20);
            // The end-of-list entry comes first; choosing it moves focus to Update through
            // GistGrid_AfterSelect.
            ListViewCtl.Items.Add(new ListViewItem { Text = GistListViewWithActionBar.EndOfListItem });
            foreach (AccountEntity account in expenseAccounts)
            {
                // Tag carries the AccountId of each offered account.
                ListViewCtl.Items.Add(new ListViewItem { Text = account.AccountName, Tag = account.AccountId });
            }

            // Tax Amt is disabled because CalculateRow fills it from the amount and Tax% on every
            // recalculation.
            gistGrid.Columns = new List<GridColumn>
            {
                new GridColumn { HeaderName = ExpenseGridColumn, ColumnWidth = 200, IsFirstObject = true, AddEndOfList = true, DoNotClearListItem = true, ListViewObject = ListViewCtl, ListDataHeaders = new List<ListDataSourceHeader>() },
                new GridColumn { HeaderName = LessGridColumn, ColumnWidth = 45, ValueType = GridColumn.DataType.Boolean },
                new GridColumn { HeaderName = PercentageGridColumn, ColumnWidth = 60, ValueType = GridColumn.DataType.Numeric, TextAlignment = GridColumn.TextAlign.Right },
                new GridColumn { HeaderName = AmountGridColumn, ColumnWidth = 100, ValueType = GridColumn.DataType.Amount, TextAlignment = GridColumn.TextAlign.Right },
                new GridColumn { HeaderName = TaxPercentageGridColumn, ColumnWidth = 60, ValueType = GridColumn.DataType.Numeric, TextAlignment = GridColumn.TextAlign.Right, IsLastColumn = true },
                new GridColumn { HeaderName = TaxAmountGridColumn, ColumnWidth = 90, ValueType = GridColumn.DataType.Amount, TextAlignment = GridColumn.TextAlign.Right, IsDisabled = true }
            };
            gistGrid.NextControl = btnUpdate;
            IsGridBinded = true;
        }

        private GridRow AddGridEmptyRow()
        {
            GridRow row = new GridRow { Cells = new Dictionary<string, GridCellValue>() };
            foreach (GridColumn column in gistGrid.Columns)
            {
                // The Less column starts at "No", so new lines start as added charges.
                string text = column.HeaderName == LessGridColumn ? "No" : string.Empty;
                row.Cells.Add(column.HeaderName, new GridCellValue { Text = text, Value = string.Empty, CellObject = null });
            }
            gistGrid.AddRow(row);
            return row;
        }

        private static ctlGistTextBox Cell(GridRow row, string columnName)
        {
            // Throws if columnName is not a key of the row's cells.
            return (ctlGistTextBox)row.Cells[columnName].CellObject;
        }

        private static bool HasAccount(GridRow row)
        {
            Guid accountId;
            object selectedId = Cell(row, ExpenseGridColumn).SelectedId;
            // True only for a SelectedId that parses as a non-empty Guid; a blank or free-typed
            // expense cell gives false.
            return selectedId != null && Guid.TryParse(selectedId.ToString(), out accountId) && accountId != Guid.Empty;
        }

        /// <summary>
        /// A percentage makes the amount that share of the basic total; the tax is the tax
        /// percentage of the amount. Returns the amount.
        /// </summary>
        private decimal CalculateRow(GridRow row)
        {
            // A nonzero percentage overrides any typed amount: with basicTotal 2000 and 2.5%, the
            // amount becomes 50.00 and is written back to the cell.
            decimal percentage = Cell(row, PercentageGridColumn).TextBoxDecimal;
            decimal amount = Cell(row, AmountGridColumn).TextBoxDecimal;
            if (percentage != 0)
            {
                amount = Math.Round(basicTotal * percentage / 100, 2);
                Cell(row, AmountGridColumn).Text = amount.ToString(SettingVariables.Business.AmountFormat);
            }
            // Tax is taken on the rounded amount: 50.00 at 18% gives 9.00, and a zero tax leaves
            // the cell blank.
            decimal taxAmount = Math.Round(amount * Cell(row, TaxPercentageGridColumn).TextBoxDecimal / 100, 2);
            Cell(row, TaxAmountGridColumn).Text = taxAmount == 0 ? string.Empty : taxAmount.ToString(SettingVariables.Business.AmountFormat);
            return amount;
        }

        private List<PurchaseSalesExpenceEntity> GetExpences()
        {
            List<PurchaseSalesExpenceEntity> expences = new List<PurchaseSalesExpenceEntity>();
            if (!IsGridBinded)
                return expences;

            // Serial numbers follow the grid order of the kept rows, 1, 2, 3, with no gaps for
            // deleted or blank rows; BindExpences sorts by them on the next open.
            short serialNumber = 1;
            foreach (GridRow row in gistGrid.Rows.Where(w => !w.IsDeleted && HasAccount(w)))
            {
                Guid accountId = Guid.Parse(Cell(row, ExpenseGridColumn).SelectedId.ToString());
                AccountEntity account = expenseAccounts.FirstOrDefault(f => f.AccountId == accountId);
                decimal percentage = Cell(row, PercentageGridColumn).TextBoxDecimal;
                decimal taxPercentage = Cell(row, TaxPercentageGridColumn).TextBoxDecimal;
                decimal taxAmount = Cell(row, TaxAmountGridColumn).TextBoxDecimal;
                // Rows bound from saved lines keep their Id through row.Tag; new rows get a fresh
                // Guid, which is stored back in Tag below so that repeated Updates keep it.
                PurchaseSalesExpenceEntity expence = new PurchaseSalesExpenceEntity
                {
                    Id = row.Tag != null ? (Guid)row.Tag : Guid.NewGuid(),
                    AccountId = accountId,
                    AccountName = Cell(row, ExpenseGridColumn).Text,
                    GroupId = account != null ? account.GroupId : Guid.Empty,
                    Amount = Cell(row, AmountGridColumn).TextBoxDecimal,
                    IsLess = Cell(row, LessGridColumn).TextBoxBoolean,
                    IsPercentage = percentage != 0,
                    Percentage = percentage != 0 ? percentage : (decimal?)null,
                    FormulaType = 1,
                    SerialNumber = serialNumber++,
                    IsTaxable = taxPercentage != 0,
                    TaxPercentage = taxPercentage,
                    TaxAmount = taxAmount,
                    CreatedOn = DateTime.Now
                };
                // Tax accounts from the business settings are attached only to lines that carry
                // tax: IGST for interstate bills, CGST with SGST otherwise.
                if (expence.IsTaxable && taxAmount != 0)
                {
                    expence.IGSTAccountId = IsInterstate ? SettingVariables.Business.BusinessTax.IGSTAccountId : null;
                    expence.CGSTAccountId = IsInterstate ? null : SettingVariables.Business.BusinessTax.CGSTAccountId;
                    expence.SGSTAccountId = IsInterstate ? null : SettingVariables.Business.BusinessTax.SGSTAccountId;
                }
                row.Tag = expence.Id;
                expences.Add(expence);
            }
            return expences;
        }

        private void GistGrid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // Typing into the last row keeps one blank row below for the next charge.
            if (gistGrid.Rows.Count == e.RowIndex + 1)
            {
                AddGridEmptyRow();
            }
            // Any edit, including a changed percentage or Less flag, refreshes the line amounts
            // and the totals.
            CalculateNetAmount();
        }

        private void GistGrid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // Picking the end-of-list entry instead of an account means entry is finished.
            if (string.Compare(e.Text, GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                btnUpdate.Focus();
            }
        }

        #endregion

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Recalculating first makes the totals in the event match the amounts that GetExpences
            // reads from the cells.
            CalculateNetAmount();
            AfterUpdateClick?.Invoke(this, new ExpencesAfterUpdateEventArgs
            {
                Expences = GetExpences(),
                ExpensesTotal = ChargesTotal,
                IGSTTotal = IGSTTotal,
                CGSTTotal = CGSTTotal,
                SGSTTotal = SGSTTotal
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides the pop-up without raising AfterUpdateClick, so edits since the last Update
            // are not passed to the caller.
            BaseWindow window = FindForm() as BaseWindow;
            if (window != null)
            {
                window.HidePopup();
            }
        }
    }
}

// The opening bills of an account (bill-by-bill opening balance), shown from ctlAccount's "Bill
// Adjustment" box: a grid of bill number, dates, amount and Dr/Cr, kept as opening pending bills
// through AccountBillAdjustmentOperationsBAL. The bill total flows back into the account's opening
// balance and its Dr/Cr box.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.AccountControls
{
    public partial class ctlAccountOpeningBill : UserControlBase
    {
        private const string BillNumberGridColumn = "Bill Number";
        private const string BillDateGridColumn = "Bill Date";
        private const string DueDateGridColumn = "Due Date";
        private const string AmountGridColumn = "Amount";
        private const string AmountTypeGridColumn = "Dr/Cr";

        private readonly ctlGistTextBox txtOpeningBalance;
        private readonly ctlGistTextBox txtOpeningBalanceType;
        private readonly GistGrid gistGrid;
        private object accountId;

        public ctlAccountOpeningBill(ctlGistTextBox openingBalance, ctlGistTextBox openingBalanceType)
        {
            InitializeComponent();
            txtOpeningBalance = openingBalance;
            txtOpeningBalanceType = openingBalanceType;

            gistGrid = new GistGrid();
            gistGrid.Dock = DockStyle.Fill;
            pnlGrid.Controls.Add(gistGrid);
            gistGrid.BringToFront();
            gistGrid.AfterValueChanged += gistGrid_AfterValueChanged;
            gistGrid.AfterRowDelete += gistGrid_AfterRowDelete;
            BindGrid();
        }

        /// <summary>
        /// The bill grid; the account screen clears it when a new account is entered.
        /// </summary>
        public GistGrid GridObject
        {
            get { return gistGrid; }
        }

        /// <summary>
        /// True once the grid holds the bills of the account shown; false makes the next
        /// SetAccountDetail read them again, and a save leaves the stored bills alone.
        /// </summary>
        public bool IsBinded { get; set; }

        /// <summary>
        /// Shows the account's name and opening balance and, the first time, its stored opening
        /// bills (none for a new account), followed by a blank row for the next bill.
        /// </summary>
        public void SetAccountDetail(object accountId, string accountName, decimal openingBalance)
        {
            lblAccountName.Text = string.Format("{0} - Opening {1} {2}", accountName,
                openingBalance.ToString(SettingVariables.Business.AmountFormat), txtOpeningBalanceType.TextBoxDrCr);

            if (!IsBinded || !Equals(this.accountId, accountId))
            {
                this.accountId = accountId;
                gistGrid.ClearRows();
                if (accountId != null && !string.IsNullOrEmpty(accountId.ToString()))
                {
                    Guid id = Guid.Parse(accountId.ToString());
                    foreach (PendingBillEntity bill in new AccountBillAdjustmentOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                        .GetPendingBillAllLineItems(id, (short)VoucherTypeEnum.Opening, id).OrderBy(o => o.Dated))
                    {
                        GridRow row = AddGridEmptyRow(bill.IsDebit ? AmountTypeEnum.Dr : AmountTypeEnum.Cr);
                        row.Tag = bill.PendingBillId;
                        Cell(row, BillNumberGridColumn).Text = bill.BillNumber;
                        Cell(row, BillDateGridColumn).TextBoxDate = bill.Dated;
                        Cell(row, DueDateGridColumn).TextBoxDate = bill.DueDate;
                        Cell(row, AmountGridColumn).Text = bill.Amount.ToString(SettingVariables.Business.AmountFormat);
                    }
                }
                AddGridEmptyRow(txtOpeningBalanceType.TextBoxDrCr);
                IsBinded = true;
            }
        }

        /// <summary>
        /// Stores the grid's bills as the account's opening pending bills, replacing the stored
        /// ones; a bill loaded from the store keeps its id, so adjustments made against it stay
        /// linked. Nothing is written while the grid was never shown.
        /// </summary>
        public void SaveAccountPendingBillOpening(bool isInsert, Guid accountId)
        {
            if (!IsBinded)
                return;

            AccountBillAdjustmentOperationsBAL billOperations = new AccountBillAdjustmentOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            if (!isInsert)
            {
                billOperations.DeletePendingBill(accountId, (short)VoucherTypeEnum.Opening, accountId);
            }

            foreach (GridRow row in gistGrid.Rows.Where(w => !w.IsDeleted))
            {
                string billNumber = Cell(row, BillNumberGridColumn).Text.Trim();
                decimal amount = Cell(row, AmountGridColumn).TextBoxDecimal;
                if (string.IsNullOrEmpty(billNumber) || amount == 0)
                    continue;

                Guid pendingBillId = row.Tag != null ? (Guid)row.Tag : Guid.NewGuid();
                DateTime billDate = Cell(row, BillDateGridColumn).TextBoxDate ?? GlobalVariables.YearStartDate;
                billOperations.AddUpdatePendingBill(true, pendingBillId, (short)VoucherTypeEnum.Opening, accountId, accountId,
                    billDate, billNumber, Cell(row, DueDateGridColumn).TextBoxDate, amount,
                    Cell(row, AmountTypeGridColumn).TextBoxDrCr == AmountTypeEnum.Dr, true);
                row.Tag = pendingBillId;
            }
            this.accountId = accountId;
        }

        private void BindGrid()
        {
            List<GridColumn> gridColumns = new List<GridColumn>
            {
                new GridColumn { HeaderName = BillNumberGridColumn, ColumnWidth = 200, IsFirstObject = true, ValueType = GridColumn.DataType.Text },
                new GridColumn { HeaderName = BillDateGridColumn, ColumnWidth = 110, ValueType = GridColumn.DataType.Date },
                new GridColumn { HeaderName = DueDateGridColumn, ColumnWidth = 110, ValueType = GridColumn.DataType.Date },
                new GridColumn { HeaderName = AmountGridColumn, ColumnWidth = 120, ValueType = GridColumn.DataType.Amount, TextAlignment = GridColumn.TextAlign.Right },
                new GridColumn { HeaderName = AmountTypeGridColumn, ColumnWidth = 50, ValueType = GridColumn.DataType.DrCr, IsLastColumn = true }
            };
            gistGrid.Columns = gridColumns;
        }

        private GridRow AddGridEmptyRow(AmountTypeEnum amountType)
        {
            GridRow row = new GridRow { Cells = new Dictionary<string, GridCellValue>() };
            foreach (GridColumn column in gistGrid.Columns)
            {
                string text = column.HeaderName == AmountTypeGridColumn ? amountType.ToString() : string.Empty;
                row.Cells.Add(column.HeaderName, new GridCellValue { Text = text, Value = text, CellObject = null });
            }
            gistGrid.AddRow(row);
            return row;
        }

        private static ctlGistTextBox Cell(GridRow row, string columnName)
        {
            return (ctlGistTextBox)row.Cells[columnName].CellObject;
        }

        private void gistGrid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // Typing into the last row keeps one blank row below for the next bill.
            if (gistGrid.Rows.Count == e.RowIndex + 1)
            {
                AddGridEmptyRow(txtOpeningBalanceType.TextBoxDrCr);
            }
            UpdateOpeningBalance();
        }

        private void gistGrid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            UpdateOpeningBalance();
        }

        /// <summary>
        /// The opening balance becomes the net of the bills: debits less credits, its side in the
        /// Dr/Cr box.
        /// </summary>
        private void UpdateOpeningBalance()
        {
            decimal net = 0;
            foreach (GridRow row in gistGrid.Rows.Where(w => !w.IsDeleted))
            {
                decimal amount = Cell(row, AmountGridColumn).TextBoxDecimal;
                net += Cell(row, AmountTypeGridColumn).TextBoxDrCr == AmountTypeEnum.Dr ? amount : -amount;
            }
            txtOpeningBalance.Text = Math.Abs(net).ToString(SettingVariables.Business.AmountFormat);
            if (net != 0)
            {
                txtOpeningBalanceType.TextBoxDrCr = net > 0 ? AmountTypeEnum.Dr : AmountTypeEnum.Cr;
            }
        }
    }
}

/*
 * Types dates in the day-first dd-MM-yyyy form into grid cells. Each test checks both the date
 * that reaches storage and that the same form is shown back. SaveReceipt is the shared setup: it
 * creates a bank and a customer, then saves a receipt through the receipt window. ChequeRow finds
 * that receipt's cheque on the bank reconcile screen. The day book test checks that a login made
 * partway through a day opens the day book on that day.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
using RenneLia.Forms.OtherForms;
using RenneLia.Forms.ReportForms.FinancialReports.LedgersNBooks;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.UI;
using RenneLia.Vouchers.AccountEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Dates typed as the screens show them (dd-MM-yyyy): a cheque date on a receipt, a bank date on
    /// the reconcile screen, an e-way bill date on the e-way bill list; and the day book opened on
    /// the day of a login made during that day.
    /// </summary>
    [Collection("program database")]
    public class DateEntryTests
    {
        // The login keeps the time of day it was made at.
        private static readonly DateTime LoggedInAt = new DateTime(2026, 12, 14, 10, 30, 0);

        public DateEntryTests(ProgramDatabase database)
        {
            // xUnit builds a new instance for each test, so every test starts from a login at this
            // fixed time of day.
            database.LogIn(LoggedInAt);
        }

        /// <summary>
        /// A receipt into a new bank account from a new customer, a cheque on its line, saved on the
        /// receipt screen; the customer's id.
        /// </summary>
        private static Guid SaveReceipt(string name, string cheque, string chequeDate)
        {
            // The bank account is made under the system Bank Accounts group, which is where the
            // receipt window's cash/bank box is set to it below.
            Guid bankGroup = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.BankAccounts).GroupId;
            Guid bank = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddBanks(bankGroup,
                name + " Bank", name + " Bank", (short)Enums.AccountTypeEnum.Banks, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "2 Bank Street", string.Empty, "Pune", null,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, string.Empty, string.Empty, true);
            Guid customer = StockTests.AddParty(name + " Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            object voucherId = null;
            Ui.Run(() =>
            {
                var form = new frmVoucher(Enums.VoucherTypeEnum.Receipt, WindowManager.WindowInstances.Receipt);
                form.Show();
                var control = Ui.Field<ctlVoucher>(form, "ctlVoucher1");
                Ui.Field<ComboBox>(control, "cboCashBank").SelectedValue = bank;
                var grid = Ui.Field<DataGridView>(control, "gridLines");
                // A new grid line is added and its cells set directly: the account by id, then the
                // amount, cheque number and cheque date as typed text.
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Cells[Ui.Field<DataGridViewColumn>(control, "colAccount").Index].Value = customer;
                row.Cells[Ui.Field<DataGridViewColumn>(control, "colAmount").Index].Value = "2500.00";
                row.Cells[Ui.Field<DataGridViewColumn>(control, "colChequeNo").Index].Value = cheque;
                row.Cells[Ui.Field<DataGridViewColumn>(control, "colChequeDate").Index].Value = chequeDate;
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // Id is read before closing. The assertion below treats a missing Id as a receipt
                // that was not saved.
                voucherId = form.Id != null ? form.Id.Id : null;
                form.Close();
            });
            Assert.NotNull(voucherId);
            return customer;
        }

        /// <summary>
        /// The line of the cheque on the bank reconcile screen, pending or reconciled.
        /// </summary>
        private static DataGridViewRow ChequeRow(DataGridView grid, string cheque)
        {
            // Rows are matched by a BankReconcileEntity in Tag carrying this cheque number. No
            // match gives null, which callers turn into a null entity. The random cheque number
            // ties the match to this test's receipt.
            return grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => r.Tag is BankReconcileEntity && ((BankReconcileEntity)r.Tag).ChequeNo == cheque);
        }

        [Fact]
        public void AChequeDateTypedOnAReceiptIsKept()
        {
            string cheque = "CHQ" + Guid.NewGuid().ToString("N").Substring(0, 6);
            SaveReceipt("Date Cheque", cheque, "13-12-2026");

            BankReconcileEntity pending = null;
            Ui.Run(() =>
            {
                var form = new frmBankReconcile();
                form.Show();
                DataGridViewRow row = ChequeRow(Ui.Field<DataGridView>(Ui.Field<ctlBankReconcile>(form, "bankReconcileControl"), "gridEntries"), cheque);
                pending = row != null ? (BankReconcileEntity)row.Tag : null;
                form.Close();
            });

            // The pending entity must carry the typed day, read day first and month second.
            Assert.NotNull(pending);
            Assert.Equal(new DateTime(2026, 12, 13), pending.ChequeDate);
        }

        [Fact]
        public void ABankDateTypedOnTheReconcileScreenReconcilesTheCheque()
        {
            string cheque = "CHQ" + Guid.NewGuid().ToString("N").Substring(0, 6);
            SaveReceipt("Date Reconcile", cheque, "13-12-2026");

            string refusal = null, shown = null;
            BankReconcileEntity reconciled = null;
            Ui.Run(() =>
            {
                var form = new frmBankReconcile();
                form.Show();
                var control = Ui.Field<ctlBankReconcile>(form, "bankReconcileControl");
                var grid = Ui.Field<DataGridView>(control, "gridEntries");
                int bankDateColumn = Ui.Field<DataGridViewColumn>(control, "colReconcileDate").Index;
                // The 31st of February is not a day, so the save must refuse it with a message and
                // leave the cheque pending.
                ChequeRow(grid, cheque).Cells[bankDateColumn].Value = "31-02-2026";
                Ui.Field<Button>(control, "btnSave").PerformClick();
                refusal = Ui.MessageShown(form);
                // The row is looked up afresh, then given a real day before saving again.
                ChequeRow(grid, cheque).Cells[bankDateColumn].Value = "14-12-2026";
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // Reconciled rows are listed once this box is checked, so the row is found again
                // afterwards to read its entity and its bank-date cell.
                Ui.Field<CheckBox>(control, "chkShowReconciled").Checked = true;
                DataGridViewRow row = ChequeRow(grid, cheque);
                reconciled = row != null ? (BankReconcileEntity)row.Tag : null;
                shown = row != null ? Convert.ToString(row.Cells[bankDateColumn].Value) : null;
                form.Close();
            });

            Assert.Contains("is not a date", refusal);
            Assert.NotNull(reconciled);
            Assert.Equal(new DateTime(2026, 12, 14), reconciled.ReconcileDate);
            Assert.Equal("14-12-2026", shown);
        }

        [Fact]
        public void AnEWayBillDateTypedOnTheListIsStoredAndShownAgain()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Date Eway Bucket", 10, 100, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Date Eway Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // The sale is saved through the sales business layer rather than a window. It is dated
            // on the login day and already carries an e-way bill detail, which is what the list
            // below edits.
            var sale = StockTests.SaleOf(customer, productId, batchId, godownId, 1, 300);
            sale.invoiceDate = LoggedInAt.Date;
            sale.ewaybillDetailEntity = new EWaybillDetailEntity
            {
                TransportAccountId = StockTests.AddParty("Date Eway Roadlines", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor),
                TransportModeTypeId = (short)Enums.ShipModeTypeEnum.Road,
                AirWayBillNumber = "LR-Date", EWayBillNumber = string.Empty, TransportId = string.Empty, VehicleNumber = "MH12AB1234", Dated = LoggedInAt.Date
            };
            var sales = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            Guid salesId = sales.AddSales(sale);

            string shownAgain = null;
            Ui.InTabWindow(() =>
            {
                // The list window is opened twice. The first time the date is typed and saved, and
                // the second time it is read, so the shown value comes back from storage and not
                // from the first window's grid.
                for (int opening = 0; opening < 2; opening++)
                {
                    var form = (frmEWayBillList)WindowManager.OpenWindow(WindowManager.WindowInstances.EWayBillListUpdate, true, false);
                    var control = Ui.Field<ctlEWayBillList>(form, "ewayBillListControl");
                    // Save and Close are found by their text among the children of the list
                    // control's children. Single requires exactly one such button.
                    Func<string, Button> button = text => control.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == text);
                    var grid = Ui.Field<DataGridView>(control, "gridEWayBill");
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((EWayBillListEntity)r.DataBoundItem).SalesId == salesId);
                    if (opening == 0)
                    {
                        // The user types the date into the cell and clicks Save.
                        grid.CurrentCell = row.Cells["EWayBillDate"];
                        grid.BeginEdit(true);
                        // Text goes into the cell's editing control, as keystrokes would, so the
                        // typed text takes the cell's own editing path.
                        grid.EditingControl.Text = "14-12-2026";
                        button("Save").PerformClick();
                    }
                    else
                        shownAgain = Convert.ToString(row.Cells["EWayBillDate"].FormattedValue);
                    button("Close").PerformClick();
                }
            });

            Assert.Equal(new DateTime(2026, 12, 14), sales.GetSale(salesId).EWayBillDetails.Single().EWayDates);
            Assert.Equal("14-12-2026", shownAgain);
        }

        [Fact]
        public void TheDayBookOpenedFromTheMenuListsTodaysVouchersAfterTheirBroughtForward()
        {
            // With an empty cheque number and date, this is a plain receipt of 2500 that credits
            // the customer on the login day.
            Guid customer = SaveReceipt("Date Day Book", string.Empty, string.Empty);

            DayBookReportEntity dayBook = null;
            Ui.InTabWindow(() =>
            {
                var report = (frmDayBookReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Day_Book, true, false);
                // The opening balance label is filled once the report has loaded, and the dayBook
                // field then holds the report being shown.
                Ui.WaitFor(() => !string.IsNullOrEmpty(Ui.Field<BoldLabel>(report, "lblOpeningBalance").Text));
                dayBook = Ui.Field<DayBookReportEntity>(report, "dayBook");
            });

            Assert.Contains(dayBook.AllVoucherTransactions, r => r.AccountId == customer && r.CreditAmount == 2500m);
            // The bank brought forward is the balance before the day, as the day book gives it for the day.
            decimal broughtForward = new DayBookReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetDayBookRecords(LoggedInAt.Date, LoggedInAt.Date).PreviousBankBalance;
            // The business layer is asked for the login's date with the time removed, as both the
            // first and last day. The figures agree only if the window opened on that day even
            // though the login was made at half past ten.
            Assert.Equal(broughtForward, dayBook.PreviousBankBalance);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BrightIdeasSoftware;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.Reports.Entities;

namespace RenneLia.ReportForms.Ledgers
{
    /// <summary>
    /// The ledger of one account over a date range, with its opening balance and a running
    /// balance on each posting; opened as a day book it lists every posting of the range.
    /// </summary>
    public class frmAccountLedgerReport : BaseProductReportForm
    {
        private readonly AccountLedgerReportBAL accountLedgerReportBAL;
        private readonly BoldLabel lblOpeningBalance;
        private List<LedgerReportDetailEntity> lstLedger;
        private Guid? accountId;
        private string accountName;
        private decimal openingBalance;

        public frmAccountLedgerReport()
        {
            DateFilter = Enums.DateFilterTypeEnum.DateRange;
            Text = "Account Ledger";
            Title = "Account Ledger";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            accountLedgerReportBAL = new AccountLedgerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lblOpeningBalance = new BoldLabel { AutoSize = true, Location = new System.Drawing.Point(4, 4) };
            panelOpeningBalance.Controls.Add(lblOpeningBalance);
            HideSplitBottomPanel();
            ListViewObject.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
            Load += frmAccountLedgerReport_Load;
            // As the product ledger does for its two instances, so the next open builds a new
            // window instead of finding the closed one's tab.
            FormClosed += (s, e) =>
            {
                WindowManager.WindowClosed(WindowManager.WindowInstances.Account_Ledger);
                WindowManager.WindowClosed(WindowManager.WindowInstances.Day_Book_LedgerOnly);
            };
        }

        /// <summary>
        /// From the menu no account is given: once the opening call has returned without a ledger or
        /// day book to show, the account picker the books use lists every account, and the one chosen
        /// opens its ledger here.
        /// </summary>
        private void frmAccountLedgerReport_Load(object sender, EventArgs e)
        {
            BeginInvoke((Action)(() =>
            {
                if (!accountId.HasValue && Title == Text)
                    WindowManager.OpenWindow(WindowManager.WindowInstances.SelectAccount, true);
            }));
        }

        /// <summary>
        /// Shows the ledger of the account from startDate to endDate.
        /// </summary>
        public void LoadLedger(Guid accountId, DateTime startDate, DateTime endDate, string accountName, string title)
        {
            this.accountId = accountId;
            this.accountName = accountName;
            StartDate = startDate;
            EndDate = endDate;
            Title = string.Format("{0} : {1}", title, accountName);
            SetDateCaption();
            RefreshReport();
        }

        /// <summary>
        /// Shows every posting of one day as a day book.
        /// </summary>
        public void LoadDayBook(DateTime date)
        {
            LoadDayBook(date, date);
        }

        /// <summary>
        /// Shows every posting from startDate to endDate as a day book.
        /// </summary>
        public void LoadDayBook(DateTime startDate, DateTime endDate)
        {
            accountId = null;
            accountName = null;
            StartDate = startDate;
            EndDate = endDate;
            Title = "Day Book";
            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            if (accountId.HasValue)
            {
                lstLedger = GetAccountLedger(accountId.Value, StartDate, EndDate, out openingBalance);
            }
            else
            {
                openingBalance = 0;
                var dayBook = new DayBookReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDayBookRecords(StartDate, EndDate);
                lstLedger = dayBook != null && dayBook.AllVoucherTransactions != null ? dayBook.AllVoucherTransactions : new List<LedgerReportDetailEntity>();
            }
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// The postings of the account in the range, oldest first, each carrying the balance after
        /// it; the opening balance is the balance of the postings before the range.
        /// </summary>
        internal List<LedgerReportDetailEntity> GetAccountLedger(Guid ledgerAccountId, DateTime startDate, DateTime endDate, out decimal opening)
        {
            var summary = accountLedgerReportBAL.GetLedgerSummary(null, startDate, endDate).FirstOrDefault(f => f.AccountId == ledgerAccountId);
            opening = summary != null ? summary.OpeningBalance : 0;
            var account = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAccount(ledgerAccountId, false, false, false, false, false);
            var result = new List<LedgerReportDetailEntity>();
            if (account == null)
                return result;
            decimal balance = opening;
            foreach (var row in accountLedgerReportBAL.GetAllAccountLedgerByAccountType((AccountTypeEnum)account.AccountTypeId, startDate, endDate).Where(w => w.AccountId == ledgerAccountId))
            {
                balance += row.DebitAmount - row.CreditAmount;
                result.Add(new LedgerReportDetailEntity
                {
                    VoucherTypeId = row.VoucherTypeId,
                    VoucherTypeName = row.VoucherTypeName,
                    Dated = row.Dated,
                    ManualNumber = row.ManualNumber,
                    Particulars = row.Particulars,
                    Narration = row.Narration,
                    TransactionId = row.TransactionId,
                    LedgerId = row.LedgerId,
                    AccountId = row.AccountId,
                    AccountName = row.AccountName,
                    BankChequeNumber = row.BankChequeNumber,
                    BankName = row.BankName,
                    BankChequeDate = row.BankChequeDate,
                    DebitAmount = row.DebitAmount,
                    CreditAmount = row.CreditAmount,
                    Balance = FormatBalance(balance),
                    StateName = row.StateName,
                    DealerType = row.DealerType,
                    AccountType = account.AccountTypeId,
                    SerialNumber = row.SerialNumber
                });
            }
            return result;
        }

        /// <summary>
        /// A balance as its amount with Dr for debit and Cr for credit, e.g. 250.00 Dr.
        /// </summary>
        internal static string FormatBalance(decimal balance)
        {
            return string.Format("{0} {1}", Math.Abs(balance).ToString(SettingVariables.Business.AmountFormat ?? "0.00"), balance < 0 ? "Cr" : "Dr");
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(LedgerReportDetailEntity));
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(lstLedger);
                decimal closing = openingBalance + lstLedger.Sum(s => s.DebitAmount - s.CreditAmount);
                lblOpeningBalance.Text = accountId.HasValue
                    ? string.Format("Opening Balance : {0}    Debit : {1}    Credit : {2}    Closing Balance : {3}", FormatBalance(openingBalance), lstLedger.Sum(s => s.DebitAmount).ToString("0.00"), lstLedger.Sum(s => s.CreditAmount).ToString("0.00"), FormatBalance(closing))
                    : string.Format("Debit : {0}    Credit : {1}", lstLedger.Sum(s => s.DebitAmount).ToString("0.00"), lstLedger.Sum(s => s.CreditAmount).ToString("0.00"));
                ReportListViewControl.PrintSubHeader1 = accountName;
                ReportListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            var entity = (LedgerReportDetailEntity)e.Model;
            if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = entity.Dated.ToString(SettingVariables.Business.DateFormat ?? "dd/MM/yyyy");
            }
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }
    }
}

/*
 * Lists ledger accounts of one account group for a date range with opening balance, debits,
 * credits and closing balance, and totals them in the footer labels. LoadLedgerSummary stores the
 * group, dates and title and calls RefreshReport, which calls LoadReportAsync;
 * DoLoadReportAsyncRecords then fetches the rows into listLedgerSummary, and
 * LoadReportAsyncRecords_Completed builds the columns, binds the rows and fills the totals.
 * Double-clicking a row opens that account's ledger and remembers the row; when that window
 * closes, the list reloads and the remembered row is selected again. Print passes the same list to
 * a preview window, and the toolbar buttons open the all-accounts ledger for debtors, creditors or
 * other accounts with this form's dates.
 */
#region IMPORT
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.EventArguments;
using RenneLia.Reports.Entities;
using RenneLia.ReportForms.Ledgers;
using System.IO;
#endregion

namespace RenneLia.ReportForms.LedgersNBooks
{
    public partial class frmAccountBalanceListReport : BaseReportForm
    {
        #region VARIABLES
        /// <summary>
        /// Row index to select again after the next reload; -1 means none. It is set on
        /// double-click and reset to -1 once it has been used.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// Passed unchanged to GetLedgerSummary on every load, so it must be set before
        /// RefreshReport runs.
        /// </summary>
        private Guid? groupId;
        private ctlCustomObjectListViewControl accountLedgerListviewControl;
        /// <summary>
        /// Rows of the last load, used by the completion handler for display and by Print as the
        /// report data; null until a load has run.
        /// </summary>
        private List<AccountLedgerSummaryEntity> listLedgerSummary;
        /// <summary>
        /// Kept so the close handler can unsubscribe from the same instance it subscribed to.
        /// </summary>
        private frmAccountLedgerReport accountLedgerReport;
        #endregion

        #region Constructors        
        /// <summary>
        /// Requests a date-range filter from the base report form, which supplies StartDate and
        /// EndDate.
        /// </summary>
        public frmAccountBalanceListReport()
            : base(DateFilterTypeEnum.DateRange)
        {
            InitializeComponent();
            accountLedgerListviewControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(accountLedgerListviewControl);
            accountLedgerListviewControl.Dock = DockStyle.Fill;
            accountLedgerListviewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;

            accountLedgerListviewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            accountLedgerListviewControl.DoubleClickEventArgs += accountLedger_DoubleClickEventArgs;
            accountLedgerListviewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;

            accountLedgerListviewControl.BringToFront();
            accountLedgerListviewControl.OLVListControl.ShowGroups = false;

            // Registers the list control with the base report form as its report list.
            this.ReportListViewControl = accountLedgerListviewControl;
        }


        /// <summary>
        /// Formats four columns by name and returns after the first match; any other column keeps
        /// its default text.
        /// </summary>
        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            AccountLedgerSummaryEntity ledgerEntity = (AccountLedgerSummaryEntity)((FormatRowEventArgs)e).Model;
            if (e.Column.Name == "TotalCredit")
            {
                e.SubItem.Text = ledgerEntity.TotalCredit.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "TotalDebit")
            {
                e.SubItem.Text = ledgerEntity.TotalDebit.ToString(SettingVariables.Business.AmountFormat);
                return;
            }

            if (e.Column.Name == "OpeningBalance")
            {
                // Signed amounts show as their absolute value plus a side: -1500 becomes 1500
                // followed by Cr, and 0 counts as Dr.
                e.SubItem.Text = string.Format("{0} {1}", Math.Abs(ledgerEntity.OpeningBalance).ToString(SettingVariables.Business.AmountFormat), ledgerEntity.OpeningBalance >= 0 ? "Dr" : "Cr");
                e.SubItem.Font = new Font(e.SubItem.Font, FontStyle.Italic);
                return;
            }
            if (e.Column.Name == "Balance")
            {
                e.SubItem.Text = string.Format("{0} {1}", Math.Abs(ledgerEntity.Balance).ToString(SettingVariables.Business.AmountFormat), ledgerEntity.Balance >= 0 ? "Dr" : "Cr");
                e.SubItem.Font = new Font(e.SubItem.Font, FontStyle.Bold);
                return;
            }
        }

        /// <summary>
        /// Sums each group's rows and shows the totals in the group footer and the row count in the
        /// header.
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal debit = 0, credit = 0, balance = 0, openingBalance = 0;
                foreach (OLVListItem item in group.Items)
                {
                    var data = item.RowObject as AccountLedgerSummaryEntity;
                    debit += data.TotalDebit;
                    credit += data.TotalCredit;
                    balance += data.Balance;
                    openingBalance += data.OpeningBalance;
                    count++;
                }
                // The footer is built before the header is changed, so it uses the plain group
                // name; a group named Cash with 3 rows ends with the header "Cash..(count 3)".
                group.Footer = string.Format("{0} total opening value {1} debit value={2} credit= {3} balance= {4}",
                    group.Header,
                    openingBalance.ToString(SettingVariables.Business.AmountFormat),
                    debit.ToString(SettingVariables.Business.AmountFormat),
                    credit.ToString(SettingVariables.Business.AmountFormat),
                    balance.ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, count);

            }
        }
        #endregion


        #region Public Method

        /// <summary>
        /// Dates, title and group are set before RefreshReport because the load reads them from the
        /// fields.
        /// </summary>
        public void LoadLedgerSummary(Guid? groupId, string groupName, DateTime startDate, DateTime endDate)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.Title = string.Format("Account Balance List of {0}", groupName);
            this.groupId = groupId;
            this.SetDateCaption();
            RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs as the DoWork step, so it only assigns the field; binding to the list control
            // waits for the completion handler.
            listLedgerSummary = new AccountLedgerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetLedgerSummary(groupId, this.StartDate, this.EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled load leaves the list and footer labels as they were.
            if (e.Cancelled == true)
                return;

            // Columns are generated from the entity type on every load, then AccountName is
            // widened to half the form width.
            Generator.GenerateColumns(accountLedgerListviewControl.OLVListControl, typeof(AccountLedgerSummaryEntity));
            accountLedgerListviewControl.OLVListControl.RebuildColumns();
            ((OLVColumn)accountLedgerListviewControl.OLVListControl.Columns["AccountName"]).Width = this.Width / 2;
            accountLedgerListviewControl.OLVListControl.SetObjects(listLedgerSummary);
            // With a null result the footer labels keep the values of the previous load.
            if (listLedgerSummary != null)
            {
                decimal totalOpening = 0;
                decimal debit = 0, credit = 0, balance = 0;
                foreach (var item in listLedgerSummary)
                {
                    totalOpening += item.OpeningBalance;
                    debit += item.TotalDebit;
                    credit += item.TotalCredit;
                    balance += item.Balance;
                }
                // Opening and balance totals use the same absolute value plus Dr/Cr style as the
                // cells, while debit and credit are shown as plain sums.
                lblTotalOpening.Text = string.Format("Total Opening: {0} {1}", Math.Abs(totalOpening).ToString(SettingVariables.Business.AmountFormat), totalOpening >= 0 ? "Dr" : "Cr");
                lblDebitTotal.Text = string.Format("Debit : {0}", debit.ToString(SettingVariables.Business.AmountFormat));
                lblCreditTotal.Text = string.Format("Credit : {0}", credit.ToString(SettingVariables.Business.AmountFormat));
                lblTotalBalance.Text = string.Format("Balance : {0} {1}", Math.Abs(balance).ToString(SettingVariables.Business.AmountFormat), balance >= 0 ? "Dr" : "Cr");
            }

            // The count check skips reselection when the reload returned fewer rows; resetting to
            // -1 stops a later, unrelated refresh from jumping back to this row.
            if (selectedIndex != -1 && accountLedgerListviewControl.OLVListControl.Items.Count > selectedIndex)
            {
                accountLedgerListviewControl.OLVListControl.SelectedIndex = selectedIndex;
                accountLedgerListviewControl.OLVListControl.EnsureVisible(selectedIndex);
                accountLedgerListviewControl.OLVListControl.Items[selectedIndex].Selected = true;
                accountLedgerListviewControl.OLVListControl.Items[selectedIndex].Focused = true;
                selectedIndex = -1;
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Starts the asynchronous load before the base refresh runs.
        /// </summary>
        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }
        #endregion

        #region Event Handlers
        private void frmGroupLedgerSummary_Load(object sender, EventArgs e)
        {
        }

        private void frmGroupLedgerSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form reports three window instances as closed to the window manager.
            WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Account_Ledger_Summary);
            WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Debtor_Balance_List);
            WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Creditor_Balance_List);

        }

        /// <summary>
        /// A double-click with no selected item does nothing; the index is stored before the ledger
        /// opens so the reload after it closes can reselect the row.
        /// </summary>
        private void accountLedger_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                selectedIndex = e.SelectedItem.Index;
                var entity = (AccountLedgerSummaryEntity)e.SelectedItem.RowObject;
                accountLedgerReport = (frmAccountLedgerReport)WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Account_Ledger, true, false);
                // The list reloads only through this event, so without the subscription it would
                // stay stale after the ledger closes.
                accountLedgerReport.FormClosedCompleted += AccountLedgerReport_FormClosedCompleted;
                accountLedgerReport.LoadLedger(entity.AccountId, this.StartDate, this.EndDate, entity.AccountName, "Account Ledger");
            }
        }

        void AccountLedgerReport_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribes first so this handler is not left attached to that ledger form, then
            // reloads, which also reselects the stored row.
            accountLedgerReport.FormClosedCompleted -= AccountLedgerReport_FormClosedCompleted;
            RefreshReport();           
        }
        #endregion

        #region PRINT

        /// <summary>
        /// Loads the rdlc file from a ReportFiles folder next to the executable; the data source
        /// name must match the dataset name defined in that report file.
        /// </summary>
        public override void Print()
        {
            var previewForm = (frmReportPreview)WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.ReportPreview, true, true);
            string reportPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
            reportPath = Path.Combine(reportPath, "rptGroupLedgerSummary.rdlc");
            List<ReportDataSource> dataSourcess = new List<ReportDataSource>();
            dataSourcess.Add(new ReportDataSource("DataSetAccountLedgerGroupSummary", this.listLedgerSummary));
            previewForm.ReportData(this.Title, reportPath, dataSourcess);
            base.Print();
        }
        #endregion

        /// <summary>
        /// The three toolbar handlers differ only in the account type and title passed to the same
        /// all-accounts ledger window.
        /// </summary>
        private void tsbAllDebtorsLedger_Click(object sender, EventArgs e)
        {
            frmAllAccountLedgerReport ledgerReport = (frmAllAccountLedgerReport)WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.All_Account_Ledger, true, false);
            ledgerReport.LoadLedger(AccountTypeEnum.Debtor, this.StartDate, this.EndDate, "All Debtors Ledger");
        }

        private void tsbAllCreditorsLedger_Click(object sender, EventArgs e)
        {
            frmAllAccountLedgerReport ledgerReport = (frmAllAccountLedgerReport)WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.All_Account_Ledger, true, false);
            ledgerReport.LoadLedger(AccountTypeEnum.Creditor, this.StartDate, this.EndDate, "All Creditors Ledger");
        }

        private void tsbAllOtherLedger_Click(object sender, EventArgs e)
        {
            frmAllAccountLedgerReport ledgerReport = (frmAllAccountLedgerReport)WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.All_Account_Ledger, true, false);
            ledgerReport.LoadLedger(AccountTypeEnum.Others, this.StartDate, this.EndDate, "All Other Ledger");
        }
    }
}

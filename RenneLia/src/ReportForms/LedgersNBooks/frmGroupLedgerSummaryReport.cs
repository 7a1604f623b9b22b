/*
 * Lists each account's opening balance, debit, credit and balance over the window's date range,
 * for one group or for every account when no group is set, with the summed figures in a label
 * above the list. Loading follows the base form's background pattern: RefreshReport starts
 * LoadReportAsync, DoLoadReportAsyncRecords fetches the rows on the worker, and the completed
 * handler binds them, writes the totals and sets the print subheader. The group fields are the
 * state those steps share, so they must be set before a load starts. A double-click opens the
 * row's account ledger over the same dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BrightIdeasSoftware;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities;

namespace RenneLia.ReportForms.LedgersNBooks
{
    /// <summary>
    /// The balance of every account of a group and its subgroups (the debtor and creditor balance
    /// lists of the old menu); a double-click opens the account's ledger.
    /// </summary>
    public class frmGroupLedgerSummaryReport : BaseProductReportForm
    {
        private readonly AccountLedgerReportBAL accountLedgerReportBAL;
        private readonly BoldLabel lblTotals;
        /// <summary>
        /// Assigned only by the worker in DoLoadReportAsyncRecords; the Load handler uses null to
        /// mean no load has filled it yet.
        /// </summary>
        private List<AccountLedgerSummaryEntity> lstSummary;
        /// <summary>
        /// Null leaves the group out; it is passed to GetLedgerSummary as it stands.
        /// </summary>
        private Guid? groupId;
        private string groupName;

        public frmGroupLedgerSummaryReport()
        {
            DateFilter = Enums.DateFilterTypeEnum.DateRange;
            Text = "Group Ledger Summary";
            Title = "Group Ledger Summary";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Bound once to the user, business and year current when the form is built.
            accountLedgerReportBAL = new AccountLedgerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lblTotals = new BoldLabel { AutoSize = true, Location = new System.Drawing.Point(4, 4) };
            // The totals label sits in the opening-balance panel, which holds nothing else here.
            panelOpeningBalance.Controls.Add(lblTotals);
            HideSplitBottomPanel();
            ListViewObject.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ListViewObject.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
            // Opened without a group (the old menu's ledger summary) it lists every account once
            // shown; a caller that sets a group first has already started that load.
            Load += (s, e) =>
            {
                // Skips a second load when rows are already in place.
                if (lstSummary == null)
                    RefreshReport();
            };
        }

        /// <summary>
        /// Shows the accounts of the group and its subgroups over the window's date range.
        /// </summary>
        public void LoadLedgerSummary(Guid groupId, string groupName)
        {
            // Set before RefreshReport because the worker reads groupId and the completed handler
            // reads groupName.
            this.groupId = groupId;
            this.groupName = groupName;
            Title = string.Format("Group Ledger Summary : {0}", groupName);
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker and reads StartDate and EndDate at that moment.
            lstSummary = accountLedgerReportBAL.GetLedgerSummary(groupId, StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on every load, so they follow its
                // properties.
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(AccountLedgerSummaryEntity));
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(lstSummary);
                // Opening and balance go through FormatBalance like their cells; debit and credit
                // use two fixed decimals, so rows of 100 and 50.5 show "150.50". An empty list
                // gives zero for every sum.
                lblTotals.Text = string.Format("Opening : {0}    Debit : {1}    Credit : {2}    Balance : {3}",
                    RenneLia.ReportForms.Ledgers.frmAccountLedgerReport.FormatBalance(lstSummary.Sum(s => s.OpeningBalance)),
                    lstSummary.Sum(s => s.TotalDebit).ToString("0.00"), lstSummary.Sum(s => s.TotalCredit).ToString("0.00"),
                    RenneLia.ReportForms.Ledgers.frmAccountLedgerReport.FormatBalance(lstSummary.Sum(s => s.Balance)));
                ReportListViewControl.PrintSubHeader1 = groupName;
                ReportListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            var entity = (AccountLedgerSummaryEntity)e.Model;
            // Columns are matched by name; every other column keeps its generated text.
            if (e.Column.Name == "Balance")
            {
                e.SubItem.Text = RenneLia.ReportForms.Ledgers.frmAccountLedgerReport.FormatBalance(entity.Balance);
            }
            else if (e.Column.Name == "OpeningBalance")
            {
                e.SubItem.Text = RenneLia.ReportForms.Ledgers.frmAccountLedgerReport.FormatBalance(entity.OpeningBalance);
            }
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                var entity = (AccountLedgerSummaryEntity)e.SelectedItem.RowObject;
                // The ledger gets this form's StartDate and EndDate, so it covers the same period
                // as the summary.
                var ledger = (RenneLia.ReportForms.Ledgers.frmAccountLedgerReport)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Ledger, true);
                ledger.LoadLedger(entity.AccountId, StartDate, EndDate, entity.AccountName, "Account Ledger");
            }
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }
    }
}

/*
 * Loads the day book in the background and fills two lists. DoLoadReportAsyncRecords fetches the
 * whole DayBookReportEntity for StartDate to EndDate into the dayBook field.
 * LoadReportAsyncRecords_Completed, back on the form's thread, puts the voucher postings in the
 * upper list and the cash and bank rows built by AddCashBankRows in the lower one. Both steps pass
 * on to the base form after their own work. The label above gives the balances brought forward and
 * the voucher totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;

namespace RenneLia.Forms.ReportForms.FinancialReports.LedgersNBooks
{
    /// <summary>
    /// The day book: every voucher posting of the range above, the cash and bank movement per day
    /// below, with the cash and bank balances brought forward.
    /// </summary>
    public class frmDayBookReport : BaseProductReportForm
    {
        private readonly DayBookReportBAL dayBookReportBAL;
        private readonly BoldLabel lblOpeningBalance;
        private readonly ctlCustomObjectListViewControl cashBankListControl;
        /// <summary>
        /// Written by the background step and read when it completes; each refresh replaces it.
        /// </summary>
        private DayBookReportEntity dayBook;

        public frmDayBookReport()
        {
            DateFilter = Enums.DateFilterTypeEnum.DateRange;
            // The range opens on a single day: today, or the year end when today is past it, with
            // the time part dropped.
            StartDate = (GlobalVariables.CurrentDate < GlobalVariables.YearEndDate ? GlobalVariables.CurrentDate : GlobalVariables.YearEndDate).Date;
            EndDate = StartDate;
            Text = "Day Book";
            Title = "Day Book";
            WindowState = FormWindowState.Maximized;
            dayBookReportBAL = new DayBookReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lblOpeningBalance = new BoldLabel { AutoSize = true, Location = new System.Drawing.Point(4, 4) };
            panelOpeningBalance.Controls.Add(lblOpeningBalance);
            cashBankListControl = new ctlCustomObjectListViewControl { Dock = DockStyle.Fill };
            splitContainer1.Panel2.Controls.Add(cashBankListControl);
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
            ReportListViewControl.FormatCellEventArgs += (s, e) =>
            {
                // The Dated column is shown in the business date format from the settings.
                if (e.Column.Name == "Dated")
                    e.SubItem.Text = ((LedgerReportDetailEntity)e.Model).Dated.ToString(SettingVariables.Business.DateFormat);
            };
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            dayBook = dayBookReportBAL.GetDayBookRecords(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error or a null result, both lists and the label keep what they showed before.
            if (e.Error == null && dayBook != null)
            {
                var vouchers = dayBook.AllVoucherTransactions ?? new List<LedgerReportDetailEntity>();
                // Columns are generated again from the entity's properties on each load.
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(LedgerReportDetailEntity));
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(vouchers);

                // The cash rows then the bank rows, each day's balance carried on from the balance
                // brought forward.
                var cashBankRows = new List<DayBookCashBankRow>();
                // Cash rows come first, then bank rows, and each book runs from its own
                // brought-forward balance.
                AddCashBankRows(cashBankRows, "Cash", dayBook.PreviousCashBalance, dayBook.AllCashTransactions);
                AddCashBankRows(cashBankRows, "Bank", dayBook.PreviousBankBalance, dayBook.AllBankTransactions);
                Generator.GenerateColumns(cashBankListControl.OLVListControl, typeof(DayBookCashBankRow));
                cashBankListControl.OLVListControl.ShowGroups = false;
                cashBankListControl.OLVListControl.SetObjects(cashBankRows);

                lblOpeningBalance.Text = string.Format("Cash b/f : {0}    Bank b/f : {1}    Debit : {2}    Credit : {3}",
                    dayBook.PreviousCashBalance.ToString("0.00"), dayBook.PreviousBankBalance.ToString("0.00"),
                    vouchers.Sum(s => s.DebitAmount).ToString("0.00"), vouchers.Sum(s => s.CreditAmount).ToString("0.00"));
                ReportListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private static void AddCashBankRows(List<DayBookCashBankRow> rows, string book, decimal broughtForward, List<DayBookCashBankReportEntity> transactions)
        {
            // In the running balance a debit adds and a credit subtracts. For example, cash b/f
            // 1000 and a day with debit 200 and credit 50 give 1150, and a next day with credit
            // 300 gives 850.
            decimal balance = broughtForward;
            // A null list adds no rows for that book.
            foreach (var day in transactions ?? new List<DayBookCashBankReportEntity>())
            {
                balance += day.DebitAmount - day.CreditAmount;
                rows.Add(new DayBookCashBankRow { Book = book, Dated = day.Dated, DebitAmount = day.DebitAmount, CreditAmount = day.CreditAmount, Balance = balance });
            }
        }

        public override void Print()
        {
            // Only the voucher list goes to the print preview; the cash and bank list below is not
            // part of it.
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        /// <summary>
        /// One day of the cash or bank book, with the balance after it.
        /// </summary>
        public class DayBookCashBankRow
        {
            public string Book { get; set; }
            public DateTime Dated { get; set; }
            public decimal DebitAmount { get; set; }
            public decimal CreditAmount { get; set; }
            public decimal Balance { get; set; }
        }
    }
}

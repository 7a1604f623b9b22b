/*
 * Shows one account's ledger summary month by month. The background step loads the year's months
 * and the monthly debit and credit totals into two fields. The completion handler then runs on the
 * UI thread and reads those fields. It builds one list row per month with a running balance, and
 * fills three dictionaries keyed by month name. LoadChart turns those dictionaries into a balance
 * line and debit and credit bars. Double-clicking a row, or pressing Enter on it, opens the
 * detailed account ledger for that calendar month.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

using RenneLia;
using RenneLia.BAL.SystemBAL;
using RenneLia.CommonEntities;
using RenneLia.Reports.Entities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.CoreControls.ChartControls;
using System.Linq;
using RenneLia.BAL.Reports;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.ReportForms.Ledgers;

namespace RenneLia.ReportForms.LedgersNBooks
{
    public partial class frmMonthlyAccountLedgerReport : BaseReportForm
    {
        /// <summary>
        /// The background step fills these two collections, and the completion handler reads them,
        /// so they are set before the rows are built.
        /// </summary>
        ReadOnlyCollection<MonthlyAccountLedgerEntity> lstMonthlyAccountLedger;
        ReadOnlyCollection<SystemMonthEntity> lstMonths;
        CustomChart chartControl = null;
        /// <summary>
        /// Chart inputs keyed by month name. The completion handler fills them and LoadChart reads
        /// them. Because of the ContainsKey checks, a repeated month name keeps only its first
        /// value.
        /// </summary>
        Dictionary<string, decimal> chartBalanceSource = null;
        Dictionary<string, decimal> chartDebitSource = null;
        Dictionary<string, decimal> chartCreditSource = null;
        /// <summary>
        /// Set by LoadChart just before the balance points are built.
        /// </summary>
        bool isAllCredit = false;

        /// <summary>
        /// Account Name
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public frmMonthlyAccountLedgerReport()
        {
            // Must run first, because panelFooter is created here and the chart is added to it
            // below.
            InitializeComponent();

            chartBalanceSource = new Dictionary<string, decimal>();
            chartDebitSource = new Dictionary<string, decimal>();
            chartCreditSource = new Dictionary<string, decimal>();

            chartControl = new CustomChart();
            // The chart fills the footer panel under the list, and BringToFront puts it above the
            // panel's other children.
            panelFooter.Controls.Add(chartControl);
            chartControl.Dock = DockStyle.Fill;
            chartControl.BringToFront();
        }

        /// <summary>
        /// Refresh the Report here
        /// </summary>
        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// Load report async
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            //Do background work
            lstMonths = new SystemOperationsBAL(GlobalVariables.UserId,
                        GlobalVariables.BusinessId, GlobalVariables.YearId).GetMonths();

            // Id.Id is turned into a string and parsed as a Guid. A value that is not in GUID form
            // throws here, on the worker thread.
            lstMonthlyAccountLedger = new AccountLedgerReportBAL(GlobalVariables.UserId,
                 GlobalVariables.BusinessId, GlobalVariables.YearId).GetMonthlyAccountLedgerSummary(Guid.Parse(Id.Id.ToString()));

            //Call base method for load completion
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Initialise report on main UI Thread here
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Rows are built only when the background step raised no error and months were loaded.
            // Otherwise the list and the chart keep their earlier contents.
            if (e.Error == null && lstMonths != null)
            {
                // The account is fetched on the UI thread, not in the background step, to get its
                // name.
                AccountEntity accEntity = new AccountOperationsBAL(GlobalVariables.UserId,
                    GlobalVariables.BusinessId, GlobalVariables.YearId).GetAccount(Guid.Parse(Id.Id.ToString()), false, true, true, true, true);

                // Kept so the drill-down in the double-click handler can pass the name on to the
                // ledger window.
                AccountName = accEntity.AccountName;

                lblForAccount.Text = String.Format("Ledger : {0}", accEntity.AccountName);

                normalListView1.Items.Clear();

                // debitAmt and creditAmt are reset for each month, but balanceAmt carries over
                // from month to month in lstMonths order.
                decimal debitAmt = 0, creditAmt = 0, balanceAmt = 0;

                // These must be cleared on refresh. Since the ContainsKey checks skip existing
                // keys, a refresh without clearing would keep the previous run's values.
                chartBalanceSource.Clear();
                chartCreditSource.Clear();
                chartDebitSource.Clear();

                foreach (SystemMonthEntity month in lstMonths)
                {
                    ListViewItem listItem = new ListViewItem();
                    listItem.Tag = month.MonthId;
                    listItem.Text = month.MonthName;

                    #region Load Monthly Values
                    // Takes the first record for this month. Any other record with the same
                    // MonthId is ignored.
                    MonthlyAccountLedgerEntity entity = (from MonthlyAccountLedgerEntity w in lstMonthlyAccountLedger
                                           where w.MonthId == month.MonthId
                                           select w).FirstOrDefault();

                    if (entity != null)
                    {
                        debitAmt = entity.Debit.HasValue ? entity.Debit.Value : 0;
                        creditAmt = entity.Credit.HasValue ? entity.Credit.Value : 0;

                        // Example: month 1 has debit 500 and credit 200, giving a balance of 300.
                        // Month 2 has no record, so the balance stays 300. Month 3 has credit 400,
                        // giving -100, which is shown as 100 Credit.
                        balanceAmt += debitAmt - creditAmt;
                    }
                    else
                    {
                        // A month without a record shows no debit or credit but still carries the
                        // running balance forward.
                        debitAmt = 0;
                        creditAmt = 0;
                    }
                    #endregion Load Monthly Values

                    #region Load Chart
                    // The balance point is cumulative, while the debit and credit points below are
                    // the month's own totals.
                    if (!chartBalanceSource.ContainsKey(month.MonthName))
                    {
                        chartBalanceSource.Add(month.MonthName, balanceAmt);
                    }

                    if (!chartDebitSource.ContainsKey(month.MonthName))
                    {
                        chartDebitSource.Add(month.MonthName, debitAmt);
                    }

                    if (!chartCreditSource.ContainsKey(month.MonthName))
                    {
                        chartCreditSource.Add(month.MonthName, creditAmt);
                    }
                    #endregion

                    // Zero debit or credit shows as a blank cell. The balance is always shown, as
                    // an absolute value with a Dr/Cr label, and a zero balance is labelled Debit.
                    listItem.SubItems.Add(debitAmt > 0 ? debitAmt.ToString(SettingVariables.Business.AmountFormat) : string.Empty);
                    listItem.SubItems.Add(creditAmt > 0 ? creditAmt.ToString(SettingVariables.Business.AmountFormat) : string.Empty);
                    listItem.SubItems.Add(Math.Abs(balanceAmt).ToString(SettingVariables.Business.AmountFormat));
                    listItem.SubItems.Add(balanceAmt >= 0 ? AmountTypeEnum.Debit.ToString() : AmountTypeEnum.Credit.ToString());
                    normalListView1.Items.Add(listItem);
                }

                LoadChart();
            }

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void LoadChart()
        {
            // Each chart point carries a single value. The three series come from the dictionaries
            // filled by the completion handler.
            List<ChartSeries> lstDataSeries = new List<ChartSeries>();
            ChartSeries series;
            List<ChartDataPoint> chartPoints = new List<ChartDataPoint>();
            List<ChartDataPoint> chartDebitPoints = new List<ChartDataPoint>();
            List<ChartDataPoint> chartCreditPoints = new List<ChartDataPoint>();
            List<double> dataValue;

            foreach (KeyValuePair<string, decimal> item in chartDebitSource)
            {
                dataValue = new List<double>();
                dataValue.Add(Convert.ToDouble(item.Value));

                chartDebitPoints.Add(new ChartDataPoint()
                {
                    DataValue = dataValue.ToArray(),
                    Label = item.Key,
                    ToolTip = string.Format("{0} = {1}", item.Key, item.Value.ToString(SettingVariables.Business.AmountFormat))
                });
            }

            // True when no balance is above zero, which includes all balances being zero or none
            // existing at all.
            isAllCredit = (from KeyValuePair<string, decimal> w in chartBalanceSource
                           where w.Value > 0
                           select w).Count() == 0;

            foreach (KeyValuePair<string, decimal> item in chartBalanceSource)
            {
                dataValue = new List<double>();
                // For an all-credit account the balances are plotted as positive values, so -100
                // and -300 plot as 100 and 300. The tooltip keeps the sign as a Cr or Dr suffix.
                dataValue.Add(isAllCredit ? Math.Abs(Convert.ToDouble(item.Value)) : Convert.ToDouble(item.Value));

                chartPoints.Add(new ChartDataPoint()
                {
                    DataValue = dataValue.ToArray(),
                    Label = item.Key,
                    ToolTip = string.Format("{0} = {1}", item.Key, Math.Abs(item.Value).ToString(SettingVariables.Business.AmountFormat) + (item.Value >= 0 ? " Dr" : " Cr"))
                });
            }            

            foreach (KeyValuePair<string, decimal> item in chartCreditSource)
            {
                dataValue = new List<double>();
                dataValue.Add(Convert.ToDouble(item.Value));

                chartCreditPoints.Add(new ChartDataPoint()
                {
                    DataValue = dataValue.ToArray(),
                    Label = item.Key,
                    ToolTip = string.Format("{0} = {1}", item.Key, item.Value.ToString(SettingVariables.Business.AmountFormat))
                });
            }

            // The balance is drawn as a line, and the debit and credit totals as stacked bars, all
            // sharing the month labels.
            series = new ChartSeries()
            {
                SeriesName = "Monthly Balance",
                DataPoints = chartPoints,
                SeriesType = ChartSeries.SeriesTypeEnum.Line
            };
            lstDataSeries.Add(series);

            series = new ChartSeries()
            {
                SeriesName = "Monthly Debit",
                DataPoints = chartDebitPoints,
                SeriesType = ChartSeries.SeriesTypeEnum.StackedBar
            };
            lstDataSeries.Add(series);

            series = new ChartSeries()
            {
                SeriesName = "Monthly Credit",
                DataPoints = chartCreditPoints,
                SeriesType = ChartSeries.SeriesTypeEnum.StackedBar
            };
            lstDataSeries.Add(series);

            chartControl.BindChart(lstDataSeries);
        }

        private void frmMonthlyAccountLedgerReport_Load(object sender, EventArgs e)
        {
            normalListView1.Columns.Clear();
            // The columns are added in the same order as the subitems in the completion handler.
            // The Month column takes the form width minus 600, which leaves room for the three
            // 150-wide columns and the 80-wide column (530 in total).
            normalListView1.Columns.Add(new ColumnHeader() { Name = "Month", Text = "Month", Width = Width - 600, Tag = 4 });
            normalListView1.Columns.Add(new ColumnHeader() { Name = "Debit", Text = "Debit", Width = 150, TextAlign = HorizontalAlignment.Right, Tag = 2 });
            normalListView1.Columns.Add(new ColumnHeader() { Name = "Credit", Text = "Credit", Width = 150, TextAlign = HorizontalAlignment.Right, Tag = 2 });
            normalListView1.Columns.Add(new ColumnHeader() { Name = "Balance", Text = "Balance", Width = 150, TextAlign = HorizontalAlignment.Right, Tag = 2 });
            normalListView1.Columns.Add(new ColumnHeader() { Name = "DrCr", Text = "Dr/Cr", Width = 80, TextAlign = HorizontalAlignment.Right, Tag = 2 });
        }

        private void frmMonthlyAccountLedgerReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the window manager that this report instance has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.MonthlyAccountLedgerReport);
        }

        private void normalListView1_DoubleClick(object sender, EventArgs e)
        {
            if (normalListView1.Items.Count > 0 && normalListView1.SelectedItems != null && normalListView1.SelectedItems.Count > 0)
            {
                // The Tag holds the MonthId set by the completion handler. It is used as a
                // calendar month number, so a value outside 1–12 makes the DateTime constructor
                // throw.
                int monthId = Int32.Parse(normalListView1.SelectedItems[0].Tag.ToString());
                // Months before the year's start month belong to the end year. For example, if the
                // year starts in month 4, month 2 takes YearEndDate's year and month 5 takes
                // YearStartDate's year.
                DateTime monthYearStart = new DateTime(monthId < GlobalVariables.YearStartDate.Month 
                    ? GlobalVariables.YearEndDate.Year : GlobalVariables.YearStartDate.Year, monthId, 1);
                // One month later minus one day gives the month's last day. For example, the 1st
                // of month 2 becomes the 1st of month 3, then the last day of month 2 (28 or 29).
                DateTime monthYearEnd = monthYearStart.AddMonths(1).AddDays(-1);

                // The returned window is cast to frmAccountLedgerReport, and the account, period,
                // name and this report's title are passed to it.
                frmAccountLedgerReport frm = (frmAccountLedgerReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_Ledger, true);
                frm.LoadLedger(Guid.Parse(Convert.ToString(Id.Id)), monthYearStart, monthYearEnd, AccountName, Title);
            }
        }

        private void normalListView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same drill-down as a double-click on the selected row.
            if(e.KeyCode == Keys.Enter)
            {
                normalListView1_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Prints the report
        /// </summary>
        public override void Print()
        {
            // Printing is handled entirely by the base report form.
            base.Print();
        }

        private void normalPanelFooter_Paint(object sender, PaintEventArgs e)
        {
           
        }

        private void tsbMonthlyAccountLedger_Click(object sender, EventArgs e)
        {
            // Opens the account monthly balance window from the footer tool strip button.
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISAccountMonthlyBalance, true);
        }
    }
}

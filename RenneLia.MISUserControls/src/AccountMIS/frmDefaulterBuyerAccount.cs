/*
 * Shows buyer accounts returned as defaulters up to a chosen date, as a grouped list and a column
 * chart. The constructor sets the date to one month before the current date, creates the report
 * BAL, hooks the list's cell-format and group events, and starts an async load.
 * DoLoadReportAsyncRecords fetches the rows on the worker, and LoadReportAsyncRecords_Completed
 * then builds columns, sets sorting, binds the rows and draws the chart. The OK button reloads
 * with the entered date, and the toolbar button is passed on to subscribers through
 * BuyerCategorizationClickEvent.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.CoreControls;
using RenneLia.CoreControls.ChartControls;
using RenneLia.Enums;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.CustomControls;
using RenneLia.Common;
using RenneLia.Common.Settings;

#endregion NameSpaces

namespace RenneLia.MISUserControls.AccountMIS
{
    public partial class frmDefaulterBuyerAccount : MISBaseForm
    {
        private AccountMISReportBAL accountMISReportBAL;
        /// <summary>
        /// Filled on the worker and read by the completion handler and LoadChart; null until the
        /// first load finishes.
        /// </summary>
        private List<DefaulterAccountEntity> lstDefaulter;

        /// <summary>
        /// Shared between the UI thread and the worker: written in the constructor and btnOK_Click
        /// before LoadReportAsync, read in DoLoadReportAsyncRecords.
        /// </summary>
        private DateTime date;

        public frmDefaulterBuyerAccount()
        {
            InitializeComponent();
            // For example, a current date of 15 March gives a default till-date of 15 February.
            date = GlobalVariables.CurrentDate.AddMonths(-1);
            txtDate.TextBoxDate = date;
            accountMISReportBAL = new AccountMISReportBAL(GlobalVariables.UserId,
                GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Hooked before LoadReportAsync so that formatting and grouping already apply to the
            // first bind.
            CustomObjectListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            CustomObjectListViewControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            LoadReportAsync();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker, so it only stores the result; the UI is touched in
            // the completion handler.
            lstDefaulter = accountMISReportBAL.GetDefaulterList(date, AccountTypeEnum.Buyer);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error or cancel nothing is bound, but the base completion still runs in both
            // cases.
            if (e.Error == null && !e.Cancelled)
            {
                Generator.GenerateColumns(CustomObjectListViewControl.OLVListControl, (typeof(DefaulterAccountEntity)));
                CustomObjectListViewControl.OLVListControl.ShowGroups = true;
                // The list groups by its primary sort column, so rows are grouped by state and
                // ordered by last transaction date within each group.
                CustomObjectListViewControl.OLVListControl.PrimarySortColumn = (OLVColumn)CustomObjectListViewControl.OLVListControl.Columns["StateName"];
                CustomObjectListViewControl.OLVListControl.SecondarySortColumn = (OLVColumn)CustomObjectListViewControl.OLVListControl.Columns["LastTransactionDate"];
                CustomObjectListViewControl.OLVListControl.RebuildColumns();
                CustomObjectListViewControl.OLVListControl.SetObjects(lstDefaulter);
                LoadChart();
                CustomObjectListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        void LoadChart()
        {
            if (lstDefaulter != null)
            {
                #region Chart Report
                List<ChartSeries> listCharts = new List<ChartSeries>();

                ChartSeries chartSeries;
                string SName;
                // One series per defaulter, each with a single data point, so the chart shows one
                // column per account.
                foreach (var defaulter in lstDefaulter)
                {
                    SName = DataTypeConversion.TrimText(defaulter.AccountName,
                        DataTypeConversion.MaxAccountNameength_For_Chart);
                    chartSeries = new ChartSeries
                    {
                        SeriesType = ChartSeries.SeriesTypeEnum.ColumnCSX
                    };
                    chartSeries.SeriesName = SName;
                    chartSeries.DataPoints = new List<ChartDataPoint>();
                    ChartDataPoint chartDataPoint;
                    // The chart uses the signed balance, while the list shows the absolute value.
                    double val = (double)defaulter.BalanceAmount;
                    chartDataPoint = new ChartDataPoint();
                    chartDataPoint.ToolTip = String.Format("Name  {0} :: Last Trn. Date {1} :: Value {2}",
                        SName,
                        defaulter.LastTransactionDate.ToString(SettingVariables.Business.DateFormat),
                        val);
                    chartDataPoint.DataValue = new double[] { val };
                    chartDataPoint.Label = string.Empty;
                    chartSeries.DataPoints.Add(chartDataPoint);
                    listCharts.Add(chartSeries);
                }

                this.CustomChartControl.BindChart(listCharts);
                #endregion Chart Report
            }
        }

        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            var entity = (DefaulterAccountEntity)e.Model;
            // A balance of -1500 shows as 1500 in the amount format; the sign is shown instead by
            // the bold font set in the group handler.
            if (e.Column.Name == "BalanceAmount")
            {
                e.SubItem.Text = Math.Abs(entity.BalanceAmount).ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "LastTransactionDate")
            {
                e.SubItem.Text = entity.LastTransactionDate.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "AbsentDays")
            {
                // Worked out at display time from today's date: a last transaction on 1 March
                // viewed on 10 March shows 9.
                e.SubItem.Text = (GlobalVariables.CurrentDate.Date - entity.LastTransactionDate.Date).TotalDays.ToString("0");
            }
        }

        /// <summary>
        /// Runs when groups are built and adds a running total to the footer and a row count to the
        /// header of each group.
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup grp in e.Groups)
            {
                int count = 0;
                decimal val;
                val = new decimal();
                foreach (OLVListItem item in grp.Items)
                {
                    DefaulterAccountEntity entity = item.RowObject as DefaulterAccountEntity;
                    // Signed sum, so negatives offset positives: balances of 500 and -200 give a
                    // footer total of 300.
                    val += entity.BalanceAmount;
                    count++;
                    if (entity.BalanceAmount < 0)
                    {
                        item.Font = new System.Drawing.Font(item.Font, System.Drawing.FontStyle.Bold);
                    }
                }
                // The footer is set before the header is rewritten, so it uses the plain group
                // name without the count text.
                grp.Footer = String.Format("{0} total ={1}", grp.Header, val.ToString(SettingVariables.Business.AmountFormat));
                grp.Header = String.Format("{0}..(count {1})", grp.Header, count);
            }            
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty date box leaves the previous date and list as they are.
            if (!string.IsNullOrEmpty(txtDate.Text))
            {
                date = txtDate.TextBoxDate.Value;
                CustomObjectListViewControl.Focus();
                LoadReportAsync();
            }
        }

        #region BuyerCategorization Handlers

        public event EventHandler<EventArgs> BuyerCategorizationClickEvent;

        private void tsbBuyerCategorizationMIS_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (BuyerCategorizationClickEvent != null)
                BuyerCategorizationClickEvent(sender, e);
        }

        #endregion BuyerCategorization Handlers

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are only disposed on an explicit Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Component Designer generated code
    }
}

/*
 * Loads each account's monthly purchase figures on the base form's background worker and sums
 * every month across all accounts in fiscal order, April to March. When the worker completes, it
 * binds the rows to the object list view, grouped and sorted by state and then account, and fills
 * the side summary list with one row per month plus a grand total. Selecting a row draws a line
 * chart of that account's twelve months. Handlers hooked up in the constructor format the month
 * cells and add item counts to the group headers. The worker body writes lstPurchase and
 * monthlySummary, and the completion handler reads them afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Core.CustomControls;
using RenneLia.CoreControls.ChartControls;
using RenneLia.Enums;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;

namespace RenneLia.MISUserControls.AccountMIS
{
    public partial class frmAccountMonthlyPurchase : MISBaseForm
    {
        #region DECLARATIONS

        // Business layer for the account MIS reports
        private AccountMISReportBAL accountMISReportBAL;

        // List of monthly purchase records per account
        private List<AccountMonthlyClosingMISEntity> lstPurchase;
        /// <summary>
        /// Month name to the sum of that month over all accounts. Keys are added from April to
        /// March, and the summary list is built by enumerating this dictionary.
        /// </summary>
        private Dictionary<string, decimal> monthlySummary;

        #endregion 

        #region CONSTRUCTORS

        /// <summary>
        /// Creates the business layer from the global user, business and year ids, then wires up
        /// the list events and starts the load.
        /// </summary>
        public frmAccountMonthlyPurchase()
        {
            InitializeComponent();
            // Created before LoadReportAsync is called, because the worker body overridden below
            // adds entries to this dictionary and calls the business layer.
            monthlySummary = new Dictionary<string, decimal>();
            accountMISReportBAL = new AccountMISReportBAL(GlobalVariables.UserId,
                                                  GlobalVariables.BusinessId,
                                                  GlobalVariables.YearId);
            // The handlers are subscribed before the load starts, so formatting and group headers
            // are already in place when the rows are first bound.
            CustomObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            CustomObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            CustomObjectListViewControl.OLVListControl.SelectedIndexChanged += OLVListControl_SelectedIndexChanged;
            LoadReportAsync();
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Redraws the chart for the account in the selected row.
        /// </summary>
        void OLVListControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, and then SelectedItem
            // is null, so the chart is left as it was.
            if (CustomObjectListViewControl.OLVListControl.SelectedItem != null)
            {
                // The list is bound to lstPurchase, so every row object is an
                // AccountMonthlyClosingMISEntity.
                AccountMonthlyClosingMISEntity accountMonthlyClosingMISEntity =
                    (AccountMonthlyClosingMISEntity)CustomObjectListViewControl.OLVListControl.SelectedItem.RowObject;
                LoadChart(accountMonthlyClosingMISEntity);
            }
        }
        
        #endregion EVENTS

        #region BACKGROUND WORKER

        /// <summary>
        /// Worker body: fetches the per-account rows and fills the month totals before the base
        /// worker logic runs.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstPurchase = accountMISReportBAL.GetAccountsMonthlyPurchase();
            // When the business layer returns null, no month is added, so the summary later shows
            // only a Total row of zero.
            if (lstPurchase != null)
            {
                // Each Sum adds that month over all accounts; for example, two accounts with April
                // values of 100 and 250 give an "April" entry of 350. Add throws ArgumentException
                // on an existing key, so this fill assumes the dictionary is empty when the worker
                // runs.
                monthlySummary.Add("April", lstPurchase.Sum(m => m.April));
                monthlySummary.Add("May", lstPurchase.Sum(m => m.May));
                monthlySummary.Add("June", lstPurchase.Sum(m => m.June));
                monthlySummary.Add("July", lstPurchase.Sum(m => m.July));
                monthlySummary.Add("August", lstPurchase.Sum(m => m.August));
                monthlySummary.Add("September", lstPurchase.Sum(m => m.September));
                monthlySummary.Add("October", lstPurchase.Sum(m => m.October));
                monthlySummary.Add("November", lstPurchase.Sum(m => m.November));
                monthlySummary.Add("December", lstPurchase.Sum(m => m.December));
                monthlySummary.Add("January", lstPurchase.Sum(m => m.January));
                monthlySummary.Add("February", lstPurchase.Sum(m => m.February));
                monthlySummary.Add("March", lstPurchase.Sum(m => m.March));
            }
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Runs when the worker finishes; it binds the grid and builds the summary only when the
        /// work neither failed nor was cancelled.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
           
            if ((e.Error == null) & (!e.Cancelled))
            {
                // Generates the list columns from the properties of the entity type, so the column
                // set follows that class.
                Generator.GenerateColumns(CustomObjectListViewControl.OLVListControl, typeof(AccountMonthlyClosingMISEntity));
                CustomObjectListViewControl.OLVListControl.ShowGroups = true;
                // With ShowGroups on, the ObjectListView groups rows by the primary sort column,
                // so rows are grouped by state and ordered by account name within each state.
                CustomObjectListViewControl.OLVListControl.PrimarySortColumn = (OLVColumn)CustomObjectListViewControl.OLVListControl.Columns["StateName"];
                CustomObjectListViewControl.OLVListControl.SecondarySortColumn = (OLVColumn)CustomObjectListViewControl.OLVListControl.Columns["AccountName"];
                // Rebuilds the columns so the new groups and sort columns take effect before the
                // objects are set.
                CustomObjectListViewControl.OLVListControl.RebuildColumns();
                CustomObjectListViewControl.OLVListControl.SetObjects(lstPurchase);
                CustomObjectListViewControl.Focus();

                //Total
                gistListViewSummary.Items.Clear();
                ListViewItem item;
                decimal Total = 0;
                // Adds one row per month and keeps a running total; for example, twelve months of
                // 1000 each give a final Total row of 12000.
                foreach (KeyValuePair<string, decimal> kvp in monthlySummary)
                {
                    Total += kvp.Value;

                    item = new ListViewItem
                    {
                        Text = kvp.Key
                    };
                    // Amounts use the business's configured number format, the same one the grid
                    // cells use.
                    item.SubItems.Add(kvp.Value.ToString(SettingVariables.Business.AmountFormat));
                    gistListViewSummary.Items.Add(item);
                }
                // The grand total row is always added last, after the twelve month rows.
                item = new ListViewItem
                {
                    Text = "Total"
                };
                item.SubItems.Add(Total.ToString(SettingVariables.Business.AmountFormat));
                gistListViewSummary.Items.Add(item);
                
            }
            // The base completion logic runs in every case, including errors and cancellation.
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Builds one line series named after the account, with twelve points in fiscal order from
        /// April to March, and hands it to the chart control. A null entity leaves the chart
        /// unchanged.
        /// </summary>
        private void LoadChart(AccountMonthlyClosingMISEntity accountMonthlyClosingMISEntity)
        {
            if (accountMonthlyClosingMISEntity != null)
            {
                List<ChartSeries> chartSeriesList = new List<ChartSeries>();
                ChartSeries chartSeries = new ChartSeries
                                              {
                                                  SeriesType =
                                                      ChartSeries.
                                                      SeriesTypeEnum.
                                                      LINE
                                              };
                chartSeries.SeriesName = accountMonthlyClosingMISEntity.AccountName;
                chartSeries.DataPoints = new List<ChartDataPoint>();
                ChartDataPoint chartDataPoint;

              
                // DataValue takes a double array, so each month's decimal amount is converted to
                // double and stored as the point's single value. The month name serves as both the
                // label and the tooltip.
                double randonNumber = (double)accountMonthlyClosingMISEntity.April;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "April";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "April";
                chartSeries.DataPoints.Add(chartDataPoint);
                 
                randonNumber = (double)accountMonthlyClosingMISEntity.May;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "May";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "May";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.June;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "June";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "June";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.July;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "July";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "July";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.August;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "August";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "August";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.September;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "September";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "September";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.October;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "October";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "October";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.November;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "November";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "November";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.December;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "December";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "December";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.January;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "January";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "January";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.February;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "February";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "February";
                chartSeries.DataPoints.Add(chartDataPoint);

                randonNumber = (double)accountMonthlyClosingMISEntity.March;
                chartDataPoint = new ChartDataPoint();
                chartDataPoint.ToolTip = "March";
                chartDataPoint.DataValue = new double[] { randonNumber };
                chartDataPoint.Label = "March";
                chartSeries.DataPoints.Add(chartDataPoint);

                // The chart is bound with a list that holds only this one series.
                chartSeriesList.Add(chartSeries);
                CustomChartControl.BindChart(chartSeriesList);
            }
        }

        /// <summary>
        /// Formats the month cells of each row with the business amount format.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            AccountMonthlyClosingMISEntity accountMonthlyClosingMISEntity = (AccountMonthlyClosingMISEntity)e.Model;
            // The match is on the column's Name, so only columns named exactly after the twelve
            // months are reformatted; any other column keeps its default text.
            if (e.Column.Name == "April")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.April.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "May")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.May.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "June")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.June.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "July")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.July.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "August")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.August.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "September")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.September.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "October")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.October.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "November")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.November.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "December")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.December.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "January")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.January.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "February")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.February.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "March")
            {
                e.SubItem.Text = accountMonthlyClosingMISEntity.March.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        /// <summary>
        /// Adds an item count to each group header as the groups are created; for example, a group
        /// headed "North" with 3 rows becomes "North..(count 3)".
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int iCount = 0;
                // Counts by enumerating the group's items, one increment per item.
                foreach (OLVListItem o in group.Items)
                {
                    iCount++;
                }
                group.Header = string.Format("{0}..(count {1})", group.Header, iCount);
            }
        }

        #endregion BACKGROUND WORKER

        #region OTHER METHODS

        /// <summary>
        /// Left empty; the loading starts in the constructor and runs through the worker overrides.
        /// </summary>
        private void frmAccountMonthlyPurchase_Load(object sender, EventArgs e)
        {

        }
        #endregion OTHER METHODS
    }
}

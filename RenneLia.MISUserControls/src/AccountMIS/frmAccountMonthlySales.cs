/*
 * Shows each account's sales for April through March in a grouped list, a per-month summary with a
 * grand total, and a column chart for the selected account. The constructor subscribes the list's
 * formatting, grouping and selection handlers and then starts the load. DoLoadReportAsyncRecords
 * fetches the rows into lstSales and sums each month into monthlySummary.
 * LoadReportAsyncRecords_Completed then builds the list columns from the entity type, binds
 * lstSales and fills the summary list. Selecting a row passes its entity to LoadChart, which
 * redraws the chart with that account's twelve monthly values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.ChartControls;
using RenneLia.CustomControls;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;
using BrightIdeasSoftware;

namespace RenneLia.MISUserControls.AccountMIS
{
    public partial class frmAccountMonthlySales : MISBaseForm
    {
         #region  Data Members [DM]

        /// <summary>
        /// Created once per form with the current user, business and year from GlobalVariables, and
        /// supplies the monthly sales rows.
        /// </summary>
        AccountMISReportBAL accountMISReportBAL;
        /// <summary>
        /// Written by DoLoadReportAsyncRecords and read by LoadReportAsyncRecords_Completed, so it
        /// only holds rows after the load finishes. It stays null if the fetch returned null.
        /// </summary>
        private List<AccountMonthlyClosingMISEntity> lstSales;
        /// <summary>
        /// Maps a month name to that month's total over all accounts. It is filled during the load
        /// and read when the load completes.
        /// </summary>
        Dictionary<string, decimal> monthlySummary;
        #endregion Data Members

        public frmAccountMonthlySales()
        {
            InitializeComponent();
            monthlySummary = new Dictionary<string, decimal>();
            accountMISReportBAL = new AccountMISReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Handlers are attached before LoadReportAsync, so they are in place before any rows
            // are bound.
            this.CustomObjectListViewControl.FormatCellEventArgs += this.listControl_FormatCellEventArgs;
            this.CustomObjectListViewControl.BindGroupEventArgs += this.listControl_BindGroupEventArgs;
            this.CustomObjectListViewControl.OLVListControl.SelectedIndexChanged += OLVListControl_SelectedIndexChanged;
            this.LoadReportAsync();
        }
        #region  Private methods [PM]

        /// <summary>
        /// SelectedIndexChanged also fires when the selection is cleared and SelectedItem is null,
        /// so the chart is only rebuilt for an actual row. The row object is cast to the entity
        /// type bound in the completed handler.
        /// </summary>
        private void OLVListControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CustomObjectListViewControl.OLVListControl.SelectedItem != null)
            {
                AccountMonthlyClosingMISEntity accountMonthlyClosingMISEntity = (AccountMonthlyClosingMISEntity)this.CustomObjectListViewControl.OLVListControl.SelectedItem.RowObject;
               LoadChart(accountMonthlyClosingMISEntity);
           }
        }
        /// <summary>
        /// Runs the fetch and the monthly sums. Its signature matches a BackgroundWorker DoWork
        /// handler, and it touches only fields, not controls. Each month is a Sum over every row:
        /// two accounts with 1,000 and 250 in April give April 1,250, and an empty list gives 0 for
        /// every month.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstSales = accountMISReportBAL.GetAccountsMonthlySales();
            if (lstSales != null)
            {
                // Dictionary.Add throws on an existing key, so these twelve inserts rely on the
                // summary being filled once per form instance.
                monthlySummary.Add("April", lstSales.Sum(m => m.April));
                monthlySummary.Add("May", lstSales.Sum(m => m.May));
                monthlySummary.Add("June", lstSales.Sum(m => m.June));
                monthlySummary.Add("July", lstSales.Sum(m => m.July));
                monthlySummary.Add("August", lstSales.Sum(m => m.August));
                monthlySummary.Add("September", lstSales.Sum(m => m.September));
                monthlySummary.Add("October", lstSales.Sum(m => m.October));
                monthlySummary.Add("November", lstSales.Sum(m => m.November));
                monthlySummary.Add("December", lstSales.Sum(m => m.December));
                monthlySummary.Add("January", lstSales.Sum(m => m.January));
                monthlySummary.Add("February", lstSales.Sum(m => m.February));
                monthlySummary.Add("March", lstSales.Sum(m => m.March));
            }
            base.DoLoadReportAsyncRecords(sender, e);
        }
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Binds only when the work finished without an error or cancellation. The base method
            // is called either way.
            if (e.Error == null && e.Cancelled == false)
            {
               
                // Columns are generated from the entity type, so the lookups by StateName,
                // AccountName and the month names, here and in the formatting handler, go by those
                // generated column names.
                Generator.GenerateColumns(this.CustomObjectListViewControl.OLVListControl, typeof(AccountMonthlyClosingMISEntity));
                // ShowGroups makes the list build groups, which raises
                // listControl_BindGroupEventArgs to add counts to each header. Rows are ordered by
                // state, then by account name.
                this.CustomObjectListViewControl.OLVListControl.ShowGroups = true;
                this.CustomObjectListViewControl.OLVListControl.PrimarySortColumn = (OLVColumn)this.CustomObjectListViewControl.OLVListControl.Columns["StateName"];
                this.CustomObjectListViewControl.OLVListControl.SecondarySortColumn = (OLVColumn)this.CustomObjectListViewControl.OLVListControl.Columns["AccountName"];
                // Applies the generated columns and sort settings before SetObjects binds the
                // rows.
                this.CustomObjectListViewControl.OLVListControl.RebuildColumns();
                this.CustomObjectListViewControl.OLVListControl.SetObjects(lstSales);
                this.CustomObjectListViewControl.Focus();
                // Cleared first so each completed load replaces the summary rows rather than
                // appending to them.
                gistListViewSummary.Items.Clear();
                ListViewItem listViewItem ;
                // Running grand total of the monthly sums. With April 1,250, May 750 and every
                // other month 0, the Total row reads 2,000.
                decimal total = 0;
                foreach (KeyValuePair<string, decimal> keyValue in monthlySummary)
                {
                    total = total + keyValue.Value;
                    listViewItem = new ListViewItem() {Text = keyValue.Key};
                    // Amounts use the business's configured AmountFormat, the same format the
                    // month cells in the main list use.
                    listViewItem.SubItems.Add(keyValue.Value.ToString(SettingVariables.Business.AmountFormat));
                    gistListViewSummary.Items.Add(listViewItem);
                }
                // The Total row comes after the monthly rows. When lstSales was null the
                // dictionary is empty, so only a Total of 0 appears.
                listViewItem = new ListViewItem() { Text = "Total" };
                listViewItem.SubItems.Add(total.ToString(SettingVariables.Business.AmountFormat));
                gistListViewSummary.Items.Add(listViewItem);
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }
        /// <summary>
        /// Builds a single column series named after the account, with one point per month from
        /// April to March. Each decimal amount is cast to double for the chart, and each point's
        /// label and tooltip carry the month name. Nothing is drawn for a null entity.
        /// </summary>
        private void LoadChart(AccountMonthlyClosingMISEntity accountMonthlyClosingMISEntity)
        {
            if (accountMonthlyClosingMISEntity != null)
            {

                var listChartSeries = new List<ChartSeries>();
                var chartSeriesOne = new ChartSeries
                {
                    SeriesType = ChartSeries.SeriesTypeEnum.Column,
                    SeriesName = accountMonthlyClosingMISEntity.AccountName,
                    DataPoints =
                        new List<ChartDataPoint>
                                   {
                                       new ChartDataPoint
                                            {
                                                ToolTip ="April",
                                                DataValue = new[] {(double) accountMonthlyClosingMISEntity.April},
                                                Label = "April"
                                            }
                                    }
                };

                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "May",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.May },
                    Label = "May"
                });

                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "June",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.June },
                    Label = "June"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "July",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.July },
                    Label = "July"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "August",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.August },
                    Label = "August"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "September",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.September },
                    Label = "September"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "October",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.October },
                    Label = "October"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "November",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.November },
                    Label = "November"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "December",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.December },
                    Label = "December"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "January",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.January },
                    Label = "January"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "February",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.February },
                    Label = "February"
                });
                chartSeriesOne.DataPoints.Add(new ChartDataPoint
                {
                    ToolTip = "March",
                    DataValue = new[] { (double)accountMonthlyClosingMISEntity.March },
                    Label = "March"
                });
                listChartSeries.Add(chartSeriesOne);
                this.CustomChartControl.BindChart(listChartSeries);
            }
        }
        /// <summary>
        /// Replaces the text of the twelve month cells with the amount in AmountFormat. The args
        /// are cast to FormatRowEventArgs to reach the row model. Each branch returns once its
        /// column matches, and cells in any other column keep their default text.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            var appInvitationPlanMISReportEntity = (AccountMonthlyClosingMISEntity)((FormatRowEventArgs)e).Model;

            if (e.Column.Name == "April")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.April.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "May")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.May.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "June")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.June.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "July")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.July.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "August")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.August.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "September")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.September.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "October")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.October.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "November")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.November.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "December")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.December.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "January")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.January.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "February")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.February.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "March")
            {
                e.SubItem.Text = appInvitationPlanMISReportEntity.March.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
        }
        /// <summary>
        /// Counts each group's items and appends the count to its header. A group headed North with
        /// three rows becomes North..(count 3).
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int checker=0;
                foreach (OLVListItem item in group.Items)
                {
                    checker++;
                }
                group.Header =  string.Format("{0}..(count {1})", group.Header,checker);
            }
        }
        #endregion Private methods
        #region  Event handlers [EH]

        /// <summary>
        /// Attached to Load in the designer but empty; loading starts from the constructor.
        /// </summary>
        private void frmAccountMonthlySales_Load(object sender, EventArgs e)
        {
        }
        #endregion Event handlers
    }
}

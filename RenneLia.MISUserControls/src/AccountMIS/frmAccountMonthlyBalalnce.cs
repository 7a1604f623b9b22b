/*
 * Loads per-account monthly closing figures, turns each row's twelve month values into running
 * balances from April through March, and shows them in an ObjectListView with a donut chart for
 * the selected row. The constructor wires the list events and starts LoadReportAsync.
 * DoLoadReportAsyncRecords fills and accumulates lstMonthlyBalance in the DoWork handler.
 * LoadReportAsyncRecords_Completed then builds the columns and binds that same list. Selecting a
 * row passes its entity to LoadChart, which charts the already-accumulated values.
 */
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.ChartControls;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.MISUserControls.AccountMIS
{
    public partial class frmAccountMonthlyBalalnce : MISBaseForm
    {
        /// <summary>
        /// Created with the user, business and year ids that GlobalVariables holds at construction
        /// time, so every query from this form uses those values.
        /// </summary>
        private AccountMISReportBAL accountMISReportBAL;
        /// <summary>
        /// Set by the DoWork handler, changed in place into running balances, then bound to the
        /// list and read back through selected rows. Stays null if the data layer returns null.
        /// </summary>
        private List<AccountMonthlyClosingMISEntity> lstMonthlyBalance;

        /// <summary>
        /// The list handlers are attached before LoadReportAsync is called, so formatting, grouping
        /// and selection are in place when results are bound.
        /// </summary>
        public frmAccountMonthlyBalalnce()
        {
            InitializeComponent();
            accountMISReportBAL = new AccountMISReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CustomObjectListViewControl.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(listControl_FormatCellEventArgs);
            CustomObjectListViewControl.BindGroupEventArgs += new EventHandler<BrightIdeasSoftware.CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            CustomObjectListViewControl.OLVListControl.SelectedIndexChanged += new EventHandler(OLVListControl_SelectedIndexChanged);
            LoadReportAsync();
        }

        /// <summary>
        /// SelectedItem is null when the selection is cleared; the chart keeps showing the previous
        /// row in that case.
        /// </summary>
        void OLVListControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CustomObjectListViewControl.OLVListControl.SelectedItem != null)
            {
                // The cast holds because the list is bound to lstMonthlyBalance, whose items are
                // AccountMonthlyClosingMISEntity objects.
                AccountMonthlyClosingMISEntity selectedReport = (AccountMonthlyClosingMISEntity)CustomObjectListViewControl.OLVListControl.SelectedItem.RowObject;
                LoadChart(selectedReport);
            }
        }

        /// <summary>
        /// Each month becomes the sum of itself and every earlier month, in April-to-March order.
        /// For example, April 100, May -30 and June 50 become April 100, May 70 and June 120. Each
        /// step adds the previous month's already-updated value, so the steps must stay in this
        /// order. The entities are changed in place, so running this twice over the same list would
        /// accumulate twice.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstMonthlyBalance = accountMISReportBAL.GetAccountsMonthlyClosing();
            // A null result skips the accumulation, but the base method is still called.
            if (lstMonthlyBalance != null)
            {
                // Holds the running balance of the month just processed. It is reassigned for
                // every month, so nothing carries over between rows.
                decimal balance = 0;
                for (int itemCounter = 0; itemCounter < lstMonthlyBalance.Count; itemCounter++)
                {
                    balance = lstMonthlyBalance[itemCounter].April;
                    lstMonthlyBalance[itemCounter].May += balance;

                    balance = lstMonthlyBalance[itemCounter].May;
                    lstMonthlyBalance[itemCounter].June += balance;

                    balance = lstMonthlyBalance[itemCounter].June;
                    lstMonthlyBalance[itemCounter].July += balance;

                    balance = lstMonthlyBalance[itemCounter].July;
                    lstMonthlyBalance[itemCounter].August += balance;

                    balance = lstMonthlyBalance[itemCounter].August;
                    lstMonthlyBalance[itemCounter].September += balance;

                    balance = lstMonthlyBalance[itemCounter].September;
                    lstMonthlyBalance[itemCounter].October += balance;

                    balance = lstMonthlyBalance[itemCounter].October;
                    lstMonthlyBalance[itemCounter].November += balance;

                    balance = lstMonthlyBalance[itemCounter].November;
                    lstMonthlyBalance[itemCounter].December += balance;

                    balance = lstMonthlyBalance[itemCounter].December;
                    lstMonthlyBalance[itemCounter].January += balance;

                    balance = lstMonthlyBalance[itemCounter].January;
                    lstMonthlyBalance[itemCounter].February += balance;

                    balance = lstMonthlyBalance[itemCounter].February;
                    lstMonthlyBalance[itemCounter].March += balance;
                }
            }
            // Called after lstMonthlyBalance is filled, so the completion step sees the final
            // values.
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The columns are built and the list is bound only when the work finished without
            // error or cancellation. The base completion logic runs in every case.
            if (e.Error == null && !e.Cancelled)
            {
                // Generates the list's columns from the entity's public properties. StateName is
                // then hidden, and AccountName becomes the sort column.
                BrightIdeasSoftware.Generator.GenerateColumns(CustomObjectListViewControl.OLVListControl, typeof(AccountMonthlyClosingMISEntity));
                ((OLVColumn)CustomObjectListViewControl.OLVListControl.Columns["StateName"]).IsVisible = false;
                CustomObjectListViewControl.OLVListControl.ShowGroups = false;
                CustomObjectListViewControl.OLVListControl.PrimarySortColumn = (OLVColumn)CustomObjectListViewControl.OLVListControl.Columns["AccountName"];
                // RebuildColumns applies the hidden-column change before the rows are set.
                CustomObjectListViewControl.OLVListControl.RebuildColumns();
                CustomObjectListViewControl.OLVListControl.SetObjects(lstMonthlyBalance);
                CustomObjectListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Builds one donut series named after the account, with twelve points in fiscal order from
        /// April to March. The values are the running balances produced by
        /// DoLoadReportAsyncRecords. A null entity leaves the chart unchanged.
        /// </summary>
        private void LoadChart(AccountMonthlyClosingMISEntity accountMonthlyClosingMISEntity)
        {
            if (accountMonthlyClosingMISEntity != null)
            {
                List<ChartSeries> lstSeries = new List<ChartSeries>();
                ChartSeries series = new ChartSeries { SeriesType = ChartSeries.SeriesTypeEnum.Donut, SeriesName = (string)accountMonthlyClosingMISEntity.AccountName };
                series.DataPoints = new List<ChartDataPoint>();

                // Each decimal balance is cast to double for the chart, and a negative (credit)
                // balance is plotted with its sign.
                double value = (double)accountMonthlyClosingMISEntity.April;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "April", DataValue = new double[] { value }, Label = "April" });

                value = (double)accountMonthlyClosingMISEntity.May;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "May", DataValue = new double[] { value }, Label = "May" });

                value = (double)accountMonthlyClosingMISEntity.June;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "June", DataValue = new double[] { value }, Label = "June" });

                value = (double)accountMonthlyClosingMISEntity.July;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "July", DataValue = new double[] { value }, Label = "July" });

                value = (double)accountMonthlyClosingMISEntity.August;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "August", DataValue = new double[] { value }, Label = "August" });

                value = (double)accountMonthlyClosingMISEntity.September;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "September", DataValue = new double[] { value }, Label = "September" });

                value = (double)accountMonthlyClosingMISEntity.October;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "October", DataValue = new double[] { value }, Label = "October" });

                value = (double)accountMonthlyClosingMISEntity.November;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "November", DataValue = new double[] { value }, Label = "November" });

                value = (double)accountMonthlyClosingMISEntity.December;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "December", DataValue = new double[] { value }, Label = "December" });

                value = (double)accountMonthlyClosingMISEntity.January;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "January", DataValue = new double[] { value }, Label = "January" });

                value = (double)accountMonthlyClosingMISEntity.February;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "February", DataValue = new double[] { value }, Label = "February" });

                value = (double)accountMonthlyClosingMISEntity.March;
                series.DataPoints.Add(new ChartDataPoint() { ToolTip = "March", DataValue = new double[] { value }, Label = "March" });

                lstSeries.Add(series);
                // BindChart receives a list with exactly one series.
                this.CustomChartControl.BindChart(lstSeries);
            }
        }

        /// <summary>
        /// Rewrites only the twelve month columns, matched by column name; all other columns keep
        /// their default text. Each month shows the absolute value in the business AmountFormat
        /// followed by Dr when the value is positive and Cr otherwise. For example, -250 shows as
        /// 250 Cr, and 0 also shows as Cr.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // e.Model is cast directly, so every bound row must be an
            // AccountMonthlyClosingMISEntity.
            var item = (AccountMonthlyClosingMISEntity)e.Model;
            if (e.Column.Name == "April")
                e.SubItem.Text = Math.Abs(item.April).ToString(SettingVariables.Business.AmountFormat) + " " + (item.April > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "May")
                e.SubItem.Text = Math.Abs(item.May).ToString(SettingVariables.Business.AmountFormat) + " " + (item.May > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "June")
                e.SubItem.Text = Math.Abs(item.June).ToString(SettingVariables.Business.AmountFormat) + " " + (item.June > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "July")
                e.SubItem.Text = Math.Abs(item.July).ToString(SettingVariables.Business.AmountFormat) + " " + (item.July > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "August")
                e.SubItem.Text = Math.Abs(item.August).ToString(SettingVariables.Business.AmountFormat) + " " + (item.August > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "September")
                e.SubItem.Text = Math.Abs(item.September).ToString(SettingVariables.Business.AmountFormat) + " " + (item.September > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "October")
                e.SubItem.Text = Math.Abs(item.October).ToString(SettingVariables.Business.AmountFormat) + " " + (item.October > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "November")
                e.SubItem.Text = Math.Abs(item.November).ToString(SettingVariables.Business.AmountFormat) + " " + (item.November > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "December")
                e.SubItem.Text = Math.Abs(item.December).ToString(SettingVariables.Business.AmountFormat) + " " + (item.December > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "January")
                e.SubItem.Text = Math.Abs(item.January).ToString(SettingVariables.Business.AmountFormat) + " " + (item.January > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "February")
                e.SubItem.Text = Math.Abs(item.February).ToString(SettingVariables.Business.AmountFormat) + " " + (item.February > 0 ? "Dr" : "Cr");
            else if (e.Column.Name == "March")
                e.SubItem.Text = Math.Abs(item.March).ToString(SettingVariables.Business.AmountFormat) + " " + (item.March > 0 ? "Dr" : "Cr");
        }

        /// <summary>
        /// Appends each group's item count to its header, counted by walking group.Items. For
        /// example, a group headed North with three rows becomes "North..(count 3)".
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                foreach (OLVListItem lvi in group.Items)
                {
                    count++;
                }
                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        /// <summary>
        /// Empty handler that the designer subscribes to Load; deleting it also means deleting that
        /// subscription in InitializeComponent.
        /// </summary>
        private void frmAccountMonthlySales_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty Paint handler for pnlLeft, also subscribed in InitializeComponent.
        /// </summary>
        private void pnlLeft_Paint(object sender, PaintEventArgs e)
        {

        }


    }
}

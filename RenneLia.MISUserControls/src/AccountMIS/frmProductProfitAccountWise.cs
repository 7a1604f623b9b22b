/*
 * Loads profit per account and product pair, and shows it as a list grouped by account plus a bar
 * chart. It follows the same sequence as the product report. The constructor builds the report
 * service from the global ids, hooks the cell and group events and starts the load. The worker
 * step stores the rows in lstProductProfit, and on success the completion step binds that list and
 * charts it. A toolbar button forwards its click through SalesInvoiceProfitClickEvent to whatever
 * the host attached. The form-closed handler clears that event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Core;
using RenneLia.Enums;
using BrightIdeasSoftware;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.CoreControls.ChartControls;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.EventArguments;

namespace RenneLia.MISUserControls.AccountMIS
{
    public partial class frmProductProfitAccountWise : MISBaseForm
    {
        /// <summary>
        /// Raised by the "Invoice Wise Profit" button; subscribers are dropped when closing
        /// completes.
        /// </summary>
        public event EventHandler<EventArgs> SalesInvoiceProfitClickEvent;
        ProfitMISReportBAL productMISReportBAL;
        List<AccountProductWiseProfitMISEntity> lstProductProfit;

        public frmProductProfitAccountWise()
        {
            InitializeComponent();
            productMISReportBAL = new ProfitMISReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CustomObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            CustomObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            LoadReportAsync();
        }

        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Fetch only; no controls are touched in this step.
            lstProductProfit = productMISReportBAL.GetAccountAndProductProfit();
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Skipped on error or cancel, so the previous list and chart stay on screen.
            if (e.Error == null && !e.Cancelled)
            {
                Generator.GenerateColumns(CustomObjectListViewControl.OLVListControl, typeof(AccountProductWiseProfitMISEntity));
                CustomObjectListViewControl.OLVListControl.ShowGroups = true;
                // Grouping follows the primary sort column, so groups are accounts and rows within
                // them are ordered by product; the key lookups rely on the generated column names.
                CustomObjectListViewControl.OLVListControl.PrimarySortColumn = CustomObjectListViewControl.OLVListControl.Columns["AccountName"];
                CustomObjectListViewControl.OLVListControl.SecondarySortColumn = CustomObjectListViewControl.OLVListControl.Columns["ProductName"];
                CustomObjectListViewControl.OLVListControl.RebuildColumns();
                CustomObjectListViewControl.OLVListControl.SetObjects(lstProductProfit);
                LoadChart();
                CustomObjectListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        void LoadChart()
        {
            // A null list leaves the chart unchanged.
            if (lstProductProfit != null)
            {
                var lstChartSeries = new List<ChartSeries>();
                foreach (var v in lstProductProfit)
                {
                    // Both parts are trimmed separately before joining, so a long account name
                    // cannot hide the product, e.g. "AccountName-ProductName" with each side cut
                    // to MaxAccountNameength_For_Chart.
                    string strXLabel = string.Format("{0}-{1}", DataTypeConversion.TrimText(v.AccountName, DataTypeConversion.MaxAccountNameength_For_Chart), DataTypeConversion.TrimText(v.ProductName, DataTypeConversion.MaxAccountNameength_For_Chart));
                    // The untrimmed pair names each series, so two pairs that trim alike still get
                    // distinct names.
                    string strSeriesName = string.Format("{0}-{1}", v.AccountName, v.ProductName);

                    var thisChartSeries = new ChartSeries();
                    thisChartSeries.SeriesType = ChartSeries.SeriesTypeEnum.Bar;
                    thisChartSeries.SeriesName = strSeriesName;
                    thisChartSeries.DataPoints = new List<ChartDataPoint>();

                    var thisDataPoint = new ChartDataPoint();
                    // Converts the decimal profit to the double the chart point needs.
                    double dAmt = (double)v.ProfitValue;
                    thisDataPoint.ToolTip = string.Format("{0} :: {1} :: Name {2}", strXLabel, v.GroupName, dAmt);
                    thisDataPoint.DataValue = new double[] { dAmt };
                    thisDataPoint.Label = string.Empty;
                    thisChartSeries.DataPoints.Add(thisDataPoint);

                    lstChartSeries.Add(thisChartSeries);
                }

                CustomChartControl.BindChart(lstChartSeries);
            }
        }

        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // The cast expects every model to be an account-product entity; column names match its
            // property names.
            AccountProductWiseProfitMISEntity row = (AccountProductWiseProfitMISEntity)e.Model;
            if (e.Column.Name == "SalesBasic")
            {
                e.SubItem.Text = row.SalesBasic.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "PurBasic")
            {
                e.SubItem.Text = row.PurBasic.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "ProfitValue")
            {
                e.SubItem.Text = row.ProfitValue.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "ProfitMargin")
            {
                e.SubItem.Text = row.ProfitMargin.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax")
            {
                e.SubItem.Text = row.Tax.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SalesQuantity")
            {
                // Quantity follows the row's own QuantityFormat, while the money columns share the
                // business AmountFormat.
                e.SubItem.Text = row.SalesQuantity.ToString(row.QuantityFormat);
            }
        }

        void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int iCount = 0;
                decimal iProfitValueTotal = 0;

                foreach (OLVListItem item in group.Items)
                {
                    var row = item.RowObject as AccountProductWiseProfitMISEntity;
                    iProfitValueTotal += row.ProfitValue;
                    iCount++;
                }

                // This reads the original header before the next line appends the count; swapping
                // the two lines would put the count text into the footer. A group with 2 rows of
                // profit 40 and 60 gets "total profit=100" and "..(count 2)".
                group.Footer = string.Format("{0} total profit={1}", group.Header, iProfitValueTotal.ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, iCount);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CustomObjectListViewControl.Focus();
            LoadReportAsync();
        }

        private void tsbInvoiceWiseProfit_Click(object sender, EventArgs e)
        {
            // The check avoids a NullReferenceException when nothing has subscribed; the button is
            // passed on as the sender.
            if (SalesInvoiceProfitClickEvent != null)
            {
                SalesInvoiceProfitClickEvent(sender, e);
            }
        }

        private void frmProductProfitAccountWise_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Clearing the event releases every handler the host attached, so the closed form
            // keeps no references to them.
            SalesInvoiceProfitClickEvent = null;
        }
    }
}

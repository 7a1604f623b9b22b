/*
 * Loads per-product profit figures and shows them both as a grouped list and as a bar chart. The
 * constructor builds the report service from the global user, business and year ids, hooks the
 * list's cell-format and group events, then starts the load. The worker step fills
 * lstProductProfit, and the completion step reads that field to build the list columns, bind the
 * rows and draw the chart. The group handler then adds a profit total and a row count to each
 * group.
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

namespace RenneLia.MISUserControls.AccountMIS
{
    public partial class frmProductProfit : MISBaseForm
    {
        ProfitMISReportBAL productMISReportBAL;
        List<ProductWiseProfitMISEntity> lstProductProfit;
        public frmProductProfit()
        {
            InitializeComponent();
            productMISReportBAL = new ProfitMISReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CustomObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            CustomObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            LoadReportAsync();
        }

        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Only fetches data into the field here; all control work waits for the completion
            // step.
            lstProductProfit = productMISReportBAL.GetSalesProductProfit();
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On an error or a cancel, the list and chart are left as they were, and only the base
            // completion runs.
            if (e.Error == null && !e.Cancelled)
            {
                Generator.GenerateColumns(CustomObjectListViewControl.OLVListControl, typeof(ProductWiseProfitMISEntity));
                CustomObjectListViewControl.OLVListControl.ShowGroups = true;
                // Columns are looked up by key, so the generated columns must carry these names;
                // with ShowGroups on, rows are grouped by the primary sort column, here the
                // product group.
                CustomObjectListViewControl.OLVListControl.PrimarySortColumn = CustomObjectListViewControl.OLVListControl.Columns["GroupName"];
                CustomObjectListViewControl.OLVListControl.SecondarySortColumn = CustomObjectListViewControl.OLVListControl.Columns["ProductName"];
                CustomObjectListViewControl.OLVListControl.RebuildColumns();
                // Binding the rows triggers group creation, which fires
                // listControl_BindGroupEventArgs.
                CustomObjectListViewControl.OLVListControl.SetObjects(lstProductProfit);
                LoadChart();
                CustomObjectListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        void LoadChart()
        {
            // A null list, such as after a failed load, leaves the chart untouched.
            if (lstProductProfit != null)
            {
                var lstChartSeries = new List<ChartSeries>();
                foreach (var v in lstProductProfit)
                {
                    // Only the tooltip label is shortened to MaxAccountNameength_For_Chart; the
                    // series name keeps the full product name.
                    string strXLabel = DataTypeConversion.TrimText(v.ProductName, DataTypeConversion.MaxAccountNameength_For_Chart);
                    string strSeriesName = v.ProductName;

                    // Each product becomes its own single-point bar series.
                    var thisChartSeries = new ChartSeries();
                    thisChartSeries.SeriesType = ChartSeries.SeriesTypeEnum.Bar;
                    thisChartSeries.SeriesName = strSeriesName;
                    thisChartSeries.DataPoints = new List<ChartDataPoint>();

                    var thisDataPoint = new ChartDataPoint();
                    // Profit is a decimal, and the chart takes doubles.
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
            // The direct cast throws if a row is of any other type; column names match the
            // entity's property names.
            ProductWiseProfitMISEntity row = (ProductWiseProfitMISEntity)e.Model;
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
                // Quantity uses the row's own QuantityFormat, so products can show different
                // decimal places.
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
                    var row = item.RowObject as ProductWiseProfitMISEntity;
                    iProfitValueTotal += row.ProfitValue;
                    iCount++;
                }

                // The footer must be built before the next line rewrites Header; otherwise it
                // would repeat the count text. For example, a group "Spares" with profits 100, 50
                // and -20 gets the footer "Spares total profit=130" in AmountFormat and the header
                // "Spares..(count 3)".
                group.Footer = string.Format("{0} total profit={1}", group.Header, iProfitValueTotal.ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, iCount);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CustomObjectListViewControl.Focus();
            // Reloading reruns the whole fetch, column generation and chart binding.
            LoadReportAsync();
        }
    }
}

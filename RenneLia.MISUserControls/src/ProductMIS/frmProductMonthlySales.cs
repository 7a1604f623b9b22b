/*
 * Shows a product-by-month sales quantity report: a product list with April-to-March month
 * columns, a per-month summary with a grand total, and a line chart for the selected product. The
 * constructor wires handlers and starts the load. DoLoadReportAsyncRecords fetches rows and sums
 * each month into monthlySummary. LoadReportAsyncRecords_Completed then binds the rows and fills
 * the summary list. Selecting a row redraws the chart through LoadChart. lstSales and
 * monthlySummary carry data from the loading step to the completion step.
 */
using BrightIdeasSoftware;
using RenneLia.CoreControls.ChartControls;
using RenneLia.CustomControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;


namespace RenneLia.MISUserControls.ProductMIS
{
    public class frmProductMonthlySales : RenneLia.MISUserControls.MISBaseForm
    {
        /// <summary>
        /// Built once in the constructor from the global user, business and year ids, so every
        /// fetch on this form uses that context.
        /// </summary>
        ProductMISReportBAL productMISReportBAL;
        /// <summary>
        /// Filled by the loading step and read by the completion step; stays null if the fetch
        /// returns nothing.
        /// </summary>
        private List<ProductAgingMISEntity> lstSales;
        public frmProductMonthlySales()
        {
            InitializeComponent();
            // Must exist before LoadReportAsync runs, because the loading override adds month
            // totals to it.
            monthlySummary = new Dictionary<string, decimal>();

            productMISReportBAL = new ProductMISReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.CustomObjectListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            this.CustomObjectListViewControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            this.CustomObjectListViewControl.OLVListControl.SelectedIndexChanged += new EventHandler(OLVListControl_SelectedIndexChanged);

            // Called last so the handlers and the summary dictionary are ready before any data
            // arrives.
            LoadReportAsync();
        }

        /// <summary>
        /// Each selection change redraws the chart for the newly selected product; clearing the
        /// selection leaves the last chart in place.
        /// </summary>
        private void OLVListControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CustomObjectListViewControl.OLVListControl.SelectedItem != null)
            {
                ProductAgingMISEntity productAgingMISEntity = (ProductAgingMISEntity)CustomObjectListViewControl.OLVListControl.SelectedItem.RowObject;
                LoadChart(productAgingMISEntity);
            }
        }

        /// <summary>
        /// Takes DoWorkEventArgs, so it follows the BackgroundWorker DoWork shape; it touches only
        /// data, and all control updates wait for the completion override.
        /// </summary>
        protected override void  DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstSales = productMISReportBAL.GetProductMonthlySalesStock();

            // With a null result no months are added, so the completion step shows only a Total
            // row of 0.
            if (lstSales != null)
            {
                // Sums one month across all products; for example, two products with April 5 and 3
                // give an April entry of 8. Keys go in April-to-March order, and Add throws if a
                // key is already present.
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
        
        /// <summary>
        /// Fills the controls only when the load neither failed nor was cancelled, but always calls
        /// the base so its own completion handling still runs.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled)
            {
                // Builds the list columns from the properties of ProductAgingMISEntity; the month
                // columns it creates are the ones the FormatCell handler matches by name.
                Generator.GenerateColumns(this.CustomObjectListViewControl.OLVListControl, typeof(ProductAgingMISEntity));
                this.CustomObjectListViewControl.OLVListControl.ShowGroups = false;
                this.CustomObjectListViewControl.OLVListControl.RebuildColumns();
                this.CustomObjectListViewControl.OLVListControl.SetObjects(lstSales);
                this.CustomObjectListViewControl.Focus();

                // Cleared before refilling so the summary holds only rows from this load.
                this.gistListViewSummary.Items.Clear();

                ListViewItem lvi;
                decimal totalValue;
                totalValue = 0;

                // Adds one row per month in the dictionary's enumeration order and keeps a running
                // sum; for example, monthly totals of 8, 4 and 0 for the rest give a Total row of
                // 12.
                foreach (KeyValuePair<string, decimal> kvp in monthlySummary)
                {
                    totalValue = totalValue + kvp.Value;
                    lvi = new ListViewItem() { Text = kvp.Key };
                    lvi.SubItems.Add(kvp.Value.ToString(SettingVariables.Business.AmountFormat));
                    this.gistListViewSummary.Items.Add(lvi);
                }

                lvi = new ListViewItem() { Text = "Total" };
                lvi.SubItems.Add(totalValue.ToString(SettingVariables.Business.AmountFormat));
                this.gistListViewSummary.Items.Add(lvi);
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Builds one line series named after the product, with twelve points from April to March.
        /// Each point uses the month name as label and tooltip, and its value is the month's
        /// decimal quantity cast to double.
        /// </summary>
        private void LoadChart(ProductAgingMISEntity productAgingMISEntity)
        {
            // A null row draws nothing and leaves the previous chart unchanged.
            if (productAgingMISEntity != null)
            {
                var dataSource = new List<ChartSeries>();

                var series = new ChartSeries
                {
                    SeriesType = ChartSeries.SeriesTypeEnum.Line,
                    SeriesName = productAgingMISEntity.ProductName,
                    DataPoints = new List<ChartDataPoint>()
                };

                ChartDataPoint dataPoint;

                double dblValue = (double)productAgingMISEntity.April;

                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "April"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "April";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.May;

                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "May"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "May";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.June;

                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "June"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "June";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.July;

                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "July"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "July";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.August;

                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "August"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "August";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.September;
                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "September"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "September";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.October;
                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "October"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "October";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.November;
                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "November"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "November";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.December;
                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "December"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "December";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.January;
                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "January"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "January";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.February;
                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "February"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "February";
                series.DataPoints.Add(dataPoint);

                dblValue = (double)productAgingMISEntity.March;
                dataPoint = new ChartDataPoint();
                dataPoint.ToolTip = "March"; dataPoint.DataValue = new[] { dblValue }; dataPoint.Label = "March";
                series.DataPoints.Add(dataPoint);

                

                dataSource.Add(series);

                // Binds a list that always holds exactly this one series, so only one product is
                // charted at a time.
                CustomChartControl.BindChart(dataSource);


            }
        }
        /// <summary>
        /// Replaces the text of a month cell with that month's quantity formatted by the row's own
        /// QuantityFormat, so products can show different decimal places. Columns whose Name
        /// matches no month keep their default text.
        /// </summary>
        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // The cast assumes every model in the list is a ProductAgingMISEntity, which holds
            // because the list is filled only from lstSales.
            ProductAgingMISEntity productAgingMISEntity = (ProductAgingMISEntity)e.Model;
            if (e.Column.Name == "April")
            {
                e.SubItem.Text = productAgingMISEntity.April.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "May")
            {
                e.SubItem.Text = productAgingMISEntity.May.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "June")
            {
                e.SubItem.Text = productAgingMISEntity.June.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "July")
            {
                e.SubItem.Text = productAgingMISEntity.July.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "August")
            {
                e.SubItem.Text = productAgingMISEntity.August.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "September")
            {
                e.SubItem.Text = productAgingMISEntity.September.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "October")
            {
                e.SubItem.Text = productAgingMISEntity.October.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "November")
            {
                e.SubItem.Text = productAgingMISEntity.November.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "December")
            {
                e.SubItem.Text = productAgingMISEntity.December.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "January")
            {
                e.SubItem.Text = productAgingMISEntity.January.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "February")
            {
                e.SubItem.Text = productAgingMISEntity.February.ToString(productAgingMISEntity.QuantityFormat);
            }
            else if (e.Column.Name == "March")
            {
                e.SubItem.Text = productAgingMISEntity.March.ToString(productAgingMISEntity.QuantityFormat);
            }
        }

        /// <summary>
        /// Appends each group's item count to its header; for example, a group headed "Tools" with
        /// 3 items becomes "Tools..(count 3)". The completion step turns ShowGroups off, so this
        /// affects headers only when grouping is on.
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int totalCount = 0;
                // Counts by walking the items, so the result equals the number of items in the
                // group.
                foreach (OLVListItem item in group.Items)
                {
                    totalCount++;//item counts
                }

                group.Header = string.Format("{0}..(count {1})", group.Header, totalCount);
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent but does nothing; all loading starts from the
        /// constructor.
        /// </summary>
        private void frmProductMonthlySales_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lays out the form: the main list panel is 846 wide, and the summary panel to its right
        /// at x 846 holds the month summary list. Setting the summary list's child index to 0 after
        /// the label's means WinForms docks the label first, so the Fill-docked list takes the
        /// space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gistListViewSummary = new RenneLia.CustomControls.GistListView();
            this.Month = new System.Windows.Forms.ColumnHeader();
            this.Total = new System.Windows.Forms.ColumnHeader();
            this.pnlLeft.SuspendLayout();
            this.pnlListMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(0, 460);
            this.pnlFooter.Size = new System.Drawing.Size(1162, 30);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.gistListViewSummary);
            this.pnlLeft.Location = new System.Drawing.Point(846, 0);
            this.pnlLeft.Size = new System.Drawing.Size(316, 439);
            this.pnlLeft.Controls.SetChildIndex(this.boldLabel1, 0);
            this.pnlLeft.Controls.SetChildIndex(this.gistListViewSummary, 0);
            // 
            // pnlListMain
            // 
            this.pnlListMain.Size = new System.Drawing.Size(846, 439);
            // 
            // pnlChart
            // 
            this.pnlChart.Location = new System.Drawing.Point(0, 129);
            this.pnlChart.Size = new System.Drawing.Size(846, 310);
            // 
            // boldLabel1
            // 
            this.boldLabel1.Size = new System.Drawing.Size(314, 22);
            this.boldLabel1.Text = "Products Monthly Sales Summary (Quantity)";
            // 
            // gistListViewSummary
            // 
            this.gistListViewSummary.BackColor = System.Drawing.SystemColors.Window;
            this.gistListViewSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistListViewSummary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Month,
            this.Total});
            this.gistListViewSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gistListViewSummary.DontHighlightList = false;
            this.gistListViewSummary.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gistListViewSummary.ForeColor = System.Drawing.Color.Black;
            this.gistListViewSummary.FullRowSelect = true;
            this.gistListViewSummary.HideSelection = false;
            this.gistListViewSummary.LabelWrap = false;
            this.gistListViewSummary.Location = new System.Drawing.Point(0, 22);
            this.gistListViewSummary.MultiSelect = false;
            this.gistListViewSummary.Name = "gistListViewSummary";
            this.gistListViewSummary.Size = new System.Drawing.Size(314, 311);
            this.gistListViewSummary.TabIndex = 4;
            this.gistListViewSummary.UseCompatibleStateImageBehavior = false;
            this.gistListViewSummary.View = System.Windows.Forms.View.Details;
            // 
            // Month
            // 
            this.Month.Text = "Month";
            this.Month.Width = 120;
            // 
            // Total
            // 
            this.Total.Text = "Total";
            this.Total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Total.Width = 150;
            // 
            // frmProductMonthlySales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 490);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmProductMonthlySales";
            this.Text = "Monthly Sales Summary (Quantity)";
            this.Load += new System.EventHandler(this.frmProductMonthlySales_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlListMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer components container only during explicit disposal, then always
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GistListView gistListViewSummary;
        private ColumnHeader Month;
        private ColumnHeader Total;
        /// <summary>
        /// Month name to total quantity across all products; read by the completion step to build
        /// the summary rows and their Total.
        /// </summary>
        private Dictionary<string, Decimal> monthlySummary;


    }
}

/*
 * Shows per-product purchase and sales totals for a date range in an ObjectListView and links each
 * row to the daily breakdown form. The constructor builds the list view inside pnlMain, wires the
 * formatting and double-click handlers, and then starts the first load. RefreshReport starts a
 * background load: DoLoadReportAsyncRecords fills lstPurchaseSalesSummary on the worker thread,
 * and LoadReportAsyncRecords_Completed binds it on the UI thread. Double-clicking a row or
 * pressing the toolbar button opens the daily summary through WindowManager and hands it this
 * form's StartDate and EndDate.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Reports.ListView.Entities;
using RenneLia.BAL.Reports;
using RenneLia.Common.Settings;
using RenneLia.Common;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;


namespace RenneLia.Forms.ReportForms.RegisterReports
{
    /// <summary>
    /// Per-product totals of purchases and sales for the current date range. Double-clicking a row
    /// opens that product's daily breakdown.
    /// </summary>
    public class frmProductSalesPurSummary : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {

        /// <summary>
        /// Built once with the global user, business and year ids, so every refresh queries under
        /// that same context.
        /// </summary>
        private ProductReportBAL productReportBAL;
        /// <summary>
        /// Written by the worker in DoLoadReportAsyncRecords and read in the completed handler, so
        /// each load replaces the list rather than adding to it.
        /// </summary>
        private List<ProductPurchaseSalesSummaryReportEntity> lstPurchaseSalesSummary;
        private IContainer components = null;
        private NormalPanel pnlMain;
        private ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProductPurchaseSalesSummary;

        public frmProductSalesPurSummary()
        {
            // Must run first so that pnlMain exists before the list view is added to it.
            InitializeComponent();

            DateFilter = DateFilterTypeEnum.Financial;

            productReportBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Unlike the daily form, this list view is created in code and docked inside pnlMain.
            // BringToFront keeps it above the panel's other children.
            ReportListViewControl = new ctlCustomObjectListViewControl();
            ReportListViewControl.Visible = true;
            pnlMain.Controls.Add(ReportListViewControl);
            ReportListViewControl.Dock = DockStyle.Fill;
            ReportListViewControl.BringToFront();

            // Both handlers are attached before the constructor's RefreshReport call, so the very
            // first load is already formatted and clickable.
            ReportListViewControl.DoubleClickEventArgs += new EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(ReportListViewControl_DoubleClickEventArgs);
            ReportListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            ReportListViewControl.OLVListControl.ShowGroups = false;

            // The report loads as soon as the form is built, using the base form's default
            // financial-year date range.
            RefreshReport();
        }

        public override void RefreshReport()
        {
            // Returns at once; rows only change when LoadReportAsyncRecords_Completed runs.
            LoadReportAsync();

            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The result is only bound to the view in the completed
            // handler.
            lstPurchaseSalesSummary = productReportBAL.GetProductPurchaseSalesSummary(StartDate, EndDate);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the load failed, the list keeps the previous rows.
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on every refresh.
                BrightIdeasSoftware.Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ProductPurchaseSalesSummaryReportEntity));
                // Called after generation so the view shows the new column set before the rows are
                // bound.
                ReportListViewControl.OLVListControl.RebuildColumns();
                // Replaces every row; an empty result leaves the list with columns but no rows.
                ReportListViewControl.OLVListControl.SetObjects(lstPurchaseSalesSummary);
                ReportListViewControl.Focus();
            }

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Column names must match the entity property names. Amounts follow the business format
        /// and quantities follow each row's own format.
        /// </summary>
        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // The direct cast requires every row model to be a summary entity.
            ProductPurchaseSalesSummaryReportEntity entity = (ProductPurchaseSalesSummaryReportEntity)e.Model;

            // Other columns, such as the product name, keep the generator's default text. Example:
            // a PurchaseQuantity of 12.5 with a QuantityFormat of "0.000" shows as "12.500".
            if (e.Column.Name == "PurchaseQuantity")
            {
                e.SubItem.Text = entity.PurchaseQuantity.ToString(entity.QuantityFormat);
            }
            else if (e.Column.Name == "PurchaseAmount")
            {
                e.SubItem.Text = entity.PurchaseAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SalesQuantity")
            {
                e.SubItem.Text = entity.SalesQuantity.ToString(entity.QuantityFormat);
            }
            else if (e.Column.Name == "SalesAmount")
            {
                e.SubItem.Text = entity.SalesAmount.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        void ReportListViewControl_DoubleClickEventArgs(object sender, RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // The row's ProductId and ProductName are what the daily form filters on and shows
                // in its caption.
                ProductPurchaseSalesSummaryReportEntity selectedEntity = e.SelectedItem.RowObject as ProductPurchaseSalesSummaryReportEntity;

                // The returned window is cast to the daily form, so this instance key must open
                // that form type.
                frmProductSalesPurDailySummary frmProductSalesPurDailySummary = (frmProductSalesPurDailySummary)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Purchase_Sales_Daily_Summary, true);
                // The daily form is given this form's date range and the clicked product, so both
                // reports cover the same period.
                frmProductSalesPurDailySummary.LoadReports(StartDate, EndDate, selectedEntity.ProductId, selectedEntity.ProductName);
            }
        }

        private void tsbProductPurchaseSalesSummary_Click(object sender, EventArgs e)
        {
            // Same window key and cast as the double-click path, but without a selected row.
            frmProductSalesPurDailySummary frmProductSalesPurDailySummary = (frmProductSalesPurDailySummary)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Purchase_Sales_Daily_Summary, true);
            // Opens the daily breakdown for all products.
            frmProductSalesPurDailySummary.LoadReports(StartDate, EndDate, null, string.Empty);
        }

        private void frmProductSalesPurSummary_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            // Releases this screen's slot in the window manager so it can be opened again.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Product_Purchase_Sales_Summary);
        }

        public override void Print()
        {
            // Previews the list view as it currently stands, including the custom cell text.
            ReportListViewControl.ShowPrintPreview();

            base.Print();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because pnlMain is placed at child index 0 after the header and footer panels, it docks
        /// last and fills the space between them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductSalesPurSummary));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbProductPurchaseSalesSummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 549);
            this.pnlMain.TabIndex = 35;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbProductPurchaseSalesSummary});
            this.toolStrip1.Location = new System.Drawing.Point(127, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(929, 25);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbProductPurchaseSalesSummary
            // 
            this.tsbProductPurchaseSalesSummary.AutoToolTip = false;
            this.tsbProductPurchaseSalesSummary.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProductPurchaseSalesSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProductPurchaseSalesSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbProductPurchaseSalesSummary.Image")));
            this.tsbProductPurchaseSalesSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProductPurchaseSalesSummary.Name = "tsbProductPurchaseSalesSummary";
            this.tsbProductPurchaseSalesSummary.Size = new System.Drawing.Size(216, 22);
            this.tsbProductPurchaseSalesSummary.Text = "Product Daily Purchase Sales Summary";
            this.tsbProductPurchaseSalesSummary.Click += new System.EventHandler(this.tsbProductPurchaseSalesSummary_Click);
            // 
            // frmProductSalesPurSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmProductSalesPurSummary";
            this.Text = "Product Purchase/Sales Summary";
            this.Title = "Product Purchase/Sales Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmProductSalesPurSummary_FormClosedCompleted);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows daily purchase and sales quantities and amounts over the form's date range, for either one
 * product or all products. The constructor hooks the base report form's list view. LoadReports or
 * the F6 product picker sets the product filter, then calls RefreshReport. RefreshReport fetches
 * rows in the asynchronous DoWork step and binds them once loading completes. Cell formatting
 * applies quantity, amount and date formats. Double-clicking a row opens the purchase/sales report
 * for that row's product over the same dates.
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
using RenneLia.CustomControls;


namespace RenneLia.Forms.ReportForms.RegisterReports
{
    public class frmProductSalesPurDailySummary : RenneLia.CoreControls.BaseDialogs.BaseProductReportForm
    {

        private ProductReportBAL productReportBAL;
        private List<ProductPurchaseSalesDailyReportEntity> lstPurchaseSalesSummary;
        RenneLia.Controls.ctlSelectList selectList;
        /// <summary>
        /// Null means all products and is passed to the BAL call unchanged.
        /// </summary>
        private Guid? productId = null;
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProductPurchaseSalesSummary;
        private NormalPanel pnlMain;
        private BoldLabel lblProductName;
        private ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProductConsolidatedSalesQty;
        private string productName = "All Products  [F6-Change Product]";

        public frmProductSalesPurDailySummary()
        {
            InitializeComponent();

            DateFilter = DateFilterTypeEnum.Financial;

            productReportBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Must be assigned before the handlers below are attached, since those lines
            // dereference ReportListViewControl.
            ReportListViewControl = ListViewObject;
            splitContainer1.Panel2Collapsed = true;
            ReportListViewControl.DoubleClickEventArgs += new EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(ReportListViewControl_DoubleClickEventArgs);
            ReportListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            ReportListViewControl.OLVListControl.ShowGroups = false;

            HideSplitBottomPanel();
        }

        public void LoadReports(DateTime startDate, DateTime endDate, Guid? productId, string productName)
        {
            StartDate = startDate;
            EndDate = endDate;
            this.productId = productId;
            // With a null or empty name the label reads "All Products  - [F6 - Change Product]",
            // with two spaces because the fallback text already ends in a space.
            this.productName = string.Format("{0} - [F6 - Change Product]", (string.IsNullOrEmpty(productName) ? "All Products " : productName));
            lblProductName.Text = this.productName;

            // The dates and product are stored first because the asynchronous load reads
            // StartDate, EndDate and productId.
            RefreshReport();
        }

        public override void RefreshReport()
        {
            SetDateCaption();
            LoadReportAsync();

            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Only stores the fetched list; binding to the list view waits for
            // LoadReportAsyncRecords_Completed.
            lstPurchaseSalesSummary = productReportBAL.GetProductPurchaseSalesDailySummary(StartDate, EndDate, productId);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the columns and rows are left as they were, but the base completion handler
            // still runs.
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on every load. The cell formatter
                // matches on column Name, so it depends on the names these generated columns get.
                BrightIdeasSoftware.Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ProductPurchaseSalesDailyReportEntity));
                ReportListViewControl.OLVListControl.RebuildColumns();
                ReportListViewControl.OLVListControl.SetObjects(lstPurchaseSalesSummary);
                ReportListViewControl.Focus();
            }

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // A direct cast, so every row object in this list must be a
            // ProductPurchaseSalesDailyReportEntity.
            ProductPurchaseSalesDailyReportEntity entity = (ProductPurchaseSalesDailyReportEntity)e.Model;

            // Quantities use the row's own QuantityFormat, while amounts and dates use the
            // business-wide formats. Columns not named here keep their default text.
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
            else if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = entity.Dated.ToString(SettingVariables.Business.DateFormat);
            }
        }

        void ReportListViewControl_DoubleClickEventArgs(object sender, RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                ProductPurchaseSalesDailyReportEntity selectedEntity = e.SelectedItem.RowObject as ProductPurchaseSalesDailyReportEntity;

                // The cast assumes OpenWindow returns a frmProductSalesPurReport for this instance
                // key.
                frmProductSalesPurReport frmProductSalesPurReport = (frmProductSalesPurReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Purchase_Sales_Report, true);
                // Drills into the selected row's product with the same date range as this summary.
                frmProductSalesPurReport.LoadReports(StartDate, EndDate, selectedEntity.ProductId, selectedEntity.ProductName);
            }
        }

        private void frmProductSalesPurDailySummary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                ShowProductList();
            }
        }

        void ShowProductList()
        {
            selectList = ShowSelectList(RenneLia.Controls.ctlSelectList.TypeOfListEnum.Product);
            selectList.OnDoubleClick += new EventHandler<RenneLia.CoreControls.EventArguments.ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
        }

        void selectList_OnDoubleClick(object sender, RenneLia.CoreControls.EventArguments.ListviewDoubleClickEventArgs e)
        {
            // Each F6 press subscribes again, so detaching here keeps one pick from triggering
            // more than one refresh if the same list is reused.
            selectList.OnDoubleClick -= new EventHandler<RenneLia.CoreControls.EventArguments.ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);

            // Returns focus to the report's list view.
            HideSelectList(ListViewObject.OLVListControl);

            if (e.SelectedItem != null)
            {
                // The label becomes the plain item text, without the F6 hint that LoadReports
                // adds.
                this.productName = e.SelectedItem.Text;
                lblProductName.Text = this.productName;
                // e.Tag must hold a Guid's text; Guid.Parse throws on anything else.
                this.productId = Guid.Parse(e.Tag.ToString());

                RefreshReport();
            }
        }

        private void frmProductSalesPurDailySummary_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            // Reports the closing of this window's instance to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Product_Purchase_Sales_Daily_Summary);
        }

        private void tsbProductPurchaseSalesSummary_Click(object sender, EventArgs e)
        {
            frmProductSalesPurReport frmProductSalesPurReport = (frmProductSalesPurReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Purchase_Sales_Report, true);
            // A null product with an empty name makes the other report cover all products.
            frmProductSalesPurReport.LoadReports(StartDate, EndDate, null, string.Empty);
        }

        public override void Print()
        {
            // Previews the list view's contents before the base Print runs.
            ListViewObject.ShowPrintPreview();

            base.Print();
        }

        private void tsbProductConsolidatedSalesQty_Click(object sender, EventArgs e)
        {
            // Opens the window without passing the date range or product.
            WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Consolidated_SalesQuantity, true);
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
        /// Lays out the form: a footer toolstrip with two buttons, the product label in
        /// panelOpeningBalance, and pnlMain filling Panel1. The label text set here is replaced by
        /// the first LoadReports or product pick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductSalesPurDailySummary));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbProductPurchaseSalesSummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProductConsolidatedSalesQty = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.lblProductName = new RenneLia.CustomControls.BoldLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelOpeningBalance.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlMain);
            this.splitContainer1.Size = new System.Drawing.Size(1255, 549);
            this.splitContainer1.SplitterDistance = 376;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Controls.Add(this.lblProductName);
            this.panelOpeningBalance.Size = new System.Drawing.Size(1253, 26);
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
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbProductPurchaseSalesSummary,
            this.toolStripSeparator1,
            this.tsbProductConsolidatedSalesQty});
            this.toolStrip1.Location = new System.Drawing.Point(125, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(931, 25);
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
            this.tsbProductPurchaseSalesSummary.Size = new System.Drawing.Size(171, 22);
            this.tsbProductPurchaseSalesSummary.Text = "Product Purchase Sales Report";
            this.tsbProductPurchaseSalesSummary.Click += new System.EventHandler(this.tsbProductPurchaseSalesSummary_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProductConsolidatedSalesQty
            // 
            this.tsbProductConsolidatedSalesQty.AutoToolTip = false;
            this.tsbProductConsolidatedSalesQty.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProductConsolidatedSalesQty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProductConsolidatedSalesQty.Image = ((System.Drawing.Image)(resources.GetObject("tsbProductConsolidatedSalesQty.Image")));
            this.tsbProductConsolidatedSalesQty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProductConsolidatedSalesQty.Name = "tsbProductConsolidatedSalesQty";
            this.tsbProductConsolidatedSalesQty.Size = new System.Drawing.Size(177, 22);
            this.tsbProductConsolidatedSalesQty.Text = "Product Consolidated Sales Qty";
            this.tsbProductConsolidatedSalesQty.Click += new System.EventHandler(this.tsbProductConsolidatedSalesQty_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1253, 374);
            this.pnlMain.TabIndex = 36;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(12, 3);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(186, 17);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "All Products [F6 - Select Product]";
            // 
            // frmProductSalesPurDailySummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Name = "frmProductSalesPurDailySummary";
            this.Text = "Product Purchase/Sales Daily Summary";
            this.Title = "Product Purchase/Sales Daily Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmProductSalesPurDailySummary_FormClosedCompleted);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductSalesPurDailySummary_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelOpeningBalance.ResumeLayout(false);
            this.panelOpeningBalance.PerformLayout();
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

/*
 * Shows a product stock summary as a list, loads it in the background, and offers printing, ledger
 * drill-down and stock tools. A caller builds the form, optionally with filter params, and
 * LoadProductStock stores the group and dates, then calls RefreshReport. The background step
 * fetches rows from ProductReportBAL into lstProductStock, and the completion step builds columns,
 * binds the rows and totals purchase and sales values. That same list backs the cell formatting,
 * the double-click ledger lookup and the print data source, so Print uses whatever the last
 * completed load produced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    public class frmProductStockList : BaseReportForm
    {
        /// <summary>
        /// Group filter passed to GetSummarisedProductStock; null until a group is supplied, and
        /// once set, a later call without a group keeps the earlier one.
        /// </summary>
        private Guid? groupId;

        private ProductReportBAL productReportBAL;
        /// <summary>
        /// Assigned in DoLoadReportAsyncRecords, which takes DoWorkEventArgs and so runs as
        /// BackgroundWorker work, and read in the completion handler and Print; null before the
        /// first load finishes.
        /// </summary>
        private ReadOnlyCollection<ProductStockCustomEntity> lstProductStock;

        public frmProductStockList()
        {
            // Must run first because the lines below use pnlMain and tsbBatchStock, which it
            // creates.
            InitializeComponent();
            this.CanPrint = true;

            // The list control is built in code, not by the designer, and docked into pnlMain to
            // fill it.
            this.ReportListViewControl = new ctlCustomObjectListViewControl { Visible = true };
            this.pnlMain.Controls.Add(this.ReportListViewControl);

            // Default range is the current financial year from GlobalVariables, used when no dates
            // are passed to LoadProductStock.
            this.DateFilter = DateFilterTypeEnum.ThisFinancialYear;
            this.StartDate = GlobalVariables.YearStartDate;
            this.EndDate = GlobalVariables.YearEndDate;

            this.ReportListViewControl.Dock = DockStyle.Fill;
            this.ReportListViewControl.BringToFront();
            this.ReportListViewControl.OLVListControl.ShowGroups = false;
            // Hooks cell formatting and double-click drill-down once, for the life of the form.
            this.ReportListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            this.ReportListViewControl.DoubleClickEventArgs += ReportListViewControl_DoubleClickEventArgs;
            // The batch stock button appears only when batches are allowed in product settings.
            this.tsbBatchStock.Visible = SettingVariables.Product.IsBatchAllowed;
        }

        /// <summary>
        /// Chains to the parameterless constructor for setup, then loads at once.
        /// </summary>
        public frmProductStockList(ProductStockSummaryInputFilterParams productStockSummaryInputFilterParams) : this()
        {
            if (productStockSummaryInputFilterParams == null)
            {
                this.LoadProductStock();
            }
            else
            {
                // GroupId is a non-nullable Guid here, so this path always sets a group filter.
                this.LoadProductStock(
                    productStockSummaryInputFilterParams.GroupId,
                    productStockSummaryInputFilterParams.StartDate,
                    productStockSummaryInputFilterParams.EndDate);
            }
        }

        /// <summary>
        /// Load Product Stock Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public void LoadProductStock(
            Guid? groupId = null,
            DateTime? startDate = null,
            DateTime? endDate = null)
        {
            // A given start date replaces StartDate; otherwise the current value, first the
            // financial year start, stays.
            if (startDate != null || startDate != null)
            {
                StartDate = startDate.Value;
            }

            if (endDate != null || endDate != null)
            {
                EndDate = endDate.Value;
            }

            if (groupId != null || groupId != null)
            {
                this.groupId = groupId;
            }

            // Runs even when all arguments are null, reloading with the stored filter.
            this.RefreshReport();
        }

        /// <summary>
        /// Refresh Report
        /// </summary>
        public override void RefreshReport()
        {
            // Starts the background load, then runs the base refresh.
            this.LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// Override Load Report Async
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DoLoadReportAsyncRecords(
            object sender,
            DoWorkEventArgs e)
        {
            // A new BAL is built per load with the current user, business and year, so changes to
            // those globals apply on the next refresh; no UI control is touched here.
            lstProductStock =
                new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                    GetSummarisedProductStock(this.groupId, this.StartDate, this.EndDate);

            base.DoLoadReportAsyncRecords(
                sender,
                e);
        }

        /// <summary>
        /// Override Loading Completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadReportAsyncRecords_Completed(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            // On error the old columns, rows and totals stay on screen, but the base completion
            // step still runs.
            if (e.Error == null)
            {
                // Columns are regenerated from ProductStockCustomEntity on every successful load,
                // before the rows are bound.
                BrightIdeasSoftware.Generator.GenerateColumns(this.ReportListViewControl.OLVListControl,
                    typeof(ProductStockCustomEntity));
                this.ReportListViewControl.OLVListControl.RebuildColumns();
                this.ReportListViewControl.OLVListControl.SetObjects(lstProductStock);
                this.ReportListViewControl.Focus();

                // Totals are only rewritten for a non-null result; otherwise the labels keep their
                // last text.
                if (lstProductStock != null)
                {
                    // With StockPurchaseValue rows of 100.5 and 200, the sum is 300.5, shown in
                    // the business amount format, e.g. "Total Pur. Value: 300.50" for a "0.00"
                    // format.
                    lblTotalPurchaseValue.Text = string.Format("Total Pur. Value: {0}",
                        lstProductStock.Sum(m => m.StockPurchaseValue).ToString(SettingVariables.Business.AmountFormat));
                    lblTotalSalesValue.Text =
                        string.Format("Total Sales Value: {0}",
                            lstProductStock.Sum(m => m.StockSalesValue).ToString(SettingVariables.Business.AmountFormat));
                }
            }

            base.LoadReportAsyncRecords_Completed(
                sender,
                e);
        }

        private void listControl_FormatCellEventArgs(object sender,
        FormatCellEventArgs e)
        {
            // Direct cast, since the list's objects all come from lstProductStock.
            ProductStockCustomEntity productStockCustomEntity = (ProductStockCustomEntity)e.Model;

            // Quantity uses each row's own QuantityFormat, while the two value columns use the
            // business-wide AmountFormat; other columns keep their default text.
            if (e.Column.Name == "BalanceQuantity")
            {
                e.SubItem.Text = productStockCustomEntity.BalanceQuantity.ToString(productStockCustomEntity.QuantityFormat);
            }
            else if (e.Column.Name == "StockPurchaseValue")
            {
                e.SubItem.Text =
                    productStockCustomEntity.StockPurchaseValue.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "StockSalesValue")
            {
                e.SubItem.Text = productStockCustomEntity.StockSalesValue.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        private void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // Ignores double-clicks that select no row.
            if (e.SelectedItem != null)
            {
                //Load Product Ledger
                ProductStockCustomEntity selectedItem = e.SelectedItem.RowObject as ProductStockCustomEntity;
                ((RenneLia.ReportForms.ProductReports.frmProductLedger)WindowManager.OpenWindow(
                    WindowManager.WindowInstances.Product_Ledger)).LoadProductLedger(
                        selectedItem.ProductId, selectedItem.ProductName, StartDate, EndDate);
            }
        }

        /// <summary>
        /// print report
        /// </summary>
        public override void Print()
        {
            // Opens the preview window through WindowManager and casts it to frmReportPreview.
            RenneLia.ReportForms.frmReportPreview reportPreview =
                (RenneLia.ReportForms.frmReportPreview)WindowManager.OpenWindow(
                    WindowManager.WindowInstances.ReportPreview, true, true);

            // The report definition is read from a ReportFiles folder next to the executable: <exe
            // folder>\ReportFiles\rptProductStockList.rdlc.
            string reportName =
                Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
            reportName = Path.Combine(reportName, "rptProductStockList.rdlc");
            List<ReportDataSource> dsList = new List<ReportDataSource>();
            // The name "DataSetProductStockList" must match the dataset name inside the RDLC file,
            // or the report gets no rows.
            dsList.Add(new ReportDataSource("DataSetProductStockList", lstProductStock));
            reportPreview.ReportData(this.Text, reportName, dsList);

            base.Print();
        }

        #region Button Events

        private void tsbPhysicalStock_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Physical_Stock);
        }

        private void tsbMergeProduct_Click(object sender, EventArgs e)
        {
            // The merge control is created and wired only on the first click, so its event
            // handlers are attached once.
            if (this.mergeProductCOntrol == null)
            {
                this.mergeProductCOntrol = new InventoryControls.MasterControls.ctlMergeProductc
                {
                    Visible = false
                };
                this.mergeProductCOntrol.ControlCloseEvent += MergerProductControl_ControlCloseEvent;
                this.mergeProductCOntrol.SaveEvent += MergerProductControl_SaveEvent;
                this.Controls.Add(mergeProductCOntrol);
            }

            // Each later click reuses the same control and rebinds its product list before showing
            // it.
            ShowPopup(mergeProductCOntrol);
            mergeProductCOntrol.BindProductsList();
            this.mergeProductCOntrol.Visible = true;
            this.mergeProductCOntrol.BringToFront();
            this.mergeProductCOntrol.Focus();
        }

        /// <summary>
        /// After a successful merge the popup is hidden and this form closes, so the stock list is
        /// not shown after the merge.
        /// </summary>
        private void MergerProductControl_SaveEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            HidePopup();
            Close();
        }

        /// <summary>
        /// Closing the merge control only hides the popup; the form and its data stay as they were.
        /// </summary>
        private void MergerProductControl_ControlCloseEvent(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            HidePopup();
        }

        private void tsbBatchStock_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Batchwise_Product_TotalStock);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes designer components, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
         #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductStockList));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlStockTotal = new RenneLia.CustomControls.NormalPanel();
            this.lblTotalSalesValue = new RenneLia.CustomControls.BigBoldLabel();
            this.lblTotalPurchaseValue = new RenneLia.CustomControls.BigBoldLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbPhysicalStock = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMergeProduct = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBatchStock = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlStockTotal.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 455);
            this.normalPanelFooter.Size = new System.Drawing.Size(1044, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1044, 18);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(789, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1044, 388);
            this.pnlMain.TabIndex = 36;
            // 
            // pnlStockTotal
            // 
            this.pnlStockTotal.Controls.Add(this.lblTotalSalesValue);
            this.pnlStockTotal.Controls.Add(this.lblTotalPurchaseValue);
            this.pnlStockTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStockTotal.Location = new System.Drawing.Point(0, 427);
            this.pnlStockTotal.Name = "pnlStockTotal";
            this.pnlStockTotal.Size = new System.Drawing.Size(1044, 28);
            this.pnlStockTotal.TabIndex = 37;
            // 
            // lblTotalSalesValue
            // 
            this.lblTotalSalesValue.AutoSize = true;
            this.lblTotalSalesValue.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalSalesValue.Location = new System.Drawing.Point(712, 3);
            this.lblTotalSalesValue.Name = "lblTotalSalesValue";
            this.lblTotalSalesValue.Size = new System.Drawing.Size(150, 20);
            this.lblTotalSalesValue.TabIndex = 1;
            this.lblTotalSalesValue.Text = "Total Sales Value: 0.00";
            // 
            // lblTotalPurchaseValue
            // 
            this.lblTotalPurchaseValue.AutoSize = true;
            this.lblTotalPurchaseValue.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPurchaseValue.Location = new System.Drawing.Point(475, 3);
            this.lblTotalPurchaseValue.Name = "lblTotalPurchaseValue";
            this.lblTotalPurchaseValue.Size = new System.Drawing.Size(142, 20);
            this.lblTotalPurchaseValue.TabIndex = 0;
            this.lblTotalPurchaseValue.Text = "Total Pur. Value: 0.00";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPhysicalStock,
            this.toolStripSeparator2,
            this.tsbMergeProduct,
            this.toolStripSeparator5,
            this.tsbBatchStock});
            this.toolStrip1.Location = new System.Drawing.Point(127, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(718, 25);
            this.toolStrip1.TabIndex = 39;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbPhysicalStock
            // 
            this.tsbPhysicalStock.AutoToolTip = false;
            this.tsbPhysicalStock.BackColor = System.Drawing.SystemColors.Info;
            this.tsbPhysicalStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPhysicalStock.Image = ((System.Drawing.Image)(resources.GetObject("tsbPhysicalStock.Image")));
            this.tsbPhysicalStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPhysicalStock.Name = "tsbPhysicalStock";
            this.tsbPhysicalStock.Size = new System.Drawing.Size(86, 22);
            this.tsbPhysicalStock.Text = "Physical Stock";
            this.tsbPhysicalStock.Click += new System.EventHandler(this.tsbPhysicalStock_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMergeProduct
            // 
            this.tsbMergeProduct.AutoToolTip = false;
            this.tsbMergeProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMergeProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMergeProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbMergeProduct.Image")));
            this.tsbMergeProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMergeProduct.Name = "tsbMergeProduct";
            this.tsbMergeProduct.Size = new System.Drawing.Size(95, 22);
            this.tsbMergeProduct.Text = "Merge Products";
            this.tsbMergeProduct.Click += new System.EventHandler(this.tsbMergeProduct_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBatchStock
            // 
            this.tsbBatchStock.AutoToolTip = false;
            this.tsbBatchStock.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBatchStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBatchStock.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchStock.Image")));
            this.tsbBatchStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchStock.Name = "tsbBatchStock";
            this.tsbBatchStock.Size = new System.Drawing.Size(118, 22);
            this.tsbBatchStock.Text = "Product Batch Stock";
            this.tsbBatchStock.Click += new System.EventHandler(this.tsbBatchStock_Click);
            // 
            // frmProductStockList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 487);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlStockTotal);
            this.Name = "frmProductStockList";
            this.Text = "Product Stock";
            this.Title = "Product Stock List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlStockTotal, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlStockTotal.ResumeLayout(false);
            this.pnlStockTotal.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private NormalPanel pnlMain;
        private NormalPanel pnlStockTotal;
        private BigBoldLabel lblTotalSalesValue;
        private BigBoldLabel lblTotalPurchaseValue;
        /// <summary>
        /// Null until the Merge Products button is first clicked.
        /// </summary>
        private InventoryControls.MasterControls.ctlMergeProductc mergeProductCOntrol;
        private ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbPhysicalStock;
        private ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMergeProduct;
        private ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBatchStock;

        #endregion
    }

    #region Custom Properties

    /// <summary>
    /// Filter passed to the second constructor; all three values go to LoadProductStock.
    /// </summary>
    public class ProductStockSummaryInputFilterParams
    {
        public Guid GroupId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    #endregion
}

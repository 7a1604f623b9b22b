/*
 * Lists stock movement for product groups over a date range, loading once from the constructor
 * under the financial-year filter. The load step asks ProductGroupReportBAL for the group rows.
 * The completion step builds columns from the entity type and binds those rows. Cell formatting
 * shows quantities and works out closing stock values as cells are drawn. Double-clicking a group
 * opens frmProductGroupDailyStockSummary and hands it the group and this report's StartDate and
 * EndDate, so the drill-down covers the same dates.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using RenneLia;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL;
using RenneLia.Reports.ListView.Entities;
using System.ComponentModel;
using RenneLia.Common;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Forms.ReportForms.ProductReports;
using RenneLia.EventArguments;
using RenneLia.Common.Settings;
using BrightIdeasSoftware;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    /// <summary>
    /// Shows the stock summary of all product groups.
    /// </summary>
    public class frmProductGroupStockSummary : BaseReportForm
    {
        private ProductGroupReportBAL productGroupReportBAL;
        /// <summary>
        /// Filled in the load step and bound in the completion step.
        /// </summary>
        private List<ProductGroupSummaryReportEntity> lstGroupSummary;
        /// <summary>
        /// Holds the daily form opened by the last double click.
        /// </summary>
        private frmProductGroupDailyStockSummary productGroupDailyStockSummaryForm;
        private IContainer components;
        private NormalPanel pnlMain;

        public frmProductGroupStockSummary()
        {
            InitializeComponent();
            DateFilter = Enums.DateFilterTypeEnum.FinancialYear;
            // The list control is built in code rather than in the designer; Dock Fill and
            // BringToFront make it cover pnlMain.
            ReportListViewControl = new ctlCustomObjectListViewControl() { Visible = true };
            pnlMain.Controls.Add(ReportListViewControl);
            ReportListViewControl.Dock = DockStyle.Fill;
            ReportListViewControl.BringToFront();
            productGroupReportBAL = new ProductGroupReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Hooked before the constructor's RefreshReport so the first load is already formatted
            // and clickable.
            ReportListViewControl.DoubleClickEventArgs +=new EventHandler<ReportListviewDoubleClickEventArgs>(ReportListViewControl_DoubleClickEventArgs);
            ReportListViewControl.FormatCellEventArgs +=new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            // Loads as soon as the form is built, over the dates the financial year filter set just
            // above gives: the year up to the working date.
            RefreshReport();
        }

        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Every row model is a ProductGroupSummaryReportEntity because the list is bound to
            // lstGroupSummary.
            ProductGroupSummaryReportEntity item = (ProductGroupSummaryReportEntity)((FormatRowEventArgs)e).Model;
            // Closing stock is the group's stock on the end date, the stock before the start date
            // included, so it is not only inward minus outward of the dates.
            if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "ClosingStock")
            {
                ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.ClosingStock.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            else
            {
                // Each matched branch returns; columns not named here, such as GroupName, keep the
                // list view's own text.
                if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "InwardStock")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.InwardStock.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "OutwardStock")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.OutwardStock.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "ClosingStockPurchaseValue")
                {
                    // Stock values are worked out while the cell is drawn and written back to the
                    // entity, so they hold only once that column has been drawn. Example: closing
                    // stock 60, purchase rate 2.5 gives 150.
                    item.ClosingStockPurchaseValue = item.ClosingStock * item.PurchaseRate;
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.ClosingStockPurchaseValue.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "ClosingStockSalesValue")
                {
                    // Example: closing stock 60 at sales rate 4 gives 240.
                    item.ClosingStockSalesValue = item.ClosingStock * item.SalesRate;
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.ClosingStockSalesValue.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "VoucherAmount")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.VoucherAmount.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
            }
        }

        void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // With no selected row, nothing opens.
            if (e.SelectedItem != null)
            {
                ProductGroupSummaryReportEntity reportData = e.SelectedItem.RowObject as ProductGroupSummaryReportEntity;
                // Opened under ProductStockGroupDailySummary, the key the daily form reports when
                // it closes.
                productGroupDailyStockSummaryForm = (frmProductGroupDailyStockSummary)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductStockGroupDailySummary);
                // LoadGroupDailyStock stores the group and dates on the daily form and refreshes
                // it there.
                productGroupDailyStockSummaryForm.LoadGroupDailyStock(reportData.GroupId, reportData.GroupName, StartDate, EndDate);
            }
        }

        #region Methods
        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Over this report's dates, the ones the daily drill-down is opened with.
            lstGroupSummary = productGroupReportBAL.GetGroupStockSummary(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On error the list is not rebound and keeps what it showed before.
            if (e.Error == null)
            {
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ProductGroupSummaryReportEntity));
                ReportListViewControl.OLVListControl.RebuildColumns();
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(lstGroupSummary);
                // Set after the columns are regenerated above, since regenerating replaces them.
                ReportListViewControl.OLVListControl.Columns["GroupName"].Width = this.Width/3;
                ReportListViewControl.OLVListControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }
        #endregion

        #region Events
        private void frmProductGroupStockSummary_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Reports the close under ProductStockGroupSummary so that key is free for a new
            // window.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductStockGroupSummary);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion       

        #region Designer
        /// <summary>
        /// pnlMain fills the space between header and footer; the list control is added to it in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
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
            // frmProductGroupStockSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmProductGroupStockSummary";
            this.Text = "Product Group Stock Summary";
            this.Title = "Product Group Stock Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmProductGroupStockSummary_FormClosedCompleted);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}    

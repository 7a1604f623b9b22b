/*
 * Shows closing stock per product for a given profit and loss calculation method and date range,
 * with a grand total in the footer. BindDetal stores the method and dates, sets the title and
 * starts an asynchronous load. The background step fetches ClosingStockEntity rows from the profit
 * and loss helper. The completed step then builds the columns, hides optional ones according to
 * the settings, binds the rows and sums StockValue into the footer label. Group creation adds a
 * total for each group, and a double-click opens the product ledger for the chosen product.
 * Closing the form notifies the window manager.
 */
using BrightIdeasSoftware;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Reports.Entities.AccountReportEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.FinancialReports
{
    public class frmCLosingStockDetail : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        private RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl listClosingStockControl;

        /// <summary>
        /// Query inputs written by BindDetal and read by DoLoadReportAsyncRecords; they keep their
        /// defaults until BindDetal is called.
        /// </summary>
        private Enums.ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum;
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Rows from the last load; null until a load finishes, and the footer total is only
        /// computed when it is not null.
        /// </summary>
        private List<ClosingStockEntity> closingStockList;

        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.BoldLabel lblClosingStockValue;
        /// <summary>
        /// Adds the list control to pnlMain, where BringToFront places it first in pnlMain's
        /// z-order; no data loads until BindDetal runs.
        /// </summary>
        public frmCLosingStockDetail()
        {
            InitializeComponent();
            this.listClosingStockControl = new RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(this.listClosingStockControl);
            this.listClosingStockControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listClosingStockControl.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(ListClosingStockControl_FormatCellEventArgs);
            this.listClosingStockControl.BindGroupEventArgs += new EventHandler<BrightIdeasSoftware.CreateGroupsEventArgs>(ListClosingStockControl_BindGroupEventArgs);
            this.listClosingStockControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(ListClosingStockControl_DoubleClickEventArgs);
            this.listClosingStockControl.BringToFront();
        }

        void ListClosingStockControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // A row opens the product ledger only when it holds a non-empty ProductId; rows with
            // Guid.Empty are ignored. The ledger receives the form's StartDate and EndDate
            // properties, which are separate from the startDate and endDate fields set by
            // BindDetal.
            if (e.SelectedItem != null)
            {
                ClosingStockEntity closingStock = (ClosingStockEntity)e.SelectedItem.RowObject;
                if (closingStock != null && closingStock.ProductId != Guid.Empty)
                {
                    RenneLia.ReportForms.ProductReports.frmProductLedger obj = (RenneLia.ReportForms.ProductReports.frmProductLedger)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product_Ledger);
                    obj.LoadProductLedger(closingStock.ProductId, closingStock.ProductName, this.StartDate, this.EndDate);
                }
            }
        }

        void ListClosingStockControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            // For each group, StockValue is summed over its rows to build the footer. For example,
            // rows worth 100 and 250.5 give "  <header> total =350.5", with the sum in
            // AmountFormat.
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal groupTotalvalue = 0;
                foreach (OLVListItem item in group.Items)
                {
                    ClosingStockEntity entity = item.RowObject as ClosingStockEntity;
                    groupTotalvalue = groupTotalvalue + entity.StockValue;
                    count++;
                    // Rows whose text starts and ends with the (Char)0x12 marker are drawn bold;
                    // all other rows keep the list font.
                    if (item.Text.StartsWith("" + (Char)(0x12)) && item.Text.EndsWith("" + (Char)(0x12)))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }
                group.Footer = string.Format("  {0} total ={1}", group.Header, groupTotalvalue.ToString(SettingVariables.Business.AmountFormat));
            }
        }

        void ListClosingStockControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // Rates and quantities are shown as absolute values, so a stored -5 reads as 5. Each
            // quantity uses its own row's QuantityFormat, so precision can differ from row to row.
            ClosingStockEntity ledger = (ClosingStockEntity)e.Model;
            switch (e.Column.Name)
            {
                case "BulkPurRate":
                    e.SubItem.Text = Math.Abs(ledger.BulkPurchaseRate).ToString(SettingVariables.Business.AmountFormat);
                    break;
                case "PurRate":
                    e.SubItem.Text = Math.Abs(ledger.PurchaseRate).ToString(SettingVariables.Business.AmountFormat);
                    break;
                case "InwardBulkQuantity":
                    e.SubItem.Text = Math.Abs(ledger.InwardBulkQuantity).ToString(ledger.QuantityFormat);
                    break;
                case "InwardQuantity":
                    e.SubItem.Text = Math.Abs(ledger.InwardQuantity).ToString(ledger.QuantityFormat);
                    break;
                case "OutwardBulkQuantity":
                    e.SubItem.Text = Math.Abs(ledger.OutwardBulkQuantity).ToString(ledger.QuantityFormat);
                    break;
                case "OutwardQuantity":
                    e.SubItem.Text = Math.Abs(ledger.OutwardQuantity).ToString(ledger.QuantityFormat);
                    break;
                // StockValue is the only formatted amount that keeps its sign.
                case "StockValue":
                    e.SubItem.Text = ledger.StockValue.ToString(SettingVariables.Business.AmountFormat);
                    break;
                default:
                    break;
            }
        }

        public void BindDetal(Enums.ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum, DateTime startDate, DateTime endDate)
        {
            this.profitLossCalculationMethodEnum = profitLossCalculationMethodEnum;
            this.startDate = startDate;
            this.endDate = endDate;

            // The enum member's name is appended after "Closing Stock Based On : ".
            this.Title = string.Format("Closing Stock Based On : {0}", profitLossCalculationMethodEnum.ToString());

            // The fields above are set before this call because the background step reads them.
            this.LoadReportAsync();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Only fetches rows, for the stored method and dates and the global user, business and
            // year; it does not touch any controls.
            ProfitLossReportBAL db = new ProfitLossReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            this.closingStockList = db.GetClosingStockList(this.profitLossCalculationMethodEnum, this.startDate, this.endDate);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are regenerated from ClosingStockEntity on every load, so the visibility
            // settings below are reapplied each time. Turning ShowGroups off shows the rows as one
            // flat list.
            BrightIdeasSoftware.Generator.GenerateColumns(this.listClosingStockControl.OLVListControl, typeof(RenneLia.Reports.Entities.AccountReportEntity.ClosingStockEntity));
            this.listClosingStockControl.OLVListControl.ShowGroups = false;
            // The bulk quantity and bulk rate columns appear only when ShowUnitConversation is on,
            // and GodownName only when multiple godowns are allowed. RebuildColumns then applies
            // these IsVisible changes.
            this.listClosingStockControl.OLVListControl.Columns["InwardBulkQuantity"].IsVisible = SettingVariables.Product.ShowUnitConversation;
            this.listClosingStockControl.OLVListControl.Columns["OutwardBulkQuantity"].IsVisible = SettingVariables.Product.ShowUnitConversation;
            this.listClosingStockControl.OLVListControl.Columns["BulkPurRate"].IsVisible = SettingVariables.Product.ShowUnitConversation;
            this.listClosingStockControl.OLVListControl.Columns["GodownName"].IsVisible = SettingVariables.Business.MultipleGodownAllowed;
            this.listClosingStockControl.OLVListControl.RebuildColumns();
            this.listClosingStockControl.OLVListControl.SetObjects(closingStockList);

            // With a null list the label keeps its previous text, which starts as "Closing Stock
            // Value: 0.00". Otherwise every StockValue is summed: for example, 100, 250.5 and -20
            // give 330.5, formatted with AmountFormat.
            if (closingStockList != null)
            {
                decimal closingStockValue = default(decimal);
                closingStockValue = closingStockList.Sum(m => m.StockValue);

                this.lblClosingStockValue.Text = string.Format("Closing Stock Value: {0}", closingStockValue.ToString(SettingVariables.Business.AmountFormat));

            }
            this.listClosingStockControl.Focus();
            // The base completion runs last, after the rows, the total and the focus are in place.
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void frmCLosingStockDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing of this window to the window manager under the
            // ClosingStockDetail instance.
            RenneLia.WindowManager.WindowClosed(global::RenneLia.WindowManager.WindowInstances.ClosingStockDetail);
        }

        public override void Print()
        {
            // Previews only the closing stock list, then runs the base print.
            this.listClosingStockControl.ShowPrintPreview();
            base.Print();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.lblClosingStockValue = new RenneLia.CustomControls.BoldLabel();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.lblClosingStockValue);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.lblClosingStockValue, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 47);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 541);
            this.pnlMain.TabIndex = 35;
            // 
            // lblClosingStockValue
            // 
            this.lblClosingStockValue.Location = new System.Drawing.Point(642, 0);
            this.lblClosingStockValue.Name = "lblClosingStockValue";
            this.lblClosingStockValue.Size = new System.Drawing.Size(260, 30);
            this.lblClosingStockValue.TabIndex = 36;
            this.lblClosingStockValue.Text = "Closing Stock Value: 0.00";
            this.lblClosingStockValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmCLosingStockDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmCLosingStockDetail";
            this.Text = "Closing Stock Detail";
            this.Title = "Closing Stock Detail";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCLosingStockDetail_FormClosed);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

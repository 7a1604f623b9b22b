/*
 * Runs a batch-filtered product stock report. The Show button checks the typed batch text, copies
 * the filter inputs into fields and calls RefreshReport, which starts the base form's asynchronous
 * load. DoLoadReportAsyncRecords queries with those field values and stores the rows in lstStock.
 * LoadReportAsyncRecords_Completed then rebuilds the columns and binds the rows, and the
 * cell-format handler rewrites dates, quantities and amounts for display. The fields must be set
 * before RefreshReport, because the load reads them and not the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Reports;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Reports.Entities;
using RenneLia.Common.Settings;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Text;
using RenneLia.Common;
using RenneLia.Reports.Entities.InventoryReportEntity;

namespace RenneLia.ReportForms.ProductReports
{
    public partial class frmBatchProductsStock : BaseProductReportForm
    {

        #region Private Declarations

        /// <summary>
        /// Filter values copied from the controls in btnShow_Click and read during the asynchronous
        /// load.
        /// </summary>
        private bool includeBatch = false;
        private string batchNumber = string.Empty;
        private bool endsWith = true;
        private ProductReportBAL productReportBAL;

        private List<BatchWiseProductStockReportEntity> lstStock;
        #endregion

        /// <summary>
        /// Both default to false, which together with endsWith defaulting to true matches the
        /// designer's default of Ends With being checked.
        /// </summary>
        bool startsWith;
        bool contains;

        #region Public Events
        public frmBatchProductsStock()
        {
            InitializeComponent();

            // The report period starts as the full year given by the global year start and end
            // dates.
            DateFilter = DateFilterTypeEnum.MonthComboDate;
            StartDate = GlobalVariables.YearStartDate;
            EndDate = GlobalVariables.YearEndDate;
            txtIncludeBatch.TextBoxBoolean = false;
            productReportBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Subscribes to the list control's cell-format and double-click events.
            ReportListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ReportListViewControl.DoubleClickEventArgs += ReportListViewControl_DoubleClickEventArgs;

            splitContainer1.Panel2Collapsed = true;


        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // The cell args are cast to FormatRowEventArgs to reach the bound row object.
            BatchWiseProductStockReportEntity entity = (BatchWiseProductStockReportEntity)((FormatRowEventArgs)e).Model;
            if (e.Column.Name == "ExpDate")
            {
                // A null expiry date leaves the cell's default text; otherwise the cell shows a
                // two-digit month, a hyphen and a four-digit year.
                if (entity.ExpDate != null)
                {
                    e.SubItem.Text = entity.ExpDate.Value.ToString("MM-yyyy");
                }
            }
            else if (e.Column.Name == "Stock")
                e.SubItem.Text = entity.Stock.ToString(entity.QuantityFormat);
            else if (e.Column.Name == "PurchaseRate")
                e.SubItem.Text = entity.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "SalesRate")
                e.SubItem.Text = entity.SalesRate.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "StockValue")
                e.SubItem.Text = entity.StockValue.ToString(SettingVariables.Business.AmountFormat);
        }

        private void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                BatchWiseProductStockReportEntity entity = e.SelectedItem.RowObject as BatchWiseProductStockReportEntity;


            }
        }

        private void frmProductStockSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        #endregion

        private void btnShow_Click(object sender, EventArgs e)
        {
            HideMessage();
            // Text such as "AB" (two characters) is rejected: focus returns to the box and the
            // message is prefixed with the configured batch caption.
            if (txtBatchNumber.Text.Length < 3)
            {
                txtBatchNumber.SetFocus();
                ShowMessage(string.Format("{0} {1}", SettingVariables.Product.BatchCaption, "Should contains minimum 3 characters"));
                return;
            }
            // Copies the control values into fields so the asynchronous load sees a fixed set of
            // filters.
            batchNumber = txtBatchNumber.Text;
            includeBatch = txtIncludeBatch.TextBoxBoolean;
            startsWith = rbBatchStartWith.Checked;
            contains = rbContains.Checked;
            endsWith = rbEndsWith.Checked;
            RefreshReport();
            txtBatchNumber.SetFocus();

        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Fills lstStock with the date range, batch text, match mode and include flag; the
            // completion handler reads it after this returns.
            lstStock = productReportBAL.GetBatchWiseProductStock(StartDate, EndDate, batchNumber, startsWith, contains, endsWith, includeBatch);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the load failed or returned null, nothing is bound, but the base completion
            // still runs.
            if (lstStock != null && e.Error == null)
            {


                if (lstStock.Count >= 0)
                {
                    // Columns are regenerated from the entity type on each load; the BatchNumber
                    // column is shown only when includeBatch is true, and RebuildColumns applies
                    // that visibility.
                    Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(BatchWiseProductStockReportEntity));
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BatchNumber"]).IsVisible = includeBatch;
                    ReportListViewControl.OLVListControl.RebuildColumns();
                    ReportListViewControl.OLVListControl.ShowGroups = false;

                    ReportListViewControl.OLVListControl.SetObjects(lstStock);
                    ReportListViewControl.Focus();


                }

            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void frmBatchProductsStock_Enter(object sender, EventArgs e)
        {
            // Replaces the designer's "Batch Number" label with the configured batch caption each
            // time the form is entered.
            txtBatchNumber.Label = SettingVariables.Product.BatchCaption;
        }
    }
}

/*
 * Builds a per-batch stock list in a grouped list view, prints it through an RDLC report, and
 * opens product and total-stock windows from it. The constructor wires the cell-format and
 * double-click handlers and then starts a load. DoLoadReportAsyncRecords fetches rows into
 * lstEntity. LoadReportAsyncRecords_Completed then regenerates columns from ProductBatchStockList
 * and binds those rows. Print reads the same lstEntity, so it always shows the rows of the most
 * recent fetch. Closing the form requests cancellation of a pending load and reports the close to
 * WindowManager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.Reports.OnScreen.BAL.ProductReports;
using Microsoft.Reporting.WinForms;
using System.IO;
using RenneLia.InventoryForms;
using RenneLia;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Common;

namespace RenneLia.ReportForms.ProductReports
{
    public partial class frmBatchStockList : BaseProductReportForm
    {
        #region Variables & Constructor

        /// <summary>
        /// Written by the background fetch; read by the grid binding and by Print.
        /// </summary>
        private ReadOnlyCollection<ProductBatchStockList> lstEntity;

        public frmBatchStockList()
        {
            // Designer setup comes first, since the footer tool strip and its button only exist
            // after this call.
            InitializeComponent();

            this.DateFilter = DateFilterTypeEnum.None;

            this.ListViewObject.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.listControl_FormatCellEventArgs);
            this.ListViewObject.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(this.listControl_DoubleClickEventArgs);
            this.ReportListViewControl = this.ListViewObject;

            // The load starts during construction, before the Load event fires.
            RefreshReport();
        }

        #endregion              

        #region BaseForm Events & Functions

        public override void RefreshReport()
        {
            LoadReportAsync();

            base.RefreshReport();
        }

        public override void Print()
        {
            frmReportPreview Viewer = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);

            // The RDLC path resolves to the executable's folder plus
            // ReportFiles\rptProductBatchList.rdlc, so the file must be deployed beside the
            // executable.
            string strRDLC = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
            strRDLC = Path.Combine(strRDLC, "rptProductBatchList.rdlc");

            List<ReportDataSource> lstDataSource = new List<ReportDataSource>();
            // The ReportViewer binds these rows only if "DataSetProductBatchList" matches the
            // dataset name declared in the RDLC.
            lstDataSource.Add(new ReportDataSource("DataSetProductBatchList", lstEntity));
            Viewer.ReportData(this.Text, strRDLC, lstDataSource, null);
            base.Print();
        }

        /// <summary>
        /// Has the BackgroundWorker DoWork signature, so the fetch runs off the UI thread. It only
        /// stores the result and leaves all control work to the completed handler.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            ProductListReportBAL CashFlowAlertBAL = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            lstEntity = CashFlowAlertBAL.GetProductBatchStockList();

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // With no rows, the grid is left untouched, but focus and the base completion still
            // run. A cancelled load that has rows returns before either of them.
            if (lstEntity != null)
            {
                if (e.Cancelled)
                    return;

                // Columns are rebuilt from the entity's properties on every load.
                // AlwaysGroupByColumn then fixes grouping on the GodownName column, so each
                // godown's batches sit together.
                BrightIdeasSoftware.Generator.GenerateColumns(this.ListViewObject.OLVListControl, typeof(ProductBatchStockList));
                this.ListViewObject.OLVListControl.ShowGroups = true;
                this.ListViewObject.OLVListControl.RebuildColumns();
                this.ListViewObject.OLVListControl.AlwaysGroupByColumn = (BrightIdeasSoftware.OLVColumn)this.ListViewObject.OLVListControl.Columns["GodownName"];

                this.ListViewObject.OLVListControl.SetObjects(lstEntity);
            }

            this.ListViewObject.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Replaces the cell text only for columns named Stock and ExpDate; every other column
        /// keeps its default text.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            ProductBatchStockList Entity = (ProductBatchStockList)e.Model;

            if (e.Column.Name == "Stock")
            {
                // Uses each row's own QuantityFormat. For example, a decimal Stock of 12.5 with
                // the format "0.00" displays as "12.50".
                e.SubItem.Text = Entity.Stock.ToString(Entity.QuantityFormat);          
            }
            else if (e.Column.Name == "ExpDate")
            {
                // A null expiry shows as blank; otherwise the day and time are dropped and only
                // the month and two-digit year remain.
                e.SubItem.Text = Entity.ExpDate.HasValue ? Entity.ExpDate.Value.ToString("MM/yy") : string.Empty;      
            }
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem == null) return;

            Guid Id = ((ProductBatchStockList)e.SelectedItem.RowObject).ProductId;

            // Opens the product window and loads the product behind the clicked batch by its
            // ProductId.
            frmProduct Window = (frmProduct)WindowManager.OpenWindow(WindowManager.WindowInstances.Product, true, false, null, false);
            Window.LoadProduct(Id);
        }

        private void frmForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancellation is requested before the ProductBatchStock entry is released in
            // WindowManager.
            this.CancelAsync();
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductBatchStock);
        }

        private void frmFrom_Load(object sender, EventArgs e)
        {
            HideSplitBottomPanel();
        }

        private void tsbBatchProductTotalStock_Click(object sender, EventArgs e)
        {
            // Nothing from this form, such as the selected row, is passed to the window it opens.
            WindowManager.OpenWindow(WindowManager.WindowInstances.Batchwise_Product_TotalStock, true, false, null, false);
        }

        #endregion
    }
}

/*
 * Lists products fetched as a minimum-stock list, shows them ungrouped in the list view, and
 * prints them through an RDLC report. The constructor wires cell formatting and double-click
 * handlers and then starts a load. DoLoadReportAsyncRecords stores the fetch in lstEntity. The
 * completed handler regenerates columns from MinimumStockListEntity and binds those same rows.
 * Print sends the current lstEntity to the preview window, so screen and print share one data set.
 * Closing the form requests cancellation and releases the window in WindowManager.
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
    public partial class frmMinOrderLevelStockList : BaseProductReportForm
    {
        #region Variables & Constructor

        /// <summary>
        /// Holds the last fetch, for both the grid and Print.
        /// </summary>
        private ReadOnlyCollection<MinimumStockListEntity> lstEntity;

        public frmMinOrderLevelStockList()
        {
            InitializeComponent();

            this.DateFilter = Enums.DateFilterTypeEnum.None;

            this.ListViewObject.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.listControl_FormatCellEventArgs);
            this.ListViewObject.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(this.listControl_DoubleClickEventArgs);
            this.ReportListViewControl = this.ListViewObject;

            // The fetch starts from the constructor, before the Load event.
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

            string strRDLC = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
            // Resolved against the executable's folder, under ReportFiles.
            strRDLC = Path.Combine(strRDLC, "rptMinOrderStockList.rdlc");

            List<ReportDataSource> lstDataSource = new List<ReportDataSource>();
            // The source name "DataSetMinOrderStock" has to match the dataset name declared in
            // rptMinOrderStockList.rdlc.
            lstDataSource.Add(new ReportDataSource("DataSetMinOrderStock", lstEntity));
            Viewer.ReportData(this.Text, strRDLC, lstDataSource, null);
            base.Print();
        }

        /// <summary>
        /// Has the BackgroundWorker DoWork signature, so it only fetches and assigns, touching no
        /// controls.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Each load builds a new business object, scoped by the current user, business and
            // year ids.
            ProductListReportBAL CashFlowAlertBAL = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            lstEntity = CashFlowAlertBAL.GetMinimumStockList();

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Without rows, only focus and the base completion run. With rows but a cancelled
            // load, the method returns before the grid, focus and base call.
            if (lstEntity != null)
            {
                if (e.Cancelled)
                    return;

                BrightIdeasSoftware.Generator.GenerateColumns(this.ListViewObject.OLVListControl, typeof(MinimumStockListEntity));
                // Unlike the batch list, this view turns grouping off, so rows appear as one flat
                // list.
                this.ListViewObject.OLVListControl.ShowGroups = false;
                this.ListViewObject.OLVListControl.RebuildColumns();
                this.ListViewObject.OLVListControl.SetObjects(lstEntity);
            }

            this.ListViewObject.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Form Events

        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            MinimumStockListEntity Entity = (MinimumStockListEntity)e.Model;

            // Both quantity columns use the row's QuantityFormat, so Stock and MinStock line up.
            // For example, with "0.00", a MinStock of 5 shows as "5.00".
            if (e.Column.Name == "Stock")
                e.SubItem.Text = Entity.Stock.ToString(Entity.QuantityFormat);           
            else if (e.Column.Name == "MinStock")
                e.SubItem.Text = Entity.MinStock.ToString(Entity.QuantityFormat);         
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // A double-click on empty space leaves selection null and does nothing.
            if (e.SelectedItem == null) return;

            Guid Id = ((MinimumStockListEntity)e.SelectedItem.RowObject).ProductId;

            // Opens the product window and hands it the row's ProductId to load.
            frmProduct Window = (frmProduct)WindowManager.OpenWindow(WindowManager.WindowInstances.Product, true, false, null, false);
            Window.LoadProduct(Id);
        }

        private void frmForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The pending load is cancelled before the MinOrderLevelStock window entry is
            // released.
            this.CancelAsync();
            WindowManager.WindowClosed(WindowManager.WindowInstances.MinOrderLevelStock);
        }

        private void frmForm_Load(object sender, EventArgs e)
        {
            // Only the top split panel is used by this report.
            HideSplitBottomPanel();
        }

        #endregion
    }
}

/*
 * Shows every product's godown stock with columns generated from the entity type, with no date
 * filter. The constructor starts the load at once: the worker fetches the rows, and the completed
 * handler binds them when the load succeeded. Print opens the report preview and hands it the same
 * rows as the named data source of rptGodownStockList.rdlc.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.Reports.OnScreen.BAL.ProductReports;

namespace RenneLia.ReportForms.ProductReports
{
    /// <summary>
    /// The godown stock list of every product, from ProductListReportBAL.GetGodownStockList; F5 hands the rows to
    /// the report preview.
    /// </summary>
    public class frmGodownStockList : BaseProductReportForm
    {
        /// <summary>
        /// Null until the worker has run; Print reads the rows held here.
        /// </summary>
        private ReadOnlyCollection<GodownStockListEntity> lstEntity;

        public frmGodownStockList()
        {
            DateFilter = Enums.DateFilterTypeEnum.None;
            Text = "Godown Stock List";
            Title = "Godown Stock List";
            WindowState = FormWindowState.Maximized;
            HideSplitBottomPanel();
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        public override void Print()
        {
            frmReportPreview viewer = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
            // The report file is looked up in the ReportFiles folder next to the executable.
            string rdlcPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles"), "rptGodownStockList.rdlc");
            // The data source name must match the dataset name inside the rdlc file.
            var dataSources = new List<ReportDataSource> { new ReportDataSource("DataSetGodownStockList", lstEntity) };
            viewer.ReportData(Text, rdlcPath, dataSources, null);
            base.Print();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker and replaces the held rows.
            lstEntity = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetGodownStockList();
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed, cancelled or empty fetch leaves the list as it was.
            if (e.Error == null && !e.Cancelled && lstEntity != null)
            {
                BrightIdeasSoftware.Generator.GenerateColumns(ListViewObject.OLVListControl, typeof(GodownStockListEntity));
                ListViewObject.OLVListControl.ShowGroups = false;
                ListViewObject.OLVListControl.RebuildColumns();
                ListViewObject.OLVListControl.SetObjects(lstEntity);
            }
            // Focus moves to the list whether or not rows were bound.
            ListViewObject.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }
    }
}

/*
 * Shows every product's price list with columns generated from the entity type, with no date
 * filter. The constructor starts the load at once: the worker fetches the rows and the completed
 * handler binds them when the load succeeded. Print opens the report preview with the same rows as
 * the named data source of rptPriceList.rdlc.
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
    /// The price list of every product, from ProductListReportBAL.GetPriceList; F5 hands the rows to
    /// the report preview.
    /// </summary>
    public class frmPriceList : BaseProductReportForm
    {
        /// <summary>
        /// Null until the worker has run; Print reads the rows held here.
        /// </summary>
        private ReadOnlyCollection<PriceListEntity> lstEntity;

        public frmPriceList()
        {
            DateFilter = Enums.DateFilterTypeEnum.None;
            Text = "Price List";
            Title = "Price List";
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
            string rdlcPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles"), "rptPriceList.rdlc");
            // The data source name must match the dataset name inside the rdlc file.
            var dataSources = new List<ReportDataSource> { new ReportDataSource("DataSetPriceList", lstEntity) };
            viewer.ReportData(Text, rdlcPath, dataSources, null);
            base.Print();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker and replaces the held rows.
            lstEntity = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPriceList();
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed, cancelled or empty fetch leaves the list as it was.
            if (e.Error == null && !e.Cancelled && lstEntity != null)
            {
                BrightIdeasSoftware.Generator.GenerateColumns(ListViewObject.OLVListControl, typeof(PriceListEntity));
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

/*
 * Hosts a ReportViewer for reports built at run time. The constructor creates the viewer and docks
 * it inside the main panel. LoadReport hands a ReportProperty to
 * DynamicRDLCGenerator.ReportLoader, which configures the viewer, and then renders the report.
 * Closing the form reports the closure to WindowManager.
 */
using RenneLia;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL;
using RenneLia.Reports.Entities.InventoryReportEntity;
using System.Windows.Forms;
using BrightIdeasSoftware;

using RenneLia.Controls;
using Hosp.Reports;
using Microsoft.Reporting.WinForms;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    public partial class frmDynamicReportPreview : BaseReportPreviewForm
    {
        private ReportViewer reportViewer1;

        public frmDynamicReportPreview()
        {
            InitializeComponent();
            // The viewer is created and added in code after InitializeComponent, because pnlMain
            // exists only once that call has run.
            reportViewer1 = new ReportViewer();
            pnlMain.Controls.Add(reportViewer1);
            reportViewer1.Dock = DockStyle.Fill;
            reportViewer1.BringToFront();
        }

        public void LoadReport(ReportProperty reportProperty)
        {
            //ONE:CREATE CLASS FOR CONFIGURE RDLC
            DynamicRDLCGenerator.ReportLoader report = new DynamicRDLCGenerator.ReportLoader();
            //TWO:LOAD REPORT INTO VIEWER
            report.LoadReport(reportViewer1, reportProperty);
            // Rendering comes after the loader has configured the viewer, so the output reflects
            // the passed report properties.
            reportViewer1.RefreshReport();
        }

        #region frmDynamicReportPreview Events

        private void frmDynamicReportPreview_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Dynamic_Report_Preview);
        }

        #endregion
    }
}

/*
 * Shows RDLC local reports in the ReportViewer created by the designer. ReportData replaces the
 * viewer's data sources with the caller's, points it at the report file, and adds a header data
 * source built from business settings together with a MaxRows parameter. It then sets the
 * parameters and refreshes the report. Closing the form reports to WindowManager.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Reports.Rdlc;

namespace RenneLia.ReportForms
{
    #region Wrapper Form

    /// <summary>
    /// Wrapper form used to wrap and show the loaded report
    /// </summary>
    public partial class frmReportPreview : RenneLia.CoreControls.BaseDialogs.BaseReportPreviewForm
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public frmReportPreview()
        {
            InitializeComponent();
            CanPrint = false;
        }

        /// <summary>
        /// Wrapper form load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmReportPreviewNew_Load(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// The caller's sources are added in order and "DataSetReportHeader" is appended after
        /// them, so the report must define a dataset with that name. Clearing the sources first
        /// keeps repeated calls from piling them up. A passed parameter list is changed in place:
        /// MaxRows is added to it.
        /// </summary>
        public void ReportData(string reportTitle, string reportFilePath, List<ReportDataSource> reportDataSource, List<ReportParameter> lstParameters = null)
        {
            this.Text = reportTitle;
            this.Title = reportTitle;

            reportViewer1.LocalReport.DataSources.Clear();

            foreach (ReportDataSource reportData in reportDataSource)
            {
                reportViewer1.LocalReport.DataSources.Add(reportData);
            }

            reportViewer1.LocalReport.ReportPath = reportFilePath;

            if (lstParameters == null)
            {
                lstParameters = new List<ReportParameter>();
            }

            // A single-row list holding the report title and the business contact details, which
            // the report reads through the header dataset.
            var reportHeader = new List<ReportHeaderEntity>();
            reportHeader.Add(new ReportHeaderEntity
            {
                ReportTitle = Title,

                BusinessName = SettingVariables.Business.BusinessDetail.BusinessName,

                BusinessAddress1 = SettingVariables.Business.BusinessDetail.Address1,
                BusinessAddress2 = SettingVariables.Business.BusinessDetail.Address2,
                BusinessCity = SettingVariables.Business.BusinessDetail.City,
                BusinessEmail = SettingVariables.Business.BusinessDetail.Email,
                BusinessPhone1 = SettingVariables.Business.BusinessDetail.Phone1,
                BusinessPhone2 = SettingVariables.Business.BusinessDetail.Phone2,
                BusinessState = SettingVariables.Business.BusinessDetail.State,

                FinancialYear = GlobalVariables.FinancialYear
            });

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSetReportHeader", reportHeader));

            // MaxRows is fixed at 25 and passed as the text "25"; the report must declare this
            // parameter, or SetParameters will reject it.
            lstParameters.Add(new ReportParameter("MaxRows", ((short)25).ToString()));

            reportViewer1.LocalReport.SetParameters(lstParameters);
            reportViewer1.LocalReport.Refresh();
            reportViewer1.RefreshReport();

            this.Focus();
        }

        #region Events

        private void frmReportPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.ReportPreview);
        }

        #endregion

    }
    #endregion
}

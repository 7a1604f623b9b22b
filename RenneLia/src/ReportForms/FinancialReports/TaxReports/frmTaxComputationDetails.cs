/*
 * Lists the vouchers posted to one tax account over a date range and shows their summed assessable
 * value and tax. ShowTaxComputationDetail must be called first, because it sets the range and
 * account and then calls RefreshReport. The fetch runs on a background worker and stores the rows
 * in the shared lstDetail field. The completion handler then binds those rows to the list view and
 * writes the totals label.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CustomControls;
using RenneLia.Reports.BAL.TaxReports;
using RenneLia.Reports.Entities.TaxEntity;

namespace RenneLia.ReportForms.FinancialReports.TaxReports
{
    /// <summary>
    /// The vouchers that posted to one tax account over the range, with their assessable value and
    /// tax; opened from the tax computation summary.
    /// </summary>
    public class frmTaxComputationDetails : BaseProductReportForm
    {
        private readonly TaxComputationReportBAL taxComputationReportBAL;
        private readonly BoldLabel lblTotals;
        private ReadOnlyCollection<TaxComputationDetailEntity> lstDetail;
        private Guid taxAccountId;
        private string taxName;

        public frmTaxComputationDetails()
        {
            DateFilter = Enums.DateFilterTypeEnum.DateRange;
            Text = "Tax Computation Details";
            Title = "Tax Computation Details";
            WindowState = FormWindowState.Maximized;
            // The user, business and year are read from GlobalVariables once, here, so later
            // changes to them don't affect this form.
            taxComputationReportBAL = new TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lblTotals = new BoldLabel { AutoSize = true, Location = new System.Drawing.Point(4, 4) };
            panelOpeningBalance.Controls.Add(lblTotals);
            HideSplitBottomPanel();
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
        }

        /// <summary>
        /// Shows the postings of the tax account from startDate to endDate.
        /// </summary>
        public void ShowTaxComputationDetail(DateTime startDate, DateTime endDate, string taxName, Guid taxAccountId)
        {
            StartDate = startDate;
            EndDate = endDate;
            this.taxName = taxName;
            this.taxAccountId = taxAccountId;
            Title = string.Format("Tax Computation Details : {0}", taxName);
            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            // Until ShowTaxComputationDetail sets an account, taxAccountId stays Guid.Empty, so no
            // load is started.
            if (taxAccountId != Guid.Empty)
                LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, so it only fills lstDetail and leaves every control
            // to the completion handler.
            lstDetail = taxComputationReportBAL.GetTaxComputationDetails(StartDate, EndDate, taxAccountId);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the load fails or returns null, the grid and totals keep whatever they showed
            // before.
            if (e.Error == null && lstDetail != null)
            {
                // Columns are rebuilt from the entity type on every load.
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(TaxComputationDetailEntity));
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(lstDetail);
                // The totals always show two decimals, so assessable values of 100 and 250.5 show
                // as 350.50.
                lblTotals.Text = string.Format("Assessable : {0}    Tax : {1}", lstDetail.Sum(s => s.AssessValue).ToString("0.00"), lstDetail.Sum(s => s.TaxValue).ToString("0.00"));
                ReportListViewControl.PrintSubHeader1 = taxName;
                ReportListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }
    }
}

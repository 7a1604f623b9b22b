/*
 * Shows one row per month of tax computation totals in an object list view, and opens a
 * per-percentage breakdown for a month on double-click. The constructor builds the list control,
 * hooks cell formatting and double-click, creates the business layer object from the global user,
 * business and year ids, then calls RefreshReport. RefreshReport starts the background load:
 * DoLoadReportAsyncRecords fetches the monthly list and LoadReportAsyncRecords_Completed builds
 * the columns and shows the rows. Toolbar buttons only open other windows.
 */
namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    using BrightIdeasSoftware;
    using RenneLia;
    using RenneLia.Common;
    using RenneLia.Common.Settings;
    using RenneLia.CoreControls.BaseDialogs;
    using RenneLia.CoreControls.EventArguments;
    using RenneLia.CoreControls.ReportControls;
    using RenneLia.CoreControls.UserControls;
    using RenneLia.Reports.BAL.TaxReportsBL.TaxComputation;
    using RenneLia.Reports.Entities.TaxEntity;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Displays Tax Computation Monthly Summary
    /// </summary>
    public partial class frmTaxComputationMonthSummary : BaseReportForm
    {
        #region Declaration

        /// <summary>
        /// Created in the constructor before RefreshReport, because the background load reads it as
        /// soon as the load starts.
        /// </summary>
        private TaxComputationReportBAL taxComputationReportBAL;

        /// <summary>
        /// Written by the background worker and read by the completion handler, so it only holds
        /// valid data once the load has completed.
        /// </summary>
        private List<TaxComputationMonthEntity> lstMonthSummary;

        /// <summary>
        /// Holds the breakdown form from the most recent double-click; each double-click replaces
        /// it and loads it with the clicked month.
        /// </summary>
        private frmTaxComputationTaxPerSummary taxComputationTaxPerSummaryForm;
        #endregion Declaration

        #region Constructors

        public frmTaxComputationMonthSummary()
        {
            this.InitializeComponent();
            this.DateFilter = DateFilterTypeEnum.Manual;

            this.ReportListViewControl = new ctlCustomObjectListViewControl
            {
                Visible = true
            };

            // The list control lives inside pnlMain, which fills the area between the header and
            // footer panels.
            this.pnlMain.Controls.Add(this.ReportListViewControl);
            this.ReportListViewControl.Dock = DockStyle.Fill;
            this.ReportListViewControl.BringToFront();

            this.ReportListViewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            this.ReportListViewControl.FormatCellEventArgs += this.listControl_FormatCellEventArgs;

            this.ReportListViewControl.OLVListControl.ShowGroups = false;

            this.ReportListViewControl.DoubleClickEventArgs += this.ReportListViewControl_DoubleClickEventArgs;

            // Has to run before RefreshReport on the next line, or the background load would use
            // an unset field.
            this.taxComputationReportBAL = new TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.RefreshReport();
        }

        private void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // Assumes every row object is a TaxComputationMonthEntity, which holds because the
            // list is filled only from lstMonthSummary.
            var taxComputation = (TaxComputationMonthEntity)e.SelectedItem.RowObject;

            this.taxComputationTaxPerSummaryForm = (frmTaxComputationTaxPerSummary)WindowManager.OpenWindow(WindowManager.WindowInstances.TaxComputationPercentageSummary, true);

            // Places the month in the correct calendar year of a financial year that spans two
            // years. Example: the year starts in month 4 and MonthId is 2, so 2 < 4 gives the end
            // year; MonthId 5 gives the start year.
            var monthStartDate = new DateTime(taxComputation.MonthId < GlobalVariables.YearStartDate.Month ? GlobalVariables.YearEndDate.Year : GlobalVariables.YearStartDate.Year, (int)taxComputation.MonthId, 1);
            // Uses the first of the next month minus one day, so month lengths and leap years come
            // out right, e.g. month 2 ends on the 28th or the 29th.
            var monthEndDate = monthStartDate.AddMonths(1).AddDays(-1);

            this.taxComputationTaxPerSummaryForm.LoadReport(monthStartDate, monthEndDate);
        }

        #endregion Constructors

        #region *** Methods ***

        /// <summary>
        /// forcefully Reload the Report
        /// </summary>
        public override void RefreshReport()
        {
            // Starts the background load first; the rows appear later, when
            // LoadReportAsyncRecords_Completed runs.
            this.LoadReportAsync();
            base.RefreshReport();

        }

        #region Background Worker Methods

        /// <summary>
        /// Load data in List from BAL on background worker dowork Event
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker thread, so this method must not touch any controls.
            this.lstMonthSummary = this.taxComputationReportBAL.GetTaxComputationMonthlySummary();

            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// On completion of background worker
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            //Populate ListView items
            BrightIdeasSoftware.Generator.GenerateColumns(this.ReportListViewControl.OLVListControl, typeof(TaxComputationMonthEntity));
            // Columns are regenerated from the entity type's properties on every load and then
            // rebuilt, so a refresh replaces any column changes made earlier.
            this.ReportListViewControl.OLVListControl.RebuildColumns();

            // Replaces all rows with the newly loaded list.
            this.ReportListViewControl.OLVListControl.SetObjects(this.lstMonthSummary);
            this.ReportListViewControl.Focus();

            base.LoadReportAsyncRecords_Completed(sender, e);
        }
        #endregion

        /// <summary>
        /// OLV list Format cell Event
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Each branch matches one amount column by its Name and formats it with the business
            // amount format, then returns; columns that match no branch keep their default text.
            var taxComputation = (TaxComputationMonthEntity)e.Model;

            if (e.Column.Name == "SalesAssessValue")
            {
                // When the nullable value is null, the cell keeps its default text instead of a
                // formatted zero.
                if (taxComputation.SalesAssessValue != null)
                    e.SubItem.Text = taxComputation.SalesAssessValue.Value.ToString(SettingVariables.Business.AmountFormat);

                return;
            }

            if (e.Column.Name == "SalesTaxAmount")
            {
                if (taxComputation.SalesTaxAmount != null)
                    e.SubItem.Text = taxComputation.SalesTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat);

                return;
            }

            if (e.Column.Name == "SalesLineItemAmount")
            {
                if (taxComputation.SalesLineItemAmount != null)
                    e.SubItem.Text = taxComputation.SalesLineItemAmount.Value.ToString(SettingVariables.Business.AmountFormat);

                return;
            }

            if (e.Column.Name == "PurchaseAssessValue")
            {
                if (taxComputation.PurchaseAssessValue != null)
                    e.SubItem.Text = taxComputation.PurchaseAssessValue.Value.ToString(SettingVariables.Business.AmountFormat);

                return;
            }

            if (e.Column.Name == "PurchaseTaxAmount")
            {
                if (taxComputation.PurchaseTaxAmount != null)
                    e.SubItem.Text = taxComputation.PurchaseTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat);

                return;
            }

            if (e.Column.Name == "PurchaseLineItemAmount")
            {
                if (taxComputation.PurchaseLineItemAmount != null)
                    e.SubItem.Text = taxComputation.PurchaseLineItemAmount.Value.ToString(SettingVariables.Business.AmountFormat);

                return;
            }
            if (e.Column.Name == "TaxPayable")
            {
                // TaxPayable is formatted without a null check, so this cell always gets the
                // amount format.
                e.SubItem.Text = taxComputation.TaxPayable.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
        }

        /// <summary>
        /// Print
        /// </summary>
        public override void Print()
        {
            // Opens a print preview of the list as it is shown, then lets the base form finish its
            // own print handling.
            this.ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        #region Form Events

        /// <summary>
        /// Form closed
        /// </summary>
        private void frmTaxComputationMonthSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to WindowManager under the TaxComputationSummary window entry.
            WindowManager.WindowClosed(WindowManager.WindowInstances.TaxComputationSummary);
        }
        private void tsbExportGSTR_Click(object sender, EventArgs e)
        {
            WindowManager.ShowExportGSTR();
        }
        private void btnTaxColumnerSalesReport_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.ColumnerTaxSalesReport);
        }

        private void tsbColumnerPurReport_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.ColumnerTaxPurchaseReport);
        }
        #endregion

        #endregion
    }
}

/*
 * Shows a tax computation summary grouped by tax percentage for a date range, in a list view that
 * the constructor builds inside pnlMain. LoadReport sets the dates and calls RefreshReport, whose
 * load runs through handlers with the BackgroundWorker DoWork and RunWorkerCompleted signatures.
 * The work handler fills lstTaxPercentageSummary from TaxComputationReportBAL, and the completion
 * handler generates columns and binds that list. Double-clicking a row opens the percentage detail
 * window for that row's rate, and the footer buttons open the state and HSN summary windows
 * through WindowManager.
 */
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Reports.BAL.TaxReportsBL.TaxComputation;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    public partial class frmTaxComputationTaxPerSummary : BaseReportForm
    {
        TaxComputationReportBAL taxComputationReportBAL;
        /// <summary>
        /// Shared between the work handler, which assigns it, and the completion handler, which
        /// binds it, so it must be set before the completion runs.
        /// </summary>
        List<TaxComputationPercentageEntity> lstTaxPercentageSummary;
        frmTaxComputationTaxPerDetail taxComputationTaxPerDetailForm;

        public frmTaxComputationTaxPerSummary()
        {
            InitializeComponent();
            // Default range for this form; LoadReport replaces StartDate and EndDate with the
            // caller's dates.
            DateFilter = DateFilterTypeEnum.ThisMonth;
            // ListViewControl
            this.ReportListViewControl = new ctlCustomObjectListViewControl
            {
                Visible = true
            };
            this.pnlMain.Controls.Add(ReportListViewControl);
            this.ReportListViewControl.Dock = DockStyle.Fill;
            this.ReportListViewControl.BringToFront();
            this.ReportListViewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            // list control event
            this.ReportListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            this.ReportListViewControl.OLVListControl.ShowGroups = false;
            this.ReportListViewControl.DoubleClickEventArgs += ReportListViewControl_DoubleClickEventArgs;
            // Built once with the current user, business and year ids from GlobalVariables, so a
            // later change to those values does not reach this form's queries.
            taxComputationReportBAL = new TaxComputationReportBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
        }

        private void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // RowObject is cast directly, so every row bound to the list must be a
            // TaxComputationPercentageEntity, which holds because only lstTaxPercentageSummary is
            // bound.
            TaxComputationPercentageEntity summaryEntity = (TaxComputationPercentageEntity)e.SelectedItem.RowObject;
            taxComputationTaxPerDetailForm = (frmTaxComputationTaxPerDetail)WindowManager.OpenWindow(WindowManager.WindowInstances.TaxComputationPercentageDetail, true);
            // The detail form receives this form's current range plus the clicked row's
            // TaxPercentage, so it shows the same period narrowed to one rate.
            taxComputationTaxPerDetailForm.LoadReport(StartDate, EndDate, summaryEntity.TaxPercentage);
        }

        public void LoadReport(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
            // The caption is updated before the refresh starts, so it already shows the new range
            // while the records load.
            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        #region Load report
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Reads StartDate and EndDate at the time the work runs, so a change to them during
            // loading affects which range is fetched.
            lstTaxPercentageSummary = taxComputationReportBAL.GetTaxComputationPercentageSummary(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are generated from the entity type on every completion and then rebuilt,
            // before SetObjects binds the fetched list.
            BrightIdeasSoftware.Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(TaxComputationPercentageEntity));
            ReportListViewControl.OLVListControl.RebuildColumns();
            ReportListViewControl.OLVListControl.SetObjects(lstTaxPercentageSummary);
            this.ReportListViewControl.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }
        #endregion

        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // The FormatCellEventArgs is cast to FormatRowEventArgs to reach Model, the row entity
            // whose values are formatted.
            TaxComputationPercentageEntity summaryEntity = (TaxComputationPercentageEntity)((BrightIdeasSoftware.FormatRowEventArgs)e).Model;

            // Columns are matched by Name against the entity's amount properties; a null amount
            // leaves the cell text as the list produced it, and any other column is left
            // untouched.
            if (e.Column.Name == "SalesAssessValue")
            {
                if (summaryEntity.SalesAssessValue != null)
                    e.SubItem.Text = summaryEntity.SalesAssessValue.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else
                if (e.Column.Name == "SalesTaxAmount")
            {
                if (summaryEntity.SalesTaxAmount != null)
                    e.SubItem.Text = summaryEntity.SalesTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else
                    if (e.Column.Name == "SalesLineItemAmount")
            {
                if (summaryEntity.SalesLineItemAmount != null)
                    e.SubItem.Text = summaryEntity.SalesLineItemAmount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else
                        if (e.Column.Name == "PurchaseAssessValue")
            {
                if (summaryEntity.PurchaseAssessValue != null)
                    e.SubItem.Text = summaryEntity.PurchaseAssessValue.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else
                            if (e.Column.Name == "PurchaseTaxAmount")
            {
                if (summaryEntity.PurchaseTaxAmount != null)
                    e.SubItem.Text = summaryEntity.PurchaseTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else
                                if (e.Column.Name == "PurchaseLineItemAmount")
            {
                if (summaryEntity.PurchaseLineItemAmount != null)
                    e.SubItem.Text = summaryEntity.PurchaseLineItemAmount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else
                                    if (e.Column.Name == "TaxPayable")
            {
                // TaxPayable is formatted without a null check, unlike the other amounts.
                e.SubItem.Text = summaryEntity.TaxPayable.ToString(SettingVariables.Business.AmountFormat);
            }

        }

        public override void Print()
        {
            this.ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        private void frmTaxComputationTaxPerSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports this instance's closing to WindowManager under the same enum key used to
            // open the summary.
            WindowManager.WindowClosed(WindowManager.WindowInstances.TaxComputationPercentageSummary);
        }

        private void tsbStateBreakups_Click(object sender, EventArgs e)
        {
            frmTaxComputationStateSummary taxComputationSummaryForm = (frmTaxComputationStateSummary)WindowManager.OpenWindow(WindowManager.WindowInstances.TaxComputationStateSummary, true);
            // The state summary opens for the same range this form is showing.
            taxComputationSummaryForm.LoadReport(StartDate, EndDate);
        }

        private void tsbHSNSummary_Click(object sender, EventArgs e)
        {
            // Unlike the state summary, this window is opened without LoadReport, so no range is
            // passed to it.
            WindowManager.OpenWindow(WindowManager.WindowInstances.TaxComputationSalesHSN, true);
        }
    }
}

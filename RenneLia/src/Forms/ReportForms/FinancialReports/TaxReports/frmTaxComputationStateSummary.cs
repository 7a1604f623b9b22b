/*
 * Shows a per-state tax computation summary in an ObjectListView grid, with sales and purchase
 * amounts and tax payable. The constructor only builds the grid and the TaxComputationReportBAL
 * and starts no load. LoadReport sets a date range and refreshes, and each refresh updates the
 * date caption and starts the base class's asynchronous load. DoLoadReportAsyncRecords fetches
 * rows into lstMonthSummary, and LoadReportAsyncRecords_Completed regenerates the columns and
 * binds the rows. listControl_FormatCellEventArgs reformats the amount cells as they are drawn,
 * and null amounts keep their default text.
 */
using BrightIdeasSoftware;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Reports.BAL.TaxReportsBL.TaxComputation;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    public partial class frmTaxComputationStateSummary : BaseReportForm
    {
        #region Class Variables

        private TaxComputationReportBAL taxComputationReportBAL;
        /// <summary>
        /// Rows from the latest load for the current range. It stays null until the first load
        /// completes.
        /// </summary>
        private List<TaxComputationStateEntity> lstMonthSummary;
        frmTaxComputationTaxPerSummary taxComputationTaxPerSummaryForm;

        #endregion Class Variables

        #region Base Methods

        /// <summary>
        /// No dates are set and no load is started here. LoadReport supplies the range and triggers
        /// the first fetch.
        /// </summary>
        public frmTaxComputationStateSummary()
        {
            InitializeComponent();
            this.DateFilter = DateFilterTypeEnum.CurrentMonth;

            ///List Control related
            this.ReportListViewControl = new ctlCustomObjectListViewControl { Visible = true };
            this.pnlMain.Controls.Add(this.ReportListViewControl);
            this.ReportListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportListViewControl.BringToFront();

            this.ReportListViewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            this.ReportListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            this.ReportListViewControl.OLVListControl.ShowGroups = false;
            // Double-clicking a row raises ReportListViewControl_DoubleClickEventArgs with the
            // selected item.
            this.ReportListViewControl.DoubleClickEventArgs += ReportListViewControl_DoubleClickEventArgs;
            ///List Control related
            this.taxComputationReportBAL = new TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

        }

        private void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            TaxComputationStateEntity taxComputationStateEntity = (TaxComputationStateEntity)e.SelectedItem.RowObject;
        }

        public override void RefreshReport()
        {
            this.SetDateCaption();
            this.LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// The range is stored before RefreshReport, so the caption and the background fetch both
        /// read the new StartDate and EndDate.
        /// </summary>
        public void LoadReport(DateTime startDate, DateTime endDate)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // This runs in the worker step, so it only stores the fetched list. Controls are
            // touched only in the completion handler.
            this.lstMonthSummary = this.taxComputationReportBAL.GetTaxComputationStateSummary(this.StartDate, this.EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            //Report List View
            Generator.GenerateColumns(this.ReportListViewControl.OLVListControl, typeof(TaxComputationStateEntity));
            this.ReportListViewControl.OLVListControl.RebuildColumns();
            // Columns are rebuilt from TaxComputationStateEntity on each load before SetObjects
            // replaces the rows.
            this.ReportListViewControl.OLVListControl.SetObjects(this.lstMonthSummary);
            this.ReportListViewControl.Focus();

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // The cast holds because every row comes from lstMonthSummary.
            TaxComputationStateEntity taxComputationStateEntity = (TaxComputationStateEntity)e.Model;

            if (e.Column.Name == "SalesAssessValue")
            {
                // The six sales and purchase amounts are nullable. A null skips the assignment, so
                // the cell keeps the grid's default text instead of showing a formatted zero.
                if (taxComputationStateEntity.SalesAssessValue != null)
                    e.SubItem.Text = taxComputationStateEntity.SalesAssessValue.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SalesTaxAmount")
            {
                if (taxComputationStateEntity.SalesTaxAmount != null)
                    e.SubItem.Text = taxComputationStateEntity.SalesTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SalesLineItemAmount")
            {
                if (taxComputationStateEntity.SalesLineItemAmount != null)
                    e.SubItem.Text = taxComputationStateEntity.SalesLineItemAmount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "PurchaseAssessValue")
            {
                if (taxComputationStateEntity.PurchaseAssessValue != null)
                    e.SubItem.Text = taxComputationStateEntity.PurchaseAssessValue.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "PurchaseTaxAmount")
            {
                if (taxComputationStateEntity.PurchaseTaxAmount != null)
                    e.SubItem.Text = taxComputationStateEntity.PurchaseTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "PurchaseLineItemAmount")
            {
                if (taxComputationStateEntity.PurchaseLineItemAmount != null)
                    e.SubItem.Text = taxComputationStateEntity.PurchaseLineItemAmount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "TaxPayable")
            {
                // TaxPayable is formatted without a null check. For example, 1234.5 shows as
                // "1234.50" when AmountFormat is "0.00".
                e.SubItem.Text = taxComputationStateEntity.TaxPayable.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        public override void Print()
        {
            // Opens the grid's print preview, then lets the base Print run.
            this.ReportListViewControl.ShowPrintPreview();
            base.Print();
        }
        private void frmTaxComputationMonthSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to WindowManager under the TaxComputationStateSummary key.
            WindowManager.WindowClosed(WindowManager.WindowInstances.TaxComputationStateSummary);
        }

        #endregion Base Methods
    }
}

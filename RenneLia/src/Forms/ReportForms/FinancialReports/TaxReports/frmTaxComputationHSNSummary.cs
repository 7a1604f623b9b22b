/*
 * Shows a per-HSN tax computation summary of sales in an ObjectListView grid with four footer
 * totals. The constructor builds the grid inside the body panel, sets the range to the financial
 * year and calls RefreshReport. That starts the base class's asynchronous load:
 * DoLoadReportAsyncRecords fetches rows into taxComputationHSNList, and
 * LoadReportAsyncRecords_Completed rebuilds the columns, binds the rows and writes the totals.
 * listControl_FormatCellEventArgs then applies the business amount format to the amount cells as
 * each cell is drawn.
 */
using BrightIdeasSoftware;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Reports.BAL.TaxReportsBL.TaxComputation;
using RenneLia.Reports.Entities.TaxEntity;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    public partial class frmTaxComputationHSNSummary : BaseReportForm
    {
        #region Class Variables

        /// <summary>
        /// Created once in the constructor for the current user, business and year, and reused by
        /// every refresh.
        /// </summary>
        private TaxComputationReportBAL taxComputationReportBAL;
        /// <summary>
        /// Rows from the latest load. It is written by the background step and read by the
        /// completion step and, through the grid, by the cell formatter. It stays null until the
        /// first load finishes.
        /// </summary>
        private List<TaxComputationHSNEntity> taxComputationHSNList;

        #endregion Class Variables

        #region CTOR

        public frmTaxComputationHSNSummary()
        {
            InitializeComponent();

            this.taxComputationReportBAL = new TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.DateFilter = DateFilterTypeEnum.CurrentMonth;

            ///List Control related
            this.ReportListViewControl = new ctlCustomObjectListViewControl { Visible = true };
            this.normalPanelBody.Controls.Add(this.ReportListViewControl);
            this.ReportListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportListViewControl.BringToFront();

            this.ReportListViewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            // Every drawn cell passes through listControl_FormatCellEventArgs, which replaces the
            // text of the amount columns.
            this.ReportListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            this.ReportListViewControl.OLVListControl.ShowGroups = false;
            ///List Control related

            this.StartDate = GlobalVariables.YearStartDate;
            // The dates are assigned after DateFilter, so the first load covers YearStartDate to
            // YearEndDate rather than the current month.
            this.EndDate = GlobalVariables.YearEndDate;
            this.RefreshReport();
        }

        #endregion CTOR

        #region Base Methods

        public override void RefreshReport()
        {
            // The load runs asynchronously, so the grid and totals are filled in
            // LoadReportAsyncRecords_Completed rather than here.
            this.LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // This runs in the worker step (DoWorkEventArgs), so it only stores the result and
            // leaves every control update to the completion handler.
            this.taxComputationHSNList = this.taxComputationReportBAL.GetTaxComputationSalesHSNSummary(this.StartDate, this.EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            //Report List View
            Generator.GenerateColumns(this.ReportListViewControl.OLVListControl, typeof(TaxComputationHSNEntity));
            // Columns are regenerated from TaxComputationHSNEntity on each load and rebuilt before
            // SetObjects binds the new rows.
            this.ReportListViewControl.OLVListControl.RebuildColumns();
            this.ReportListViewControl.OLVListControl.SetObjects(taxComputationHSNList);
            this.ReportListViewControl.Focus();

            // If the fetch returns null, the footer keeps the totals it last showed, or the
            // designer's zero captions before any load.
            if (taxComputationHSNList != null)
            {
                // Each total is a plain decimal sum over the rows, and an empty list gives 0. For
                // example, CGST values of 9.00 and 4.50 show as "Total CGST : 13.50" when
                // AmountFormat is "0.00".
                decimal totalAssessValue = taxComputationHSNList.Sum(m => m.AssessValue);
                decimal totalCGST = taxComputationHSNList.Sum(m => m.CGST);
                decimal totalSGST = taxComputationHSNList.Sum(m => m.SGST);
                decimal totalIGST = taxComputationHSNList.Sum(m => m.IGST);

                this.lblAssessValue.Text = string.Format("Total Assess : {0}", totalAssessValue.ToString(SettingVariables.Business.AmountFormat));
                this.lblTotalCGST.Text = string.Format("Total CGST : {0}", totalCGST.ToString(SettingVariables.Business.AmountFormat));
                this.lblTotalSGST.Text = string.Format("Total SGST : {0}", totalSGST.ToString(SettingVariables.Business.AmountFormat));
                this.lblTotalIGST.Text = string.Format("Total IGST : {0}", totalIGST.ToString(SettingVariables.Business.AmountFormat));
            }      

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        public override void Print()
        {
            this.ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        #endregion Base Methods

        #region OTHER EVENTS

        private void frmTaxComputationTaxPerSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to WindowManager under the TaxComputationSalesHSN key.
            WindowManager.WindowClosed(WindowManager.WindowInstances.TaxComputationSalesHSN);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // The cast holds because the grid's rows come only from taxComputationHSNList.
            TaxComputationHSNEntity taxComputationHSNEntity = (TaxComputationHSNEntity)e.Model;
                     
            if (e.Column.Name == "TaxPercentage")
            {
                e.SubItem.Text = taxComputationHSNEntity.TaxPercentage.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "AssessValue")
            {
                e.SubItem.Text = taxComputationHSNEntity.AssessValue.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "TaxAmount")
            {
                e.SubItem.Text = taxComputationHSNEntity.TaxAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "NetAmount")
            {
                // The NetAmount column takes its text from BillNetAmount. Columns not matched by
                // Name keep the grid's default text.
                e.SubItem.Text = taxComputationHSNEntity.BillNetAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "CGST")
            {
                e.SubItem.Text = taxComputationHSNEntity.CGST.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SGST")
            {
                e.SubItem.Text = taxComputationHSNEntity.SGST.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "IGST")
            {
                e.SubItem.Text = taxComputationHSNEntity.IGST.ToString(SettingVariables.Business.AmountFormat);
            }
        }
        #endregion OTHER EVENTS
    }
}

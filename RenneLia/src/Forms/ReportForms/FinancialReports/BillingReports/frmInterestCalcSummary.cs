/*
 * Shows a per-account interest summary in a list control that fills the main panel, loaded in the
 * background by the base report form. The Load button copies three radio-button choices (day
 * basis, start date, invoice filter) into fields and refreshes. The background step passes those
 * fields and the date range to GetInterestSummary, and the completion step builds columns from
 * InterestSummaryReportEntity and binds the rows. Double-clicking a row opens a detail window with
 * the same parameters, and toolbar buttons open other windows.
 */
using System;
using System.Drawing.Drawing2D;

using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Reports.Entities.ReportListviewEntity;

namespace RenneLia.Forms.ReportForms.FinancialReports.BillingReports
{
    public partial class frmInterestCalcSummary : BaseReportForm
    {
        #region Variables
        
        private RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl interestListControl;
        private System.Collections.ObjectModel.ReadOnlyCollection<InterestSummaryReportEntity> lstInterestSummaryEntity;
        /// <summary>
        /// These defaults match the radio buttons checked in the designer (365-day year, due date,
        /// pending invoices), so a refresh before any Load click uses the settings on screen. After
        /// that, the fields hold the choices from the last Load click, not the current radio state.
        /// </summary>
        private int styleDays = 365;
        private bool onDuedate = true;
        private bool onPendingInvoices = true;
        #endregion

        #region Constructors

        public frmInterestCalcSummary()
        {
            InitializeComponent();
            // The report starts on this month's date range.
            this.DateFilter = Enums.DateFilterTypeEnum.ThisMonth;

            interestListControl = new RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl();
            pnlReportMain.Controls.Add(interestListControl);

            interestListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            interestListControl.OLVListControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            interestListControl.OLVListControl.BackColor = this.BackColor;

            interestListControl.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(listControl_FormatCellEventArgs);
            this.interestListControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(InterestListControl_DoubleClickEventArgs);

            // Hands the list control to the base form as its report list view.
            this.ReportListViewControl = interestListControl;
        }
        #endregion

        #region Methods

        void InterestListControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // Nothing happens when no row is selected. Only InterestSummaryReportEntity rows are
            // bound, which the cast relies on.
            if (e.SelectedItem != null)
            {
                var accountSummary = (InterestSummaryReportEntity)e.SelectedItem.RowObject;
                if (accountSummary != null)
                {
                    // The cast assumes WindowManager returns a frmInterestCalcDetail for this
                    // window instance.
                    var interestDetailForm = (frmInterestCalcDetail)WindowManager.OpenWindow(WindowManager.WindowInstances.PendingBillInterestDetail);
                    // Passes the fields from the last load, so the detail uses the same day basis,
                    // start date and invoice filter as the summary on screen.
                    interestDetailForm.LoadReport(accountSummary.AccountId, accountSummary.AccountName, this.StartDate, this.EndDate, styleDays, onDuedate, onPendingInvoices);
                }
            }
        }

        public override void RefreshReport()
        {
            // The date caption is updated before the background load starts.
            this.SetDateCaption();
            this.LoadReportAsync();
        }

        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker thread, so it only fills the field. The controls are
            // updated later in the completed handler.
            lstInterestSummaryEntity = (new RenneLia.BAL.Reports.PendingBillsReport(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).GetInterestSummary(this.StartDate, this.EndDate, styleDays, onDuedate, onPendingInvoices);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancelled load leaves the previously bound rows on screen.
            if (e.Cancelled)
            {
                return;
            }
            
            // Columns are regenerated from the entity type and rebuilt on every completed load,
            // before the new rows are set.
            BrightIdeasSoftware.Generator.GenerateColumns(interestListControl.OLVListControl, typeof(InterestSummaryReportEntity));
            interestListControl.OLVListControl.RebuildColumns();
            interestListControl.OLVListControl.ShowGroups = false;
            interestListControl.OLVListControl.SetObjects(lstInterestSummaryEntity);

            interestListControl.Focus();
        }

        #region GridView Methods
        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // The model is read through the FormatRowEventArgs base type. Four columns, including
            // the percentage, use the business amount format, and all other columns keep their
            // default text.
            var reportEntity = (InterestSummaryReportEntity)((BrightIdeasSoftware.FormatRowEventArgs)e).Model;

            if (e.Column.Name == "InvoiceAmount")
                e.SubItem.Text = reportEntity.InvoiceAmount.ToString(SettingVariables.Business.AmountFormat);

            else if (e.Column.Name == "InvoiceBalance")
                e.SubItem.Text = reportEntity.InvoiceBalance.ToString(SettingVariables.Business.AmountFormat);

            else if (e.Column.Name == "InterestPercentage")
                e.SubItem.Text = reportEntity.InterestPercentage.ToString(SettingVariables.Business.AmountFormat);

            else if (e.Column.Name == "InterestAmount")
                e.SubItem.Text = reportEntity.InterestAmount.ToString(SettingVariables.Business.AmountFormat);
        }
        #endregion

        #endregion

        #region Event Methods

        private void tsbBulkUpdateOpening_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MultipleAccount);
        }

        private void tsbDebtorLedger_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Debtor_Balance_List);
        }

        private void tsbCreditorLedger_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Creditor_Balance_List);
        }

        private void tsbOtherLedger_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.OtherAccount_Balance_List);
        }
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // For example, with "30 - Day Month" checked styleDays becomes 30, otherwise 365.
            styleDays = rb30DaysMonth.Checked ? 30 : 365;
            onDuedate = rbDueDateFrom.Checked ? true : false;
            onPendingInvoices = rbPendingInvoices.Checked ? true : false;
            this.RefreshReport();
        }
        #endregion


        public override void Print()
        {
            // The print preview is shown before the base form's Print runs.
            interestListControl.ShowPrintPreview();
            base.Print();
        }
    }
}

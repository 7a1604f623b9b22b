/*
 * Shows mismatched ledger entries for the current business and year, grouped by voucher type. The
 * constructor builds the list control and starts the first load straight away. The background step
 * fills lstBalance, and the completed step generates columns from the entity type and binds that
 * list. Cell formatting turns dates and amounts into business-formatted text. A double-click on a
 * row opens the detail window for that row's voucher type and number.
 */
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Reports.BAL.AccountReportsBL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.FinancialReports
{
    public class frmBalanceMismatch : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        private RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl listControl;
        /// <summary>
        /// Written only by the background step and bound by the completed step; it is null until
        /// the first load finishes.
        /// </summary>
        private List<RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceEntity> lstBalance;

        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        /// <summary>
        /// Builds the list control in code, so this must run after InitializeComponent has created
        /// pnlMain; the final RefreshReport call means the report loads without any caller action.
        /// </summary>
        public frmBalanceMismatch()
        {
            InitializeComponent();
            this.listControl = new RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(this.listControl);
            this.listControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            this.listControl.OLVListControl.BackColor = this.BackColor;
            this.listControl.OLVListControl.Font = new System.Drawing.Font(this.listControl.OLVListControl.Font, System.Drawing.FontStyle.Bold);
            this.listControl.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(ListControl_FormatCellEventArgs);
            this.listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(ListControl_DoubleClickEventArgs);

            this.DateFilter = Enums.DateFilterTypeEnum.Custom;
            this.RefreshReport();
        }

        public override void RefreshReport()
        {
            // The asynchronous load is started before the base refresh runs; rows are bound later
            // in LoadReportAsyncRecords_Completed.
            this.LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Touches no controls: it only queries the mismatch helper for the global business and
            // year and stores the result for the completed step.
            AccountMismtachSqlHelperBAL db = new AccountMismtachSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);

            this.lstBalance = db.GetMismatchLedgerEntires();

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled load leaves the list as it was; a failed load shows the exception
            // message in an error box titled with the form text and also leaves the list
            // unchanged.
            if (e.Cancelled) { return; }
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Columns are regenerated from the entity type on each load and grouped by
            // VoucherTypeName; RebuildColumns applies both before SetObjects binds the rows.
            BrightIdeasSoftware.Generator.GenerateColumns(this.listControl.OLVListControl, typeof(RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceEntity));
            this.listControl.OLVListControl.AlwaysGroupByColumn = this.listControl.OLVListControl.Columns["VoucherTypeName"];
            this.listControl.OLVListControl.RebuildColumns();
            this.listControl.OLVListControl.SetObjects(lstBalance);
            this.listControl.Focus();
        }

        void ListControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // Only a row carrying a MismatchBalanceEntity opens the detail window, which is then
            // loaded by that row's voucher type id and voucher number.
            if (e.SelectedItem != null)
            {
                RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceEntity ledgerBalance = (RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceEntity)e.SelectedItem.RowObject;
                if (ledgerBalance != null)
                {
                    frmBalanceMismatchDetails objLedger = (frmBalanceMismatchDetails)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Mismatch_Vouchers_Disgnosis, true);
                    objLedger.LoadReport(ledgerBalance.VoucherTypeId, ledgerBalance.VoucherNumber);
                }
            }
        }

        void ListControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // Only the four named columns are rewritten; every other column keeps the text the
            // list generated.
            RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceEntity ledger = (RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceEntity)e.Model;
            switch (e.Column.Name)
            {
                case "VoucherDate":
                    e.SubItem.Text = ledger.VoucherDate.ToString(SettingVariables.Business.DateFormat);
                    break;
                case "DebitAmount":
                    e.SubItem.Text = Math.Abs(ledger.DebitAmount).ToString(SettingVariables.Business.AmountFormat);
                    break;
                case "CreditAmount":
                    e.SubItem.Text = Math.Abs(ledger.CreditAmount).ToString(SettingVariables.Business.AmountFormat);
                    break;
                case "Balance":
                    // The sign becomes a suffix: a Balance of 250 shows as 250 plus " Dr", -250 as
                    // 250 plus " Cr", and zero counts as Dr.
                    e.SubItem.Text = Math.Abs(ledger.Balance).ToString(SettingVariables.Business.AmountFormat) + (ledger.Balance >= 0 ? " Dr" : " Cr");
                    break;
                default:
                    break;
            }
        }

        public override void Print()
        {
            // Previews only the list control's contents, then lets the base print run.
            this.listControl.ShowPrintPreview();
            base.Print();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose; base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 418);
            this.normalPanelFooter.Size = new System.Drawing.Size(972, 32);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(972, 23);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(717, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 44);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(972, 374);
            this.pnlMain.TabIndex = 35;
            // 
            // frmBalanceMismatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 450);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmBalanceMismatch";
            this.Text = "Mismatch Ledger Entries";
            this.Title = "Mismatch Entries Diagnosis ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

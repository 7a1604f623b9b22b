/*
 * Lists the vouchers behind one mismatched entry, selected by voucher type id and voucher number.
 * Unlike a report that loads on open, this form waits for LoadReport to store those two keys and
 * start the refresh. The background step reads the keys to query the mismatch helper. The
 * completed step then generates columns, groups them by voucher type and binds the rows.
 * Double-clicking a row passes its voucher type and voucher id to
 * RenneLia.WindowManager.GetAccountVoucherAlterInstanceByType.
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
    public class frmBalanceMismatchDetails : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        private RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl listControl;
        /// <summary>
        /// Replaced as a whole on each background load and read by the completed step to fill the
        /// list.
        /// </summary>
        private List<RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceVoucherDetail> lstBalance;

        /// <summary>
        /// Filter keys set by LoadReport and read by the background query; they hold 0 and null
        /// until LoadReport is first called.
        /// </summary>
        private Int16 voucherTypeId;
        private string voucherNumber;

        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        /// <summary>
        /// No load starts here; the list stays empty until LoadReport supplies the voucher keys.
        /// </summary>
        public frmBalanceMismatchDetails()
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
        }

        public void LoadReport(Int16 voucherTypeId, string voucherNumber)
        {
            // Both keys must be stored before RefreshReport, because the background query reads
            // these fields. If the order were reversed, the query would use the previous keys, or
            // 0 and null on first use.
            this.voucherTypeId = voucherTypeId;
            this.voucherNumber = voucherNumber;
            this.RefreshReport();
        }

        public override void RefreshReport()
        {
            // Starts the asynchronous load before the base refresh; the rows reach the list later,
            // in the completed step.
            this.LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            AccountMismtachSqlHelperBAL db = new AccountMismtachSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Filters by the stored type id and voucher number, under the global business and
            // year.
            this.lstBalance = db.GetMismatchVoucherList(this.voucherTypeId, this.voucherNumber);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled loads return silently; failed loads show the error message and skip the
            // rebinding below.
            if (e.Cancelled) { return; }
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            BrightIdeasSoftware.Generator.GenerateColumns(this.listControl.OLVListControl, typeof(RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceVoucherDetail));
            // Rows are grouped by the VoucherTypeName column; RebuildColumns must run after the
            // grouping is set and before SetObjects.
            this.listControl.OLVListControl.AlwaysGroupByColumn = this.listControl.OLVListControl.Columns["VoucherTypeName"];
            this.listControl.OLVListControl.RebuildColumns();
            this.listControl.OLVListControl.SetObjects(lstBalance);
            this.listControl.Focus();
        }

        void ListControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // The voucher is opened by its VoucherId, not by the voucher number that was used to
            // load this list.
            if (e.SelectedItem != null)
            {
                RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceVoucherDetail ledgerBalance = (RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceVoucherDetail)e.SelectedItem.RowObject;
                RenneLia.WindowManager.GetAccountVoucherAlterInstanceByType(ledgerBalance.VoucherTypeId, ledgerBalance.VoucherId);
            }
        }

        void ListControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // Dates use the business DateFormat; debit and credit show as absolute values in
            // AmountFormat.
            RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceVoucherDetail ledger = (RenneLia.Reports.Entities.AccountReportEntity.MismatchBalanceVoucherDetail)e.Model;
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
                    // A Balance of -1200.5 shows as 1200.5 in AmountFormat followed by " Cr"; 0
                    // and positive values get " Dr".
                    e.SubItem.Text = Math.Abs(ledger.Balance).ToString(SettingVariables.Business.AmountFormat) + (ledger.Balance >= 0 ? " Dr" : " Cr");
                    break;
                default:
                    break;
            }
        }

        public override void Print()
        {
            // Only the list contents are previewed, before the base print logic runs.
            this.listControl.ShowPrintPreview();
            base.Print();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container only when disposing is true, then always defers to the base
            // form.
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
            // frmBalanceMismatchDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 450);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmBalanceMismatchDetails";
            this.Text = "Mismatch Ledger Entries";
            this.Title = "Press enter to open voucher. Then save to correct entry";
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

/*
 * Shows an account register as a list of voucher rows for a date range, a parent voucher type and,
 * optionally, one account group. LoadReport stores these filters in fields, then RefreshReport
 * starts the base form's background load. DoLoadReportAsyncRecords fills lstGroupSummary from the
 * report layer, and the completed handler rebuilds the columns from AccountRegisterEntity and
 * binds that list. Cells are formatted with the business amount and date formats. Double-clicking
 * a row opens its voucher, and closing that voucher window reloads the report with the same
 * filters.
 */
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Reports.BAL.RegisterReportsBL;
using RenneLia.Reports.Entities.RegisterEntity;
using RenneLia.Utility;
using RenneLia.ReportForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.RegisterReports
{
    /// <summary>
    /// Lists vouchers of one parent voucher type for a date range, optionally limited to one
    /// account group.
    /// </summary>
    public class frmAccountRegister : BaseReportForm
    {
        /// <summary>
        /// These filter fields are written only by LoadReport and read by the background load. They
        /// keep their values between loads, so a refresh after a voucher edit repeats the last
        /// query.
        /// </summary>
        Guid? groupId;
        VoucherTypeEnum parentVoucherTypeId;
        /// <summary>
        /// This list starts empty and is replaced, not appended to, by each load. The same list is
        /// what SetObjects binds.
        /// </summary>
        private List<AccountRegisterEntity> lstGroupSummary;
        private AccountRegisterReportBAL accountRegisterReportBAL;
        private ctlCustomObjectListViewControl customObjectListViewControl;
        private IContainer components = null;
        private NormalPanel pnlMain;
        /// <summary>
        /// This holds only the most recently opened voucher window, so its close handler can detach
        /// itself.
        /// </summary>
        private BaseWindow frmOpen = null;
        public frmAccountRegister()
        {
            InitializeComponent();
            this.DateFilter = DateFilterTypeEnum.DateRange;
            CanPrint = true;
            DateFilter = DateFilterTypeEnum.DateRange;
            CanPrint = true;
            customObjectListViewControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(customObjectListViewControl);
            // The report layer is bound to the current user, business and year once, when the form
            // is built.
            accountRegisterReportBAL = new AccountRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstGroupSummary = new List<AccountRegisterEntity>();
            // This hands the list control to the base form as its report list view.
            ReportListViewControl = customObjectListViewControl;
            customObjectListViewControl.Dock = DockStyle.Fill;
            customObjectListViewControl.BringToFront();

            // These handlers are attached once here, and every later load reuses them.
            customObjectListViewControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            customObjectListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            customObjectListViewControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            // Groups are off, so the group footer handler has no effect until ShowGroups is
            // enabled.
            customObjectListViewControl.OLVListControl.ShowGroups = false;
        }

        /// <summary>
        /// The constructor never loads data, so the list stays empty until this method is called.
        /// </summary>
        public void LoadReport(DateTime startDate, DateTime endDate, VoucherTypeEnum parentVoucherTypeId, Guid? groupId = null)
        {
            // A null groupId means no group filter. All filters are stored before RefreshReport
            // because the background load reads them from the fields.
            this.groupId = groupId;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.parentVoucherTypeId = parentVoucherTypeId;
            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // The enum is passed as short, so its underlying values must match the voucher type
            // ids the report layer expects.
            lstGroupSummary = accountRegisterReportBAL.GetRegister(StartDate, EndDate, (short)parentVoucherTypeId, groupId);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The columns are regenerated from the entity type on every load, so any column layout
            // the user changed is reset.
            Generator.GenerateColumns(customObjectListViewControl.OLVListControl, typeof(AccountRegisterEntity));
            customObjectListViewControl.OLVListControl.RebuildColumns();
            // SetObjects replaces every row that the list view showed before.
            customObjectListViewControl.OLVListControl.SetObjects(lstGroupSummary);
            customObjectListViewControl.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // The cast throws for any row object of another type. Rows only come from
            // lstGroupSummary.
            AccountRegisterEntity selectedEditableReconEntity = (AccountRegisterEntity)e.SelectedItem.RowObject;
            // Rows without a VoucherId, and journal vouchers, do not open an editor on
            // double-click.
            if (selectedEditableReconEntity.VoucherId.HasValue && selectedEditableReconEntity.VoucherTypeId != 8) //Not JV
            {
                // The HasValue test above guarantees that Value can be read here.
                frmOpen = WindowManager.GetAccountVoucherAlterInstanceByType(selectedEditableReconEntity.VoucherTypeId, selectedEditableReconEntity.VoucherId.Value);
                frmOpen.FormClosedCompleted += FrmOpen_FormClosedCompleted;
            }
        }

        private void FrmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribes before refreshing so a reused voucher window does not trigger the
            // refresh more than once.
            frmOpen.FormClosedCompleted -= FrmOpen_FormClosedCompleted;
            // This reload runs with the groupId, dates and voucher type last stored by LoadReport.
            RefreshReport();
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            AccountRegisterEntity row = ((FormatRowEventArgs)e).Model as AccountRegisterEntity;
            // Column names are the entity property names used by GenerateColumns. A column that is
            // not listed here keeps the text the list view gave it.
            if (e.Column.Name == "DebitAmount")
                e.SubItem.Text = row.DebitAmount.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "CreditAmount")
                e.SubItem.Text = row.CreditAmount.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "Dated")
                e.SubItem.Text = row.Dated.ToString(SettingVariables.Business.DateFormat);
            else if (e.Column.Name == "ChequeDate")
            {
                // A null cheque date leaves the cell text unchanged.
                if (row.ChequeDate != null)
                    e.SubItem.Text = ((DateTime)row.ChequeDate).ToString(SettingVariables.Business.DateFormat);
            }
        }
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                // The count and both sums start again at zero for each group, so the totals never
                // spill from one group into the next.
                int count = 0;
                decimal sumDebit = 0, sumCredit = 0;

                foreach (OLVListItem item in group.Items)
                {
                    AccountRegisterEntity obj = item.RowObject as AccountRegisterEntity;
                    sumDebit += obj.DebitAmount;
                    sumCredit += obj.CreditAmount;
                    count++;
                }

                // The footer is built before the header gets its count suffix, so the footer shows
                // the plain group name. Example: debits 500 and 200 give "total debit value=700".
                group.Footer = String.Format("{0} total debit value={1} credit= {2}", group.Header, sumDebit.ToString(SettingVariables.Business.AmountFormat), sumCredit.ToString(SettingVariables.Business.AmountFormat));
                // For example, a group headed "Cash" with three rows becomes "Cash..(count 3)".
                group.Header = String.Format("{0}..(count {1})", group.Header, count);

            }
        }

        public override void Print()
        {
            // Printing uses the list view's own preview of the rows as shown; no RDLC file is used
            // here.
            customObjectListViewControl.ShowPrintPreview();
            // The base Print runs after the preview has been opened.
            base.Print();
        }

        private void frmAccountRegister_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Frees the AccountRegister slot in the window manager so that the window can be
            // opened again.
            WindowManager.WindowClosed(WindowManager.WindowInstances.AccountRegister);
        }

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this form ever assigns components, so only base.Dispose does any work
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// pnlMain is given child index 0 last, which puts it at the front. WinForms docks the
        /// frontmost control last, so the Fill panel takes only the space left between the header
        /// and footer panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 47);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 541);
            this.pnlMain.TabIndex = 35;
            // 
            // frmAccountRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmAccountRegister";
            this.Text = "Account Register";
            this.Title = "Account Register";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmAccountRegister_FormClosedCompleted);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}

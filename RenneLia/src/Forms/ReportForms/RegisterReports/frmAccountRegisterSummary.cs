/*
 * Shows day-by-day debit and credit totals for one voucher type and an optional account group, and
 * opens a single-day register when a row is double-clicked. LoadReport stores the dates, voucher
 * type and group in fields, then RefreshReport starts the background load.
 * DoLoadReportAsyncRecords reads those fields on the worker to fill lstRegisterSummary, and the
 * completed handler rebuilds the columns and binds that list to the grid on the UI thread. This
 * constructor does not call RefreshReport itself, so LoadReport must set the fields before the
 * query runs. Closing the form clears its WindowManager entry.
 */
using BrightIdeasSoftware;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Reports.BAL.RegisterReportsBL;
using RenneLia.Reports.Entities.RegisterEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.RegisterReports
{
    /// <summary>
    /// Lowest summary level: day-by-day totals for one group and voucher type. A double-click opens
    /// the detailed register for a single day.
    /// </summary>
    public class frmAccountRegisterSummary : BaseReportForm
    {
        #region Local Variables
        /// <summary>
        /// Null when LoadReport is called without a group. The same value filters both the summary
        /// query and the single-day register opened from a row.
        /// </summary>
        private Guid? groupId;
        /// <summary>
        /// Written only by LoadReport, and read by the worker as a short.
        /// </summary>
        private VoucherTypeEnum parentVoucherTypeId;
        private AccountRegisterReportBAL accountRegisterReportBAL;
        private List<AccountRegisterSummaryEntity> lstRegisterSummary;
        private ctlCustomObjectListViewControl customObjectListViewControl;
        /// <summary>
        /// Holds the register window from the most recent double-click; each double-click replaces
        /// it.
        /// </summary>
        private frmAccountRegister accountRegister;

        #endregion

        private IContainer components;
        private NormalPanel pnlMain;

        public frmAccountRegisterSummary()
        {
            InitializeComponent();

            //Initial Settings
            this.DateFilter = DateFilterTypeEnum.OverAllDates;

            // The user, business and year are taken from the globals once, when the form is built.
            accountRegisterReportBAL = new AccountRegisterReportBAL(RenneLia.Common.GlobalVariables.UserId,
                                        RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            CanPrint = true;

            customObjectListViewControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(customObjectListViewControl);

            ReportListViewControl = customObjectListViewControl;
            customObjectListViewControl.Dock = DockStyle.Fill;
            customObjectListViewControl.BringToFront();

            // The handlers are attached before ShowGroups is turned off, so the group handler does
            // nothing unless grouping is switched back on.
            customObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            customObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            customObjectListViewControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            customObjectListViewControl.OLVListControl.ShowGroups = false;
        }

        #region Protected Methods

        /// <summary>
        /// A null groupId is passed through to GetRegisterSummary as is. An empty name leaves the
        /// default title.
        /// </summary>
        public void LoadReport(DateTime startDate, DateTime endDate, VoucherTypeEnum parentVoucherTypeId, string groupName, Guid? groupId = null)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;

            // A call that omits groupId stores null here, which clears any group filter left by an
            // earlier call.
            this.groupId = groupId;
            this.parentVoucherTypeId = parentVoucherTypeId;

            if (!string.IsNullOrEmpty(groupName))
            {
                this.Title = string.Format("Selected Group: {0}", groupName);
                this.Text = string.Format("Selected Group: {0}", groupName);
            }

            // The caption is set before the reload, so it matches the dates assigned above.
            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            // Starts the background load, which reads StartDate, EndDate, the voucher type and the
            // group from this instance.
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker and only fills the list; binding happens once the load
            // completes.
            lstRegisterSummary = accountRegisterReportBAL.GetRegisterSummary(this.StartDate, this.EndDate, (short)parentVoucherTypeId, groupId);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The Date column is given half the form width. Its lookup relies on the generated
            // name "Date".
            Generator.GenerateColumns(customObjectListViewControl.OLVListControl, typeof(AccountRegisterSummaryEntity));
            ((OLVColumn)customObjectListViewControl.OLVListControl.Columns["Date"]).Width = base.Width / 2;

            // Runs after the Date width is set, so the grid redraws with that width.
            customObjectListViewControl.OLVListControl.RebuildColumns();
            // Replaces all rows with the list the worker filled.
            customObjectListViewControl.OLVListControl.SetObjects(lstRegisterSummary);
            customObjectListViewControl.Focus();

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // Passes true to OpenWindow and casts the result to frmAccountRegister.
            accountRegister = (frmAccountRegister)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.AccountRegister, true);

            // The cast holds because SetObjects bound only AccountRegisterSummaryEntity rows.
            AccountRegisterSummaryEntity selectedItem = (AccountRegisterSummaryEntity)e.SelectedItem.RowObject;
            // The same date is used for start and end, so the register shows only that day, still
            // filtered by voucher type and group.
            accountRegister.LoadReport(selectedItem.Dated, selectedItem.Dated, parentVoucherTypeId, groupId);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            AccountRegisterSummaryEntity accountLedger = (AccountRegisterSummaryEntity)e.Model;
            // Cells are matched by column name; a column with another name keeps the default text
            // from the list view.
            if (e.Column.Name == "DebitAmount")
            {
                e.SubItem.Text = accountLedger.DebitAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "CreditAmount")
            {
                e.SubItem.Text = accountLedger.CreditAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Date")
            {
                // The Date column shows the entity's Dated value in the business DateFormat rather
                // than its default ToString.
                e.SubItem.Text = accountLedger.Dated.ToString(RenneLia.Common.Settings.SettingVariables.Business.DateFormat);
            }
        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // Sums debit and credit per group and appends the row count, for example 3 rows give
            // "(count 3)".
            foreach (OLVGroup group in e.Groups)
            {
                // The counters start again for each group, so totals never carry over from one
                // group to the next.
                int count = 0;
                decimal debitAmount = 0;
                decimal creditAmount = 0;

                foreach (OLVListItem item in group.Items)
                {

                    AccountRegisterSummaryEntity billwiseOUT = item.RowObject as AccountRegisterSummaryEntity;
                    debitAmount += billwiseOUT.DebitAmount;
                    creditAmount += billwiseOUT.CreditAmount;
                    count += 1;
                }
                // Built from the header before the count suffix is appended.
                group.Footer = string.Format("{0} total debit value={1} credit= {2}", group.Header,
                    debitAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat),
                    creditAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat));

                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        public override void Print()
        {
            // The print preview is shown first, and the base Print runs only after it.
            customObjectListViewControl.ShowPrintPreview();
            base.Print();
        }
        #endregion

        private void frmAccountRegisterSummary_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Releases the WindowManager entry for this instance when the form closes.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.AccountRegisterSummary);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not when the form is
            // finalized.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the designer controls so they stack to fill the client area. The header starts
        /// at 21 and is 18 high, ending at 39. pnlMain starts at 39 and is 549 high, ending at 588,
        /// where the 32-high footer begins. 588 plus 32 gives the 620 client height.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new NormalPanel();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new Point(0, 588);
            this.normalPanelFooter.Size = new Size(1255, 32);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new Point(0, 21);
            this.pnlHeaderTitle.Size = new Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1255, 549);
            this.pnlMain.TabIndex = 35;
            // 
            // frmAccountRegisterSummary
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmAccountRegisterSummary";
            this.Text = "Account Register Summary";
            this.Title = "Account Register Summary";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(this.frmAccountRegisterSummary_FormClosedCompleted);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

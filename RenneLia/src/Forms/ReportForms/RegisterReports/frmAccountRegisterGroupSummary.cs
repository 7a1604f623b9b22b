/*
 * Shows debit and credit totals per group for one parent voucher type over a date range, and lets
 * the user drill down into a single group. LoadReport stores the dates and voucher type, sets the
 * title, and calls RefreshReport. RefreshReport starts the base class's async load.
 * DoLoadReportAsyncRecords fills lstGroupSummary in the background step, and
 * LoadReportAsyncRecords_Completed builds the columns and binds that list. A double-click on a row
 * opens the account register summary window for that row's group, passing on the same dates and
 * voucher type.
 */
using BrightIdeasSoftware;
using RenneLia.Common;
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
    public class frmAccountRegisterGroupSummary : BaseReportForm
    {
        #region Local Variables
        /// <summary>
        /// Starts empty so the field is never null. Each background load replaces it with the
        /// fetched rows, which the completed handler then binds.
        /// </summary>
        private List<AccountRegisterGroupSummaryEntity> lstGroupSummary;
        /// <summary>
        /// Set by LoadReport and read in two places: the background fetch (cast to short) and the
        /// drill-down call.
        /// </summary>
        private VoucherTypeEnum parentVoucherType;
        private AccountRegisterReportBAL accountRegisterReportBAL;
        private ctlCustomObjectListViewControl customObjectListViewControl;
        /// <summary>
        /// Holds the window returned by the most recent double-click; each double-click reassigns
        /// it.
        /// </summary>
        private frmAccountRegisterSummary accountRegisterSummary;

        #endregion

        private IContainer components;
        private NormalPanel pnlMain;

        public frmAccountRegisterGroupSummary()
        {
            InitializeComponent();

            //Initial Settings
            this.DateFilter = DateFilterTypeEnum.OverAllDates;
            CanPrint = true;

            customObjectListViewControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(customObjectListViewControl);

            // The user, business and year ids are read once here, so every query from this form
            // uses the values current when the form was built.
            accountRegisterReportBAL = new AccountRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            this.lstGroupSummary = new List<AccountRegisterGroupSummaryEntity>();

            ReportListViewControl = customObjectListViewControl;
            customObjectListViewControl.Dock = DockStyle.Fill;
            customObjectListViewControl.BringToFront();

            customObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            customObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            customObjectListViewControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            // Groups are off, so rows show as a flat list.
            customObjectListViewControl.OLVListControl.ShowGroups = false;
        }

        #region Protected Methods

        /// <summary>
        /// A voucherTypeName of "Sales" sets both Title and Text to "Sales - Register". A null or
        /// empty name keeps the designer title.
        /// </summary>
        public void LoadReport(DateTime startDate, DateTime endDate, VoucherTypeEnum parentVoucherType, string voucherTypeName)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.parentVoucherType = parentVoucherType;

            if (!string.IsNullOrEmpty(voucherTypeName))
            {
                this.Title = string.Format("{0} - Register", voucherTypeName);
                this.Text = string.Format("{0} - Register", voucherTypeName);
            }

            // This must come after the fields are set, because the background fetch reads
            // StartDate, EndDate and parentVoucherType.
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            SetDateCaption();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // The voucher type enum is passed as its short value.
            lstGroupSummary = accountRegisterReportBAL.GetRegisterGroupSummary(this.StartDate, this.EndDate, (short)parentVoucherType);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are regenerated from the entity type on every load. GroupName then gets half
            // the form width by integer division, e.g. 1255 / 2 = 627.
            Generator.GenerateColumns(customObjectListViewControl.OLVListControl, typeof(AccountRegisterGroupSummaryEntity));
            ((OLVColumn)customObjectListViewControl.OLVListControl.Columns["GroupName"]).Width = base.Width / 2;

            customObjectListViewControl.OLVListControl.RebuildColumns();
            customObjectListViewControl.OLVListControl.SetObjects(lstGroupSummary);
            customObjectListViewControl.Focus();

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // The cast assumes the window manager returns a frmAccountRegisterSummary for this
            // instance key.
            accountRegisterSummary = (frmAccountRegisterSummary)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.AccountRegisterSummary, true);

            // The row object is cast straight to the entity, so every bound row must be an
            // AccountRegisterGroupSummaryEntity.
            AccountRegisterGroupSummaryEntity selectedItem = (AccountRegisterGroupSummaryEntity)e.SelectedItem.RowObject;
            accountRegisterSummary.LoadReport(this.StartDate, this.EndDate, parentVoucherType, selectedItem.GroupName, selectedItem.GroupId);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            AccountRegisterGroupSummaryEntity accountLedger = (AccountRegisterGroupSummaryEntity)e.Model;
            // Only the two amount columns are reformatted with the business amount format. Every
            // other column keeps its default text.
            if (e.Column.Name == "DebitAmount")
            {
                e.SubItem.Text = accountLedger.DebitAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "CreditAmount")
            {
                e.SubItem.Text = accountLedger.CreditAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
        }

        /// <summary>
        /// For a group headed "Cash" with rows of debit 100/50 and credit 20/0, the footer becomes
        /// "Cash total debit value=150 credit= 20" (amounts shown in the business format). The
        /// header becomes "Cash..(count 2)".
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal debitAmount = 0;
                decimal creditAmount = 0;

                foreach (OLVListItem item in group.Items)
                {

                    AccountRegisterGroupSummaryEntity billwiseOUT = item.RowObject as AccountRegisterGroupSummaryEntity;
                    debitAmount += billwiseOUT.DebitAmount;
                    creditAmount += billwiseOUT.CreditAmount;
                    count += 1;
                }
                // The footer is built before the header is rewritten, so it uses the plain header
                // without the count suffix.
                group.Footer = string.Format("{0} total debit value={1} credit= {2}", group.Header,
                    debitAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat),
                    creditAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat));

                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        /// <summary>
        /// Shows the list's print preview before the base print step runs.
        /// </summary>
        public override void Print()
        {
            customObjectListViewControl.ShowPrintPreview();
            base.Print();
        }
        #endregion

        /// <summary>
        /// Hooked up in InitializeComponent. It tells the window manager that this instance has
        /// closed.
        /// </summary>
        private void frmAccountRegisterGroupSummary_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.AccountRegisterGroupSummary);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlMain fills the space left by the header and footer. The SetChildIndex calls set the
        /// docking order of the three panels.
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
            // frmAccountRegisterGroupSummary
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmAccountRegisterGroupSummary";
            this.Text = "Account Register Group Summary";
            this.Title = "Account Register Group Summary";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(this.frmAccountRegisterGroupSummary_FormClosedCompleted);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

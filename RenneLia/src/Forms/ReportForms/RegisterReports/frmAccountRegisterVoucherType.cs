/*
 * Lists debit and credit totals per voucher type for Sales, Purchase and Payment, and opens the
 * group summary when a row is double-clicked. The constructor already calls RefreshReport, so a
 * load runs before any LoadReport call. LoadReport then sets the dates, caption and fields and
 * loads again. DoLoadReportAsyncRecords fills lstRegisterVoucherTypeSummary in the background
 * step, and LoadReportAsyncRecords_Completed binds it to the list. A double-click passes the row's
 * parent voucher type and name to frmAccountRegisterGroupSummary.LoadReport.
 */
using BrightIdeasSoftware;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Reports.BAL.RegisterReportsBL;
using RenneLia.Reports.Entities.RegisterEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.RegisterReports
{
    public class frmAccountRegisterVoucherType : BaseReportForm
    {
        #region Local Variables
        /// <summary>
        /// Set by LoadReport; it stays null when no group is given.
        /// </summary>
        private Guid? groupId;
        private VoucherTypeEnum parentVoucherTypeId;
        private AccountRegisterReportBAL accountRegisterReportBAL;
        /// <summary>
        /// Not created here. It stays null until the first background load assigns it.
        /// </summary>
        private List<AccountRegisterVoucherTypeEntity> lstRegisterVoucherTypeSummary;
        private ctlCustomObjectListViewControl customObjectListViewControl;
        /// <summary>
        /// Holds the group summary window from the most recent double-click.
        /// </summary>
        private frmAccountRegisterGroupSummary accountRegister;
        #endregion

        private IContainer components;
        private NormalPanel pnlMain;

        public frmAccountRegisterVoucherType()
        {
            InitializeComponent();

            //Initial Settings
            this.DateFilter = DateFilterTypeEnum.OverAllDates;

            // The global ids are read once at construction and scope every query from this form.
            accountRegisterReportBAL = new AccountRegisterReportBAL(RenneLia.Common.GlobalVariables.UserId,
                                            RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            CanPrint = true;

            customObjectListViewControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(customObjectListViewControl);

            ReportListViewControl = customObjectListViewControl;
            customObjectListViewControl.Dock = DockStyle.Fill;
            customObjectListViewControl.BringToFront();

            customObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            customObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            customObjectListViewControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            // Groups are off, so rows show as a flat list.
            customObjectListViewControl.OLVListControl.ShowGroups = false;

            // This first load uses whatever dates the base form holds at construction.
            RefreshReport();
        }

        #region Protected Methods

        /// <summary>
        /// The caption is set here because this form's RefreshReport does not call SetDateCaption.
        /// </summary>
        public void LoadReport(DateTime startDate, DateTime endDate, VoucherTypeEnum parentVoucherTypeId, Guid? groupId = null)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;

            this.groupId = groupId;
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
            // The query always covers exactly these three voucher types, passed as short values.
            List<short> voucherTypes = new List<short>();
            voucherTypes.Add((short)VoucherTypeEnum.Sales);
            voucherTypes.Add((short)VoucherTypeEnum.Purchase);
            voucherTypes.Add((short)VoucherTypeEnum.Payment);

            // The result replaces the previous list on each load.
            lstRegisterVoucherTypeSummary = accountRegisterReportBAL.GetRegisterVoucherTypeSummary(this.StartDate, this.EndDate, voucherTypes);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // VoucherName gets half the form width, e.g. 1255 / 2 = 627.
            Generator.GenerateColumns(customObjectListViewControl.OLVListControl, typeof(AccountRegisterVoucherTypeEntity));
            ((OLVColumn)customObjectListViewControl.OLVListControl.Columns["VoucherName"]).Width = base.Width / 2;

            customObjectListViewControl.OLVListControl.RebuildColumns();
            customObjectListViewControl.OLVListControl.SetObjects(lstRegisterVoucherTypeSummary);
            customObjectListViewControl.Focus();

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // The cast assumes the window manager returns a frmAccountRegisterGroupSummary for
            // this key.
            accountRegister = (frmAccountRegisterGroupSummary)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.AccountRegisterGroupSummary, true);

            AccountRegisterVoucherTypeEntity selectedItem = (AccountRegisterVoucherTypeEntity)e.SelectedItem.RowObject;
            // For a row with VoucherName "Sales", the opened window's title becomes "Sales -
            // Register". ParentVoucherTypeId is cast back to the enum.
            accountRegister.LoadReport(this.StartDate, this.EndDate, (VoucherTypeEnum)selectedItem.ParentVoucherTypeId, selectedItem.VoucherName);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            AccountRegisterVoucherTypeEntity accountLedger = (AccountRegisterVoucherTypeEntity)e.Model;
            // Only the debit and credit columns are reformatted, using the business amount format.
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
        /// For a group "Sales" with debits 200/300 and credits 0/50, the footer becomes "Sales
        /// total debit= 500 credit= 50" and the header becomes "Sales..(count 2)". The footer is
        /// built first, so it keeps the plain header.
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

                    AccountRegisterVoucherTypeEntity billwiseOUT = item.RowObject as AccountRegisterVoucherTypeEntity;
                    debitAmount += billwiseOUT.DebitAmount;
                    creditAmount += billwiseOUT.CreditAmount;
                    count += 1;
                }
                group.Footer = string.Format("{0} total debit= {1} credit= {2}", group.Header,
                    debitAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat),
                    creditAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat));

                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        /// <summary>
        /// Shows the list's print preview, then runs the base print step.
        /// </summary>
        public override void Print()
        {
            customObjectListViewControl.ShowPrintPreview();
            base.Print();
        }

        #endregion

        /// <summary>
        /// Disposes the designer container only when disposing and it exists, then hands off to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same layout as the group summary form. This one registers no FormClosedCompleted
        /// handler.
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
            // frmAccountRegisterVoucherType
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmAccountRegisterVoucherType";
            this.Text = "Register - Voucher Type";
            this.Title = "Register - Voucher Type";
            this.WindowState = FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

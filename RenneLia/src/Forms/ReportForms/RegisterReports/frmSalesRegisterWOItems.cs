/*
 * Shows sales register rows without item detail for the StartDate–EndDate range, grouped in an
 * ObjectListView with formatted amounts and per-group totals. RefreshReport starts a background
 * load: DoLoadReportAsyncRecords fills lstSalesRegister off the UI thread, and
 * LoadReportAsyncRecords_Completed builds columns and binds that list. Binding triggers the group
 * and cell-format handlers wired in the constructor. Double-clicking a row opens its voucher, and
 * closing that window reloads the report. Print sends the same list to an RDLC preview, and the
 * footer buttons open related register windows.
 */
using BrightIdeasSoftware;
using RenneLia;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities.RegisterEntity;
using RenneLia.Reports.OnScreen.BAL;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Reports.Entities;
using Microsoft.Reporting.WinForms;
using RenneLia.ReportForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.RegisterReports
{
    /// <summary>
    /// To show the Sales Register
    /// </summary>
    public partial class frmSalesRegisterWOItem : BaseReportForm
    {
        /// <summary>
        /// Rows of the last load, replaced as a whole by each background load; it starts empty, so
        /// a print before the first load finishes gets an empty list.
        /// </summary>
        private List<SalesRegisterWOItemEntity> lstSalesRegister;
        private SalesRegisterReportBAL salesRegisterReportBAL;
        /// <summary>
        /// Created in code rather than the designer, then docked into pnlMain to fill the area
        /// between the header and the footer.
        /// </summary>
        private ctlCustomObjectListViewControl customObjectListViewControl;
        /// <summary>
        /// Voucher window opened by the last double-click, kept so its close handler can detach
        /// itself.
        /// </summary>
        private BaseWindow frmOpen;
        /// <summary>
        /// Constructor to initialize the Sales Register
        /// </summary>
        public frmSalesRegisterWOItem()
        {
            InitializeComponent();
            DateFilter = DateFilterTypeEnum.FinancialDate;
            CanPrint = true;
            DateFilter = DateFilterTypeEnum.FinancialDate;
            CanPrint = true;
            // The list control must be in pnlMain and assigned to ReportListViewControl before
            // RefreshReport at the end of the constructor.
            customObjectListViewControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(this.customObjectListViewControl);
            this.salesRegisterReportBAL = new SalesRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstSalesRegister = new List<SalesRegisterWOItemEntity>();
            ReportListViewControl = customObjectListViewControl;
            this.customObjectListViewControl.Dock = DockStyle.Fill;
            this.customObjectListViewControl.BringToFront();
            // The handlers are attached before the first RefreshReport, so the first binding is
            // already grouped and formatted.
            this.customObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            this.customObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            this.customObjectListViewControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            // With groups on, the group handler's totals footer and count header are shown for
            // each group.
            customObjectListViewControl.OLVListControl.ShowGroups = true;
            RefreshReport();
        }
        #region Customized methods

        /// <summary>
        /// To load the Sales Register
        /// </summary>
        /// <param name="startDate">Start date of the report</param>
        /// <param name="endDate">End date of the report</param>
        public void LoadReport(DateTime startDate, DateTime endDate)
        {
            // The dates must be set before RefreshReport, because the background load reads
            // StartDate and EndDate when it runs.
            StartDate = startDate;
            EndDate = endDate;
            SetDateCaption();
            RefreshReport();
        }

        /// <summary>Refreshes the report.</summary>
        public override void RefreshReport()
        {
            // Starts the background load, which ends in the two overrides below.
            LoadReportAsync();
            base.RefreshReport();
        }
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker, so it only replaces the list and touches no control; the
            // completion handler binds it.
            lstSalesRegister = this.salesRegisterReportBAL.GetSalesRegisterWOItem(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns come from the entity type, so column names match property names; the format
            // handler depends on that.
            Generator.GenerateColumns(this.customObjectListViewControl.OLVListControl, typeof(SalesRegisterWOItemEntity));
            this.customObjectListViewControl.OLVListControl.RebuildColumns();
            // SetObjects binds the fresh list, which raises the group and format handlers for the
            // new rows.
            this.customObjectListViewControl.OLVListControl.SetObjects(this.lstSalesRegister);
            customObjectListViewControl.Focus();
            
            base.LoadReportAsyncRecords_Completed(sender, e);
        }
        #endregion
        #region Events

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // Every row is bound from lstSalesRegister, so the row object is taken to be this
            // entity type.
            SalesRegisterWOItemEntity itemGroup = (SalesRegisterWOItemEntity)e.SelectedItem.RowObject;
            // Opening-account rows open no window, so double-clicking them does nothing.
            if (itemGroup.VoucherTypeId != (int)VoucherTypeEnum.OpeningAccount)
            {
                // The window is chosen by voucher type and opened on the voucher id; the close
                // subscription makes the report reload after an edit.
                frmOpen = WindowManager.GetAccountVoucherAlterInstanceByType(itemGroup.VoucherTypeId, itemGroup.VoucherId);

                frmOpen.FormClosedCompleted += FrmOpen_FormClosedCompleted;
            }
           
        }

        private void FrmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Detaches from the window held in frmOpen, then reloads so changes made there show in
            // the report.
            frmOpen.FormClosedCompleted -= FrmOpen_FormClosedCompleted;
            RefreshReport();
        }
        
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // The model is read through FormatRowEventArgs; a column not matched below keeps its
            // default text.
            SalesRegisterWOItemEntity itemGroup = (SalesRegisterWOItemEntity)((FormatRowEventArgs)e).Model;
            if (e.Column.Name == "Amount")
            {
                // Each amount uses the business amount format; for example, a format of "0.00"
                // shows 1234.5 as 1234.50.
                e.SubItem.Text = itemGroup.Amount.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "RoundOff")
            {
                e.SubItem.Text = itemGroup.RoundOff.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "BasicAmount")
            {
                e.SubItem.Text = itemGroup.BasicAmount.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "DiscountAmount")
            {
                e.SubItem.Text = itemGroup.DiscountAmount.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
           
            if (e.Column.Name == "IGST")
            {
                e.SubItem.Text = itemGroup.IGST.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "CGST")
            {
                e.SubItem.Text = itemGroup.CGST.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "SGST")
            {
                e.SubItem.Text = itemGroup.SGST.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            // Only this column name is compared without regard to case; the others must match
            // exactly.
            if (e.Column.Name.Equals("TaxRoundOff", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = itemGroup.TaxRoundOff.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "CESS")
            {
                e.SubItem.Text = itemGroup.CESS.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Freight")
            {
                e.SubItem.Text = itemGroup.Freight.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "InvoiceDate")
            {
                // Dates use the business date format in place of the default DateTime text.
                e.SubItem.Text = itemGroup.InvoiceDate.ToString(
                    SettingVariables.Business.DateFormat);
                return;
            }
        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // Each group gets fresh totals, so the sums never run across groups.
            foreach (OLVGroup grp in e.Groups)
            { 
                 // Totals cover eight amount fields; CESS and TaxRoundOff are formatted in cells
                 // but not summed here.
                 int count = 0;
                 decimal amount=0.0M;
                 decimal basicAmount=0.0m;
                 decimal discount=0.0m;
                 decimal freightAmount=0.0m;
                decimal roundOff=0.0m;
                 decimal igst = 0.0m;
                 decimal cgst = 0.0m;
                decimal sgst = 0.0m;
                foreach (OLVListItem item in grp.Items)
                    {
                        SalesRegisterWOItemEntity itemGroup = item.RowObject as SalesRegisterWOItemEntity;

                        amount +=itemGroup.Amount;
                        basicAmount += itemGroup.BasicAmount;
                        discount += itemGroup.DiscountAmount;
                        freightAmount += itemGroup.Freight;
                        roundOff += itemGroup.RoundOff;
                    igst += itemGroup.IGST;
                        cgst += itemGroup.CGST;
                        sgst += itemGroup.SGST;
                        count++;
                    }
                // The format indices are out of order: {1} is basic, {5}–{7} the GST parts, {8}
                // discount, {2} bill amount, {3} freight and {4} round off. The footer reads the
                // header before the next line appends the count.
                grp.Footer = string.Format("{0} total basic={1} IGST ={5} CGST= {6} SGST ={7} discount= {8} bill amount ={2} freight/other= {3} round off= {4} ", grp.Header, basicAmount.ToString(SettingVariables.Business.AmountFormat), amount.ToString(SettingVariables.Business.AmountFormat), freightAmount.ToString(SettingVariables.Business.AmountFormat), roundOff.ToString(SettingVariables.Business.AmountFormat),igst.ToString(SettingVariables.Business.AmountFormat), cgst.ToString(SettingVariables.Business.AmountFormat), sgst.ToString(SettingVariables.Business.AmountFormat), discount.ToString(SettingVariables.Business.AmountFormat));
                // Example: a group "Cash" with rows of amount 100 and 50 gets the header
                // "Cash..(count 2)" and a footer showing bill amount 150.
                grp.Header = string.Format("{0}..(count {1})", grp.Header, count);
            }

           
        }

        /// <summary>
        /// To print the Sales Register
        /// </summary>
        public override void Print()
        {
            // The preview opens only when a list exists; base.Print still runs either way.
            if (lstSalesRegister != null)
            {
                var frm = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);
                // The RDLC file is looked up in a ReportFiles folder beside the running
                // executable.
                string rdlcPath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "ReportFiles");
                rdlcPath = Path.Combine(rdlcPath, "rptSalesRegisterWOItem.rdlc");

                List<ReportParameter> reportParameters = new List<ReportParameter>();
                // The dates are passed as text in the current culture's default DateTime format.
                reportParameters.Add(new ReportParameter("FromDate", StartDate.ToString()));
                reportParameters.Add(new ReportParameter("ToDate", EndDate.ToString()));
                List<ReportDataSource> reportData = new List<ReportDataSource>();
                // The data source name must match the dataset name declared in the RDLC file, or
                // the report gets no rows.
                reportData.Add(new ReportDataSource("DataSetSalesRegWOItem", lstSalesRegister));
                frm.ReportData(Title, rdlcPath, reportData,reportParameters);
            }
            base.Print();
        }
        private void frmAccountRegister_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Tells WindowManager this instance is closed, so it can be opened again.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Sales_Register_WOItems);
        }
        #endregion

        private void tsbPurchaseRegister_Click(object sender, EventArgs e)
        {
            // Opens the purchase register from this form's footer bar.
            WindowManager.OpenWindow(WindowManager.WindowInstances.PurchaseRegister,true);
        }

        private void tsbSalesReturnRegister_Click(object sender, EventArgs e)
        {
            // Opens the sales return register without items.
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesReturn_RegisterWOItem,true);

        }

        private void tsbSalesRegisterWithItem_Click(object sender, EventArgs e)
        {
            // Opens the sales register with items, the detailed companion of this report.
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesRegister,true);

        }
    }
}

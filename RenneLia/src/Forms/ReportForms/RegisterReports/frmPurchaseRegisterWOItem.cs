/*
 * Shows a purchase register for a date range as a grouped list, with per-group totals, and can
 * print the same rows through an RDLC report. Rows are fetched on a background worker
 * (DoLoadReportAsyncRecords). They are bound to the list when that worker completes. Cell
 * formatting and group footers are applied through events raised by the list control.
 * Double-clicking a row opens its voucher for editing, and closing that voucher reloads the
 * report. The loaded list is shared by the list view and Print, so Print sees whatever the last
 * refresh fetched.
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
using RenneLia.Reports.Entities.RegisterEntity;
using RenneLia.Reports.OnScreen.BAL;
using RenneLia.Utility;
using RenneLia.ReportForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.RegisterReports
{
    public class frmPurchaseRegisterWOItem : BaseReportForm
    {
        private List<PurchaseRegisterWOItemEntity> lstPurchaseRegister;
        private PurchaseRegisterReportBAL purchaseRegisterReportBAL;
        private ctlCustomObjectListViewControl customObjectListViewControl;
        private IContainer components = null;
        private NormalPanel pnlMain;
        /// <summary>
        /// Holds the voucher window opened by the last double-click, so its close handler can
        /// unsubscribe from it.
        /// </summary>
        private BaseWindow frmOpen = null;
        public frmPurchaseRegisterWOItem()
        {
            InitializeComponent();
            this.DateFilter = DateFilterTypeEnum.DateRange;
            CanPrint = true;
            DateFilter = DateFilterTypeEnum.DateRange;
            CanPrint = true;
            customObjectListViewControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(customObjectListViewControl);
            // The business object captures the global user, business and year ids once, at
            // construction.
            purchaseRegisterReportBAL = new PurchaseRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstPurchaseRegister = new List<PurchaseRegisterWOItemEntity>();
            // Hands the list control to the base report form.
            ReportListViewControl = customObjectListViewControl;
            customObjectListViewControl.Dock = DockStyle.Fill;
            customObjectListViewControl.BringToFront();

            customObjectListViewControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            customObjectListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            customObjectListViewControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            customObjectListViewControl.OLVListControl.ShowGroups = true;
            // Loads immediately with whatever StartDate and EndDate the base form holds at this
            // point.
            RefreshReport();
        }

        /// <summary>
        /// Sets the range and its caption before refreshing, because the worker reads StartDate and
        /// EndDate when it runs.
        /// </summary>
        public void LoadReport(DateTime startDate, DateTime endDate)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;

            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// Runs as the worker's DoWork step, so it only fills the list and touches no controls.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstPurchaseRegister = purchaseRegisterReportBAL.GetPurchaseRegisterWOItem(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Runs after the fetch. Columns are regenerated from the entity type and rebuilt before
        /// SetObjects, so the rows bind to the current column set.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            Generator.GenerateColumns(customObjectListViewControl.OLVListControl, typeof(PurchaseRegisterWOItemEntity));
            customObjectListViewControl.OLVListControl.RebuildColumns();
            customObjectListViewControl.OLVListControl.SetObjects(lstPurchaseRegister);
            customObjectListViewControl.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            PurchaseRegisterWOItemEntity selectedEditableReconEntity = (PurchaseRegisterWOItemEntity)e.SelectedItem.RowObject;
            // Rows with VoucherTypeId 8 open no window on double-click.
            if (selectedEditableReconEntity.VoucherTypeId != 8) //Not JV
            {
                frmOpen = WindowManager.GetAccountVoucherAlterInstanceByType(selectedEditableReconEntity.VoucherTypeId, selectedEditableReconEntity.VoucherId);
                // Listening for the close lets the report reload, so edits made in the voucher
                // show up.
                frmOpen.FormClosedCompleted += FrmOpen_FormClosedCompleted;
            }
        }

        private void FrmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribes first, so a window that is reopened later does not trigger duplicate
            // refreshes.
            frmOpen.FormClosedCompleted -= FrmOpen_FormClosedCompleted;
            RefreshReport();
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // The cast works because the handler reads the row model through the base row-event
            // type. Columns not matched below keep their default text.
            PurchaseRegisterWOItemEntity row = ((FormatRowEventArgs)e).Model as PurchaseRegisterWOItemEntity;
            // Column names are compared exactly, except TaxRoundOff, which ignores case. Amounts
            // use the business amount format and InvoiceDate uses the business date format.
            if (e.Column.Name == "Amount")
                e.SubItem.Text = row.Amount.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "BasicAmount")
                e.SubItem.Text = row.BasicAmount.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "RoundOff")
                e.SubItem.Text = row.RoundOff.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "DiscountAmount")
                e.SubItem.Text = row.DiscountAmount.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "IGST")
                e.SubItem.Text = row.IGST.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "CGST")
                e.SubItem.Text = row.CGST.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "SGST")
                e.SubItem.Text = row.SGST.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name.Equals("TaxRoundOff", StringComparison.OrdinalIgnoreCase))
                e.SubItem.Text = row.TaxRoundOff.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "CESS")
                e.SubItem.Text = row.CESS.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "Freight")
                e.SubItem.Text = row.Freight.ToString(SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "InvoiceDate")
                e.SubItem.Text = row.InvoiceDate.ToString(SettingVariables.Business.DateFormat);

        }
        /// <summary>
        /// Runs after the list builds its groups. It walks every row in each group to total eight
        /// amount fields, then writes a footer and a counted header.
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                // The sums and count restart at zero for each group, so totals never carry over
                // between groups.
                decimal sumBasic = 0, sumInvoice = 0, sumframt = 0, sumDisc = 0, sumRoundOff = 0, sumIgst = 0, sumCgst = 0, sumSgst = 0;

                foreach (OLVListItem item in group.Items)
                {
                    PurchaseRegisterWOItemEntity obj = item.RowObject as PurchaseRegisterWOItemEntity;
                    sumInvoice += obj.Amount;
                    sumBasic += obj.BasicAmount;

                    sumDisc += obj.DiscountAmount;
                    sumframt += obj.Freight;
                    sumRoundOff += obj.RoundOff;

                    sumIgst += obj.IGST;
                    sumCgst += obj.CGST;
                    sumSgst += obj.SGST;
                    count++;
                }

                // Placeholders are positional: {1} basic, {5}-{7} IGST/CGST/SGST, {8} discount,
                // {2} invoice amount, {3} freight, {4} round off. The footer must be built before
                // the header is rewritten, because it embeds the original header.
                group.Footer = String.Format("{0} total basic ={1} IGST ={5} CGST= {6} SGST ={7} discount= {8} invoice amount ={2} freight/other= {3} round off= {4}",
                 group.Header, sumBasic.ToString(SettingVariables.Business.AmountFormat), sumInvoice.ToString(SettingVariables.Business.AmountFormat),
                 sumframt.ToString(SettingVariables.Business.AmountFormat), sumRoundOff.ToString(SettingVariables.Business.AmountFormat),
                  sumIgst.ToString(SettingVariables.Business.AmountFormat), sumCgst.ToString(SettingVariables.Business.AmountFormat), sumSgst.ToString(SettingVariables.Business.AmountFormat),
                  sumDisc.ToString(SettingVariables.Business.AmountFormat)
                  );
                // For example, a group with header "Cash" and 3 rows becomes "Cash..(count 3)".
                group.Header = String.Format("{0}..(count {1})", group.Header, count);
            }
        }

        /// <summary>
        /// Previews only when the list exists. base.Print still runs either way.
        /// </summary>
        public override void Print()
        {
            if (lstPurchaseRegister != null)
            {
                // Opens the report preview window through WindowManager.
                frmReportPreview reportPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
                // The RDLC file is resolved from a ReportFiles folder beside the executable.
                string reportPath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "ReportFiles");
                reportPath = Path.Combine(reportPath, "rptPurchaseRegisterWOItem.rdlc");
                List<ReportParameter> reportParameters = new List<ReportParameter>();
                // Dates are passed using DateTime's default ToString, so their text follows the
                // current culture.
                reportParameters.Add(new ReportParameter("FromDate", StartDate.ToString()));
                reportParameters.Add(new ReportParameter("ToDate", EndDate.ToString()));
                List<ReportDataSource> reportDataSources = new List<ReportDataSource>();
                // The name "DataSetPurRegWOItem" must match the dataset name defined in the RDLC
                // file, or the report gets no data.
                reportDataSources.Add(new ReportDataSource("DataSetPurRegWOItem", lstPurchaseRegister));
                reportPreview.ReportData(Title, reportPath, reportDataSources, reportParameters);
            }
            base.Print();
        }

        /// <summary>
        /// Wired in InitializeComponent. It tells WindowManager that this register window has
        /// closed.
        /// </summary>
        private void frmAccountRegister_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Purchase_Register_WOItems);
        }

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on explicit disposal, then lets the base form release
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Docking is applied in reverse child order. Putting pnlMain at index 0 last makes it fill
        /// the space left by the header and footer panels.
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
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 549);
            this.pnlMain.TabIndex = 35;
            // 
            // frmPurchaseRegisterWOItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmPurchaseRegisterWOItem";
            this.Text = "Purchase Register W/o Items";
            this.Title = "Purchase Register W/o Items";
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

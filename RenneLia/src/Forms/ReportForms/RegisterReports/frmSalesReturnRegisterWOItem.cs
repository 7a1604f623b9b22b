/*
 * Shows the sales return register (without item lines) as a grouped list for the chosen date
 * range, and opens a voucher for editing when its row is double-clicked. Rows are fetched through
 * the report BAL in the base form's background load and shown in the completed handler, which
 * rebuilds the columns and binds the list. Cell formatting and group footers use the business
 * amount and date formats. When an opened voucher window closes, the report reloads, so edits show
 * up in the list.
 */
using RenneLia;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Reports.Entities.RegisterEntity;
using RenneLia.Reports.OnScreen.BAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common = RenneLia.Common;

namespace RenneLia.Forms.ReportForms.RegisterReports
{
    public class frmSalesReturnRegisterWOItem : BaseReportForm
    {
        #region PRIVATE VARIABLES

        /// <summary>
        /// Filled in the background load, then read by the completed handler to bind the list and
        /// by Print to decide whether to preview.
        /// </summary>
        private List<SalesReturnRegisterWOItemEntity> lstSalesReturnRegister;
        private SalesReturnRegisterReportBAL salesReturnRegisterReportBAL;
        private ctlCustomObjectListViewControl customObjectListViewControl;
        /// <summary>
        /// Holds the voucher window opened by the latest double-click, so its close handler can
        /// unsubscribe from it.
        /// </summary>
        private BaseWindow frmOpen;
        private System.ComponentModel.IContainer components = null;
        private NormalPanel pnlMain;
        #endregion PRIVATE VARIABLES

        #region CONSTRUCTOR

        public frmSalesReturnRegisterWOItem()
        {
            InitializeComponent();
            this.DateFilter = DateFilterTypeEnum.BillDate;
            this.CanPrint = true;
            this.DateFilter = DateFilterTypeEnum.BillDate;
            this.CanPrint = true;
            // The list control is created in code and docked into pnlMain, and is handed to the
            // base form through ReportListViewControl.
            customObjectListViewControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(customObjectListViewControl);
            // The BAL is scoped to the global user, business and year ids read at construction
            // time.
            salesReturnRegisterReportBAL = new SalesReturnRegisterReportBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
            lstSalesReturnRegister = new List<SalesReturnRegisterWOItemEntity>();
            ReportListViewControl = customObjectListViewControl;
            customObjectListViewControl.Dock = DockStyle.Fill;
            customObjectListViewControl.BringToFront();
            customObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            customObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            customObjectListViewControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            customObjectListViewControl.OLVListControl.ShowGroups = true;
            // Loads the report as soon as the form opens, using whatever StartDate and EndDate the
            // base form already holds.
            RefreshReport();
        }

        #endregion CONSTRUCTOR

        #region PUBLIC METHODS

        /// <summary>
        /// Sets the range and caption before refreshing, because the background fetch reads
        /// StartDate and EndDate.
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
            // Only starts the load; rows arrive later through DoLoadReportAsyncRecords and
            // LoadReportAsyncRecords_Completed.
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs as the DoWork step, so it only fetches data and does not touch any controls.
            lstSalesReturnRegister = salesReturnRegisterReportBAL.GetSalesReturnRegisterWOItem(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are regenerated from the entity type on every load, and RebuildColumns
            // applies them before SetObjects binds the fetched rows.
            BrightIdeasSoftware.Generator.GenerateColumns(customObjectListViewControl.OLVListControl, typeof(SalesReturnRegisterWOItemEntity));
            customObjectListViewControl.OLVListControl.RebuildColumns();
            customObjectListViewControl.OLVListControl.SetObjects(lstSalesReturnRegister);
            customObjectListViewControl.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            var selectedData = ((SalesReturnRegisterWOItemEntity)e.SelectedItem.RowObject);
            // Journal vouchers are skipped, so double-clicking one opens nothing.
            if (selectedData.VoucherTypeId != (int)VoucherTypeEnum.JournalVoucher)
            {
                frmOpen = WindowManager.GetAccountVoucherAlterInstanceByType(selectedData.VoucherTypeId, selectedData.VoucherId);
                // The close event triggers a reload, so changes made in the voucher window appear
                // in the register.
                frmOpen.FormClosedCompleted += FrmOpen_FormClosedCompleted;
            }
        }

        #region FrmOpen_FormClosedCompleted

        /// <summary>
        /// FrmOpen_FormClosedCompleted
        /// </summary>
        private void FrmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribes first, so a reused window instance does not fire this refresh more than
            // once.
            frmOpen.FormClosedCompleted -= FrmOpen_FormClosedCompleted;
            RefreshReport();
        }

        #endregion FrmOpen_FormClosedCompleted

        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // FormatCellEventArgs derives from FormatRowEventArgs, so this cast gives access to
            // the row's model object.
            SalesReturnRegisterWOItemEntity row = ((BrightIdeasSoftware.FormatRowEventArgs)e).Model as SalesReturnRegisterWOItemEntity;

            // Only the named columns are reformatted; all others keep the text generated from the
            // entity. TaxRoundOff is matched ignoring case, while the other names must match
            // exactly.
            if (e.Column.Name == "Amount")
                e.SubItem.Text = row.Amount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "RoundOff")
                e.SubItem.Text = row.RoundOff.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "BasicAmount")
                e.SubItem.Text = row.BasicAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "DiscountAmount")
                e.SubItem.Text = row.DiscountAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "IGST")
                e.SubItem.Text = row.IGST.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "CGST")
                e.SubItem.Text = row.CGST.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "SGST")
                e.SubItem.Text = row.SGST.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name.Equals("TaxRoundOff", StringComparison.OrdinalIgnoreCase))
                e.SubItem.Text = row.TaxRoundOff.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "CESS")
                e.SubItem.Text = row.CESS.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "Freight")
                e.SubItem.Text = row.Freight.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            else if (e.Column.Name == "InvoiceDate")
                e.SubItem.Text = row.InvoiceDate.ToString(Common.Settings.SettingVariables.Business.DateFormat);
        }

        private void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            // Each group is totalled only from the rows it holds, so the footer figures follow the
            // current grouping.
            foreach (BrightIdeasSoftware.OLVGroup group in e.Groups)
            {
                Int32 itemCount = 0;
                decimal totalamount = 0, totalBasicAmount = 0, totalDiscountAmount = 0, totalFreightAmount = 0, totalRoundoffAmount = 0,
                    totalIGST = 0, totalCGST = 0, totalSGST = 0;
                foreach (BrightIdeasSoftware.OLVListItem item in group.Items)
                {
                    var selected = (item.RowObject as SalesReturnRegisterWOItemEntity);

                    totalamount += selected.Amount;
                    totalBasicAmount += selected.BasicAmount;
                    totalDiscountAmount += selected.DiscountAmount;
                    totalFreightAmount += selected.Freight;
                    totalRoundoffAmount += selected.RoundOff;
                    totalIGST += selected.IGST;
                    totalCGST += selected.CGST;
                    totalSGST += selected.SGST;

                    itemCount = itemCount + 1;
                }

                // Reads group.Header before the next line rewrites it, so the footer starts with
                // the plain header. The format indices are not in argument order: the footer shows
                // basic, IGST, CGST, SGST, discount, then bill amount, freight and round off.
                group.Footer = string.Format("{0} total basic={1} IGST ={5} CGST= {6} SGST ={7} discount= {8} bill amount ={2} freight/other= {3} round off= {4} ", group.Header, totalBasicAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat), totalamount.ToString(Common.Settings.SettingVariables.Business.AmountFormat), totalFreightAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat), totalRoundoffAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat), totalIGST.ToString(Common.Settings.SettingVariables.Business.AmountFormat), totalCGST.ToString(Common.Settings.SettingVariables.Business.AmountFormat), totalSGST.ToString(Common.Settings.SettingVariables.Business.AmountFormat), totalDiscountAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat));
                // For example, a group with header "X" and 3 rows becomes "X..(count 3)".
                group.Header = string.Format("{0}..(count {1})", group.Header, itemCount);
            }
        }

        public override void Print()
        {
            // The preview is skipped when the fetch left the list null, but base.Print is still
            // called either way.
            if (lstSalesReturnRegister != null)
            {
                customObjectListViewControl.ShowPrintPreview();
            }
            base.Print();
        }

        /// <summary>
        /// Wired in InitializeComponent; it tells WindowManager that this form's window slot is
        /// closed.
        /// </summary>
        private void frmAccountRegister_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesReturn_RegisterWOItem);
        }

        #endregion PUBLIC METHODS

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only frees the designer container when called from Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlHeaderTitle and normalPanelFooter come from the base form; this method only adjusts
        /// them and adds pnlMain. Calling SetChildIndex(…, 0) in turn leaves pnlMain first in
        /// z-order. WinForms docks that control last, so its Fill takes the space left between the
        /// header and the footer.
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
            // frmSalesReturnRegisterWOItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmSalesReturnRegisterWOItem";
            this.Text = "Sales Return Register W/o Items";
            this.Title = "Sales Return Register W/o Items";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmAccountRegister_FormClosedCompleted);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}

/*
 * Shows purchase returns in a grouped object list view and opens a chosen one for editing. The
 * constructor builds the list control inside pnlMain, wires its format, group and double-click
 * events, hands it to the base report form and starts the first load through RefreshReport.
 * DoLoadReportAsyncRecords fetches the rows for StartDate to EndDate into lstPurchase.
 * LoadReportAsyncRecords_Completed then rebuilds the columns and binds that same list, which Print
 * later reuses as its report data source. Double-clicking a row opens the purchase return form for
 * it and closes this list, and closing tells WindowManager the list window is gone.
 */
#region NameSpaces

using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using RenneLia;
using RenneLia.Common.Settings;
using RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL;
using RenneLia.Reports.Entities.ListReportEntity;

using RenneLia.InventoryForms.PurchaseForms;

using RenneLia.Core.CustomControls;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using System.Collections.Generic;
using BrightIdeasSoftware;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.EventArguments;

#endregion NameSpaces

namespace RenneLia.ReportForms.Lists
{
    /// <summary>
    /// Purchase return list form lists out the purchase returns entered
    /// </summary>
    public partial class frmPurchaseReturnList : BaseReportForm
    {
        #region Variables

        /// <summary>
        /// Rows from the latest load, shared by the load, the binding and Print; null until a load
        /// has run its work step, which is why Print checks it.
        /// </summary>
        private List<PurchaseReturnListEntity> lstPurchase;
        ctlCustomObjectListViewControl listControl;
        frmPurchaseReturn purchaseReturnForm;

        #endregion Variables

        #region Constructors

        public frmPurchaseReturnList()
        {
            InitializeComponent();
            // The date filter is set before the first load, which starts at the end of this
            // constructor.
            this.DateFilter = Enums.DateFilterTypeEnum.AllDates;

            listControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;

            listControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);

            // Groups stay off until a load completes and columns exist; the completion handler
            // turns them on.
            listControl.OLVListControl.ShowGroups = false;

            this.ReportListViewControl = listControl;

            // Loading starts at construction, so the list fills without the user asking.
            this.RefreshReport();
        }

        #endregion Constructors

        #region Events

        private void frmPurchaseReturnList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.PurchaseReturn_Inventory_List);
        }

        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            PurchaseReturnListEntity lstEntity = (PurchaseReturnListEntity)((FormatRowEventArgs)e).Model;
            // Only NetAmount and InvoiceDate get the business amount and date formats; every other
            // cell keeps its default text.
            if (e.Column.Name == "NetAmount")
            {
                e.SubItem.Text = lstEntity.NetAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "InvoiceDate")
            {
                e.SubItem.Text = lstEntity.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
            }
        }

        /// <summary>
        /// For each group, NetAmount is totalled and rows are counted, then the footer and header
        /// are rewritten. The footer is set first because it reuses the unchanged header: header
        /// "A" with rows of 10 and 5.5 gives footer "A total value=" plus 15.5 in AmountFormat,
        /// then header "A..(count 2)".
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0; decimal totvalue = 0;
                foreach (OLVListItem item in group.Items)
                {
                    PurchaseReturnListEntity lstEntity = item.RowObject as PurchaseReturnListEntity;
                    totvalue += lstEntity.NetAmount;
                    count++;
                    if (item.Text.StartsWith(string.Format("{0}", '\u0012')) && item.Text.EndsWith(string.Format("{0}", '\u0012')))
                    {
                        item.Font = new System.Drawing.Font(item.Font, System.Drawing.FontStyle.Bold);
                    }
                }
                group.Footer = string.Format("{0} total value={1}", group.Header, totvalue.ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        #endregion Events

        #region Functions

        public override void RefreshReport()
        {
            // Starts the asynchronous load; the rows are fetched in DoLoadReportAsyncRecords and
            // bound in LoadReportAsyncRecords_Completed.
            LoadReportAsync();
            base.RefreshReport();
        }

        public override void Print()
        {
            // A preview opens only once a load has produced lstPurchase; base.Print runs either
            // way.
            if (lstPurchase != null)
            {
                frmReportPreview x = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);
                string reportPath = System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                reportPath = System.IO.Path.Combine(reportPath, "rptPurchaseList.rdlc");
                List<Microsoft.Reporting.WinForms.ReportDataSource> rptDataSources = new List<Microsoft.Reporting.WinForms.ReportDataSource>();
                // The data set name must match the one the rptPurchaseList.rdlc report file
                // expects.
                rptDataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetPurchaseList", lstPurchase));
                x.ReportData(Title, reportPath, rptDataSources, null);
            }

            base.Print();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Work step of the load: fetches the returns between StartDate and EndDate for the
            // current user, business and year.
            lstPurchase = new PurchaseReturnReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                GetAllPurchaseReturns(StartDate, EndDate);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a failed load the error text is shown and the list keeps whatever it showed
            // before.
            if (e.Error != null)
            {
                ShowMessage(e.Error.Message);
                return;
            }

            // Columns are generated again from the entity type on every successful load. Grouping is then
            // enabled and the objects are bound.
            Generator.GenerateColumns(listControl.OLVListControl, typeof(PurchaseReturnListEntity));

            listControl.OLVListControl.ShowGroups = true;
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstPurchase);
            listControl.Focus();
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // A null row object leaves the list open and does nothing.
            PurchaseReturnListEntity item = (PurchaseReturnListEntity)e.SelectedItem.RowObject;

            if (item != null)
            {
                purchaseReturnForm = (frmPurchaseReturn)WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase_Return, true, false);
                purchaseReturnForm.LoadPurchaseReturn(item.PurchaseReturnId);

                // The list closes once the editor has the return loaded; FormClosed then reports
                // the window closed.
                this.Close();
            }
        }

        private void frmPurchaseReturnList_Load(object sender, EventArgs e)
        {
            pnlMain.Focus();
        }

        #endregion Functions
    }
}

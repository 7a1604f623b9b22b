/*
 * Shows the purchases in the form's date range as a grouped, sortable list that the user can print
 * or drill into. The constructor places a list control in pnlMain and calls RefreshReport.
 * RefreshReport loads the rows on a background worker through PurchaseReportBAL into lstPurchase.
 * The completion handler then builds the columns from PurchaseListEntity and binds that same list.
 * Group totals and cell formatting are done in list-control event handlers. Print passes
 * lstPurchase to an RDLC preview, and a double-click opens the chosen purchase and closes this
 * list.
 */
#region Gist

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL;
using RenneLia.Reports.Entities.ListReportEntity;
using BrightIdeasSoftware;
using RenneLia.CoreControls.ReportControls;
using RenneLia.InventoryForms.Purchase;

#endregion Gist
namespace RenneLia.ReportForms.Lists
{
    public partial class frmPurchaseList : BaseReportForm
    {
        List<PurchaseListEntity> lstPurchase;
        ctlCustomObjectListViewControl listControl;
        frmPurchase purchaseForm;
        public frmPurchaseList()
        {
            InitializeComponent();
            // Set before the first RefreshReport call, so the initial load already runs with the
            // current financial year filter.
            DateFilter = DateFilterTypeEnum.ThisFinYear;
            listControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
            listControl.BindGroupEventArgs += new EventHandler<BrightIdeasSoftware.CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            listControl.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            // Groups stay off until LoadReportAsyncRecords_Completed has generated the columns and
            // turns them on.
            listControl.OLVListControl.ShowGroups = false;
            this.ReportListViewControl = listControl;
            RefreshReport();
        }

        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // Only NetAmount and InvoiceDate get custom text, using the business formats; every
            // other column keeps the list's default rendering.
            PurchaseListEntity entity = (PurchaseListEntity)e.Model;
            if (e.Column.Name == "NetAmount")
            {
                e.SubItem.Text = entity.NetAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "InvoiceDate")
            {
                e.SubItem.Text = entity.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
            }
        }

        void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (var group in e.Groups)
            {
                // The count and the total are reset for each group, so every footer and header
                // reflects only that group's rows.
                int count = 0;
                decimal groupNetTotal = 0;
                foreach (var member in group.Items)
                {
                    var rowObject = member.RowObject as PurchaseListEntity;
                    groupNetTotal += rowObject.NetAmount;
                    count++;
                    // Rows whose text both starts and ends with the same control character are
                    // drawn in bold.
                    if (member.Text.StartsWith(string.Format("{0}", Convert.ToChar(18))) && member.Text.EndsWith(string.Format("{0}", Convert.ToChar(18))))
                    {
                        member.Font = new Font(member.Font, FontStyle.Bold);
                    }
                }
                // The footer is built before the header is rewritten, so it uses the plain header.
                // For example, a group "Cash" with three rows of 500 each gets the footer "Cash
                // total value=1500" (in AmountFormat) and the header "Cash..(count 3)".
                group.Footer = string.Format("{0} total value={1}", group.Header, ((decimal)groupNetTotal).ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        public override void Print()
        {
            // When nothing has been loaded yet, no preview opens and only base.Print runs.
            if (lstPurchase != null)
            {
                var frmReport = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);
                string path = Path.GetDirectoryName(Application.ExecutablePath);
                // The report file is read from a ReportFiles folder beside the executable.
                path = Path.Combine(path, @"ReportFiles");
                path = Path.Combine(path, @"rptPurchaseList.rdlc");
                List<ReportDataSource> reportDataSources = new List<ReportDataSource>();
                // This name must match the dataset name defined in rptPurchaseList.rdlc, or the
                // report finds no data.
                reportDataSources.Add(new ReportDataSource("DataSetPurchaseList", lstPurchase));
                frmReport.ReportData(Title, path, reportDataSources);
            }
            base.Print();
        }


        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker, so it only fills lstPurchase; the controls are
            // touched later, in the completion handler.
            PurchaseReportBAL purchaseReportBAL = new PurchaseReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstPurchase = purchaseReportBAL.GetAllPurchase(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // On failure the list keeps its previous contents and no columns are rebuilt.
                MessageBox.Show(e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Generator.GenerateColumns(listControl.OLVListControl, typeof(PurchaseListEntity));
            listControl.OLVListControl.ShowGroups = true;
            // ObjectListView groups by the primary sort column, so each group holds one
            // VoucherType, ordered inside by InvoiceDate.
            listControl.OLVListControl.PrimarySortColumn = ((OLVColumn)(this.listControl.OLVListControl.Columns["VoucherType"]));
            listControl.OLVListControl.SecondarySortColumn = ((OLVColumn)(this.listControl.OLVListControl.Columns["InvoiceDate"]));
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstPurchase);
            listControl.Focus();
        }

        void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            var purchaseList = (PurchaseListEntity)e.SelectedItem.RowObject;
            if (purchaseList != null)
            {
                // Loads the clicked record by its PurchaseId in the purchase window, then closes
                // this list.
                purchaseForm = (frmPurchase)WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase, true);
                purchaseForm.LoadPurchase(purchaseList.PurchaseId);
                this.Close();
            }
        }

        private void frmPurchaseList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Purchase_Inventory_List);
        }

        private void frmPurchaseList_Load(object sender, EventArgs e)
        {
            pnlMain.Focus();
        }

        private void tsbMonthlySummary_Click(object sender, EventArgs e)
        {
            // Both toolbar buttons open separate MIS windows and pass none of this form's dates or
            // rows.
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISMonthlyPurchaseSummary, true);
        }

        private void tsbDefaultSuppliers_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISDefaulterSupplierAccount, true);
        }
    }
}

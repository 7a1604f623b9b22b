/*
 * Lists sales for the selected date range in an object list view, sorted by voucher type and
 * invoice date, with per-group counts and totals. The constructor builds and docks the list
 * control, wires its format, grouping and double-click events, and starts the first load. The
 * background step fills lstSales, and the completion handler generates columns from
 * SalesListEntity and binds the rows. lstSales is shared by loading and printing. Deletion takes
 * three steps: Mark shows checkboxes, Delete asks for confirmation, and AfterYesNoMessageClose
 * deletes each checked sale and reloads.
 */
using BrightIdeasSoftware;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.InventoryForms.SalesForm;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Common.DeleteOperations;
using RenneLia.EventArguments;
using System.IO;
using RenneLia.Common.Resources;

namespace RenneLia.ReportForms.Lists
{
    public partial class frmSalesList : BaseReportForm
    {
        /// <summary>
        /// Rows from the last load; null until the first background load finishes, which is why
        /// Print checks it.
        /// </summary>
        private List<SalesListEntity> lstSales;
        private ctlCustomObjectListViewControl listControl;
        private frmSales salesForm;
        public frmSalesList()
        {
            InitializeComponent();
            // Set before the RefreshReport call below, so the first load already runs with this
            // filter.
            DateFilter = DateFilterTypeEnum.FinancialYear;
            listControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
            listControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            listControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            listControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            // Assigned before RefreshReport, so the list control is registered with the base form
            // when loading starts.
            ReportListViewControl = listControl;
            RefreshReport();

        }

        private void frmSalesListList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Sales_Inventory_List);
        }
        /// <summary>
        /// Only the NetAmount and InvoiceDate columns are reformatted using the business amount and
        /// date formats; other cells keep their default text.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            SalesListEntity objSalesList = (SalesListEntity)e.Model;
            if (e.Column.Name == "NetAmount")
            {
                e.SubItem.Text = objSalesList.NetAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "InvoiceDate")
            {
                e.SubItem.Text = objSalesList.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
            }
        }
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // For each group, sums NetAmount and counts rows: three sales of 100, 250 and 50 under
            // header H give the footer "H total value=400" (in the amount format) and the header
            // "H..(count 3)".
            foreach (OLVGroup g in e.Groups)
            {
                decimal total = 0;
                int count = 0;
                foreach (OLVListItem item in g.Items)
                {
                    SalesListEntity si = item.RowObject as SalesListEntity;

                    total += si.NetAmount;
                    count++;

                    // Rows whose text both starts and ends with character code 18 are shown in
                    // bold.
                    if ((item.Text.StartsWith(((char)18).ToString()) && item.Text.EndsWith(((char)18).ToString())))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }
                // The footer is built before the header is rewritten, so it uses the header
                // without the count suffix.
                g.Footer = string.Format("{0} total value={1}", g.Header, total.ToString(SettingVariables.Business.AmountFormat));
                g.Header = string.Format("{0}..(count {1})", g.Header, count);
            }

        }
        public override void RefreshReport()
        {
            // LoadReportAsync only starts the background work and does not wait, so lstSales may
            // still hold the previous load when base.RefreshReport runs.
            LoadReportAsync();
            base.RefreshReport();
        }

        public override void Print()
        {
            // Nothing is previewed until a load has filled lstSales, but base.Print is still
            // called.
            if (lstSales != null)
            {
                var frm = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true);
                var path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                path = Path.Combine(path, "rptSalesList.rdlc");
                var dataSet = new List<ReportDataSource>();
                // The data source name has to match the dataset name inside rptSalesList.rdlc,
                // which is read from the ReportFiles folder next to the executable.
                dataSet.Add(new ReportDataSource("DataSetSalesList", lstSales.OrderBy(o => o.VoucherType).ThenBy(t => t.InvoiceDate)));
                frm.ReportData(Title, path, dataSet);
            }
            base.Print();
        }
        #region DataGathering
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker and replaces lstSales with the sales between StartDate
            // and EndDate for the current user, business and year.
            lstSales = new SalesReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAllSales(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // On error the list is not rebound, so it keeps showing its previous rows.
                MessageBox.Show(e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Columns are regenerated on every load, and the VoucherType and InvoiceDate lookups
            // below rely on these generated columns existing before RebuildColumns and SetObjects
            // run.
            Generator.GenerateColumns(listControl.OLVListControl, typeof(SalesListEntity));
            listControl.OLVListControl.ShowGroups = true;
            listControl.OLVListControl.PrimarySortColumn = listControl.OLVListControl.Columns["VoucherType"];
            listControl.OLVListControl.SecondarySortColumn = listControl.OLVListControl.Columns["InvoiceDate"];
            listControl.OLVListControl.LastSortOrder = System.Windows.Forms.SortOrder.Descending;
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstSales);
            listControl.Focus();
        }

        #region Open Sales
        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            SalesListEntity selectedItem = (SalesListEntity)e.SelectedItem.RowObject;
            if (selectedItem != null)
            {
                // Opens the sales form, loads the chosen sale by its id, then closes this list.
                salesForm = (frmSales)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true, false);
                salesForm.LoadSales(selectedItem.SalesId);
                Close();
            }
        }
        #endregion


        #endregion

        private void frmSalesList_Load(object sender, EventArgs e)
        {
            pnlMain.Focus();
        }

        private void tsbDefaulterList_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISDefaulterBuyerAccount, true, false);

        }

        private void tsbMonthlySummary_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISMonthlySalesSummary, true, false);
        }

        private void tsbMark_Click(object sender, EventArgs e)
        {
            // Pressing Mark again hides the checkboxes.
            listControl.OLVListControl.CheckBoxes = !listControl.OLVListControl.CheckBoxes;
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Delete works only in checkbox mode; with no checked rows it returns silently, and
            // otherwise the answer to the confirmation arrives in AfterYesNoMessageClose.
            if (!listControl.OLVListControl.CheckBoxes)
            {
                ShowMessage("First click on mark");
                return;
            }
            if (listControl.OLVListControl.CheckedObjects == null || listControl.OLVListControl.CheckedObjects.Count == 0)
            {
                return;
            }
            ShowConfirmationMessage(this, "Multiple Delete", "Do you want to delete marked record(s)?");
        }
        public override void AfterYesNoMessageClose(WindowCloseEventArgs e)
        {
            if (e.Result == DialogResult.Yes)
            {
                int notDeleted = 0;
                SalesOperationsBAL bal = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                // Sales are deleted one at a time, and a sale counts as not deleted only when its
                // status is DeleteFail or DeleteError; with 5 checked and 2 failing, the message
                // reads "Failed to delete for 2 .".
                foreach (SalesListEntity item in listControl.OLVListControl.CheckedObjects)
                {
                    DeleteResult result = bal.DeleteSales(item.SalesId);
                    if (result.Status == DeleteResult.DeleteState.DeleteFail || result.Status == DeleteResult.DeleteState.DeleteError)
                    {
                        notDeleted++;
                    }
                }
                if (notDeleted > 0)
                {
                    ShowMessage(string.Format("Failed to delete for {0} .", notDeleted));
                }
                else
                {
                    ShowMessage(string.Format("Delete was successful."));
                }
                // The list reloads whether or not some deletes failed, so it shows the records
                // that remain.
                RefreshReport();
            }
        }

        private void tsbMultiPrintSalesVoucher_Click(object sender, EventArgs e)
        {
            // Opens the multi-voucher print selection and closes this list.
            WindowManager.OpenWindow(WindowManager.WindowInstances.MultiPrintVoucher_Select, true, false);
            Close();
        }
    }

}

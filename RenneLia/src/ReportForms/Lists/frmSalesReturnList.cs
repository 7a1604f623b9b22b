/*
 * Shows sales returns in a grouped object list view, opens one for editing on double-click, and
 * deletes the rows the user marks. RefreshReport starts the load, DoLoadReportAsyncRecords fills
 * lstSales, and LoadReportAsyncRecords_Completed rebuilds the columns and binds lstSales, which
 * Print also uses as its data source. Deletion takes three steps in order. Mark turns on check
 * boxes, and Delete Marked asks for confirmation. AfterYesNoMessageClose then deletes each checked
 * row through SalesReturnOperationsBAL and reloads the list.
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

using RenneLia.InventoryForms.SalesForms;

using RenneLia.Core.CustomControls;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using System.Collections.Generic;
using BrightIdeasSoftware;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.EventArguments;
using RenneLia.EventArguments;

#endregion NameSpaces

namespace RenneLia.ReportForms.Lists
{
    /// <summary>
    /// Sales return list form lists out the sales returns entered
    /// and allows the marked sales returns to be deleted
    /// </summary>
    public partial class frmSalesReturnList : BaseReportForm
    {
        #region Variables

        /// <summary>
        /// Rows from the latest load; null until a load has run its work step, so Print checks it
        /// before building a preview.
        /// </summary>
        private List<SalesReturnListEntity> lstSales;
        ctlCustomObjectListViewControl listControl;
        frmSalesReturn salesReturnForm;

        #endregion Variables

        #region Constructors

        public frmSalesReturnList()
        {
            InitializeComponent();
            // The filter is set before the first load, which this constructor starts at its end.
            this.DateFilter = Enums.DateFilterTypeEnum.AllDates;

            listControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;

            listControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);

            // Grouping stays off until the first load has generated columns; the completion
            // handler switches it on.
            listControl.OLVListControl.ShowGroups = false;

            this.ReportListViewControl = listControl;

            this.RefreshReport();
        }

        #endregion Constructors

        #region Events

        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            SalesReturnListEntity lstEntity = (SalesReturnListEntity)((FormatRowEventArgs)e).Model;
            // Only NetAmount and InvoiceDate are reformatted, using the business amount and date
            // formats; other cells keep their default text.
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
        /// Each group gets a NetAmount total in its footer and a row count in its header. The
        /// footer is built first from the untouched header: header "B" with rows of 20, 7 and 3
        /// gives footer "B total value=" plus 30 in AmountFormat, then header "B..(count 3)".
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0; decimal totvalue = 0;
                foreach (OLVListItem item in group.Items)
                {
                    SalesReturnListEntity lstEntity = item.RowObject as SalesReturnListEntity;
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
            LoadReportAsync();
            base.RefreshReport();
        }

        public override void Print()
        {
            // Nothing is previewed until a load has filled lstSales; base.Print still runs.
            if (lstSales != null)
            {
                frmReportPreview x = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);
                string reportPath = System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                reportPath = System.IO.Path.Combine(reportPath, "rptSalesReturnList.rdlc");
                List<Microsoft.Reporting.WinForms.ReportDataSource> rptDataSources = new List<Microsoft.Reporting.WinForms.ReportDataSource>();
                // The data set name must match the one rptSalesReturnList.rdlc expects.
                rptDataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetSalesReturnList", lstSales));
                x.ReportData(Title, reportPath, rptDataSources, null);
            }

            base.Print();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Work step of the load: fetches sales returns between StartDate and EndDate for the
            // current user, business and year.
            lstSales = new SalesReturnReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                GetAllSalesReturn(StartDate, EndDate);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load only shows the error text; columns and rows are left as they were.
            if (e.Error != null)
            {
                ShowMessage(e.Error.Message);
                return;
            }

            // Columns are generated again from the entity type on every successful load. Grouping is then
            // enabled and the objects are bound.
            Generator.GenerateColumns(listControl.OLVListControl, typeof(SalesReturnListEntity));

            listControl.OLVListControl.ShowGroups = true;
            listControl.OLVListControl.RebuildColumns();
            // The same lstSales instance is bound here, and Print later reads it, so both see one
            // list.
            listControl.OLVListControl.SetObjects(lstSales);
            listControl.Focus();
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            SalesReturnListEntity item = (SalesReturnListEntity)e.SelectedItem.RowObject;

            // With no row object the double-click does nothing and the list stays open.
            if (item != null)
            {
                salesReturnForm = (frmSalesReturn)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Return, true, false);
                salesReturnForm.LoadSalesReturn(item.SalesReturnId);


                // The list closes after the editor has loaded the chosen return.
                this.Close();
            }

        }

        private void frmSalesReturnList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesReturn_Inventory_List);
        }

        #endregion Functions

        private void tsbDelete_Click(object sender, EventArgs e)
        {

        }

        private void tsbMark_Click(object sender, EventArgs e)
        {
            // Marking is a toggle; Delete Marked refuses to run while check boxes are off.
            this.listControl.OLVListControl.CheckBoxes = !this.listControl.OLVListControl.CheckBoxes;
        }

        private void tsbDelete_Click_1(object sender, EventArgs e)
        {
            // Without marking turned on, the user gets a hint and nothing is deleted.
            if (!this.listControl.OLVListControl.CheckBoxes)
            {
                ShowMessage("First click on mark");
                return;
            }

            // With nothing checked the click returns without a message.
            if (listControl.OLVListControl.CheckedObjects == null || listControl.OLVListControl.CheckedObjects.Count == 0)
            {
                return;
            }

            // The answer comes back through AfterYesNoMessageClose, which does the deleting.
            ShowConfirmationMessage(this, "Multiple Delete", "Do you want to delete marked record(s)?");
        }

        public override void AfterYesNoMessageClose(WindowCloseEventArgs e)
        {
            // Only a Yes answer deletes; any other result leaves the data and the list untouched.
            if (e.Result == DialogResult.Yes)
            {
                int ndeleted = 0;
                // The checked rows are read here, after confirmation.
                var objects = this.listControl.OLVListControl.CheckedObjects;
                RenneLia.BAL.Inventory.Vouchers.SalesReturnOperationsBAL obj = new RenneLia.BAL.Inventory.Vouchers.SalesReturnOperationsBAL(GlobalVariables.UserId,
                            GlobalVariables.BusinessId, GlobalVariables.YearId);
                // Each row is deleted on its own; a failure on one row does not stop the rest.
                foreach (SalesReturnListEntity item in objects)
                {
                    var ret = obj.Delete(item.SalesReturnId);
                    // ndeleted counts rows whose delete returned DeleteError or DeleteFail, and
                    // any other status is treated as success. For example, three checked rows with
                    // one DeleteFail show "Failed to delete for 1 .".
                    if (ret.Status == RenneLia.Common.DeleteOperations.DeleteResult.DeleteState.DeleteError ||
                        ret.Status == RenneLia.Common.DeleteOperations.DeleteResult.DeleteState.DeleteFail)
                    {
                        ndeleted++;
                    }
                }

                if (ndeleted > 0)
                {
                    ShowMessage(string.Format("Failed to delete for {0} .", ndeleted));
                }
                else
                {
                    ShowMessage(string.Format("Delete was successful."));
                }

                // The list reloads after any confirmed delete, whatever the outcome, so it shows
                // the rows as they now stand.
                this.RefreshReport();
            }
        }
    }
}

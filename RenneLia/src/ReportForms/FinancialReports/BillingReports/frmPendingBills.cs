/*
 * Shows bills still pending in the selected date range as a list grouped by account, loaded
 * through the base report form's background load. The constructor builds the list control,
 * attaches its double-click, cell-format and group handlers, hands it to the base class and starts
 * the first load. DoLoadReportAsyncRecords fills lstPendingBills away from the UI. The completion
 * handler then generates columns from the entity type, groups them on AccountName and binds the
 * rows. Print sends that same collection to an RDLC preview, and the toolbar buttons open related
 * report windows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities.ReportListviewEntity;


namespace RenneLia.ReportForms.FinancialReports.BillingReports
{
    public partial class frmPendingBills : BaseReportForm
    {
        /// <summary>
        /// Built in code rather than by the designer and docked into pnlMain; the base class
        /// reaches it through ReportListViewControl.
        /// </summary>
        private ctlCustomObjectListViewControl pendingBillsControl;

        /// <summary>
        /// Holds the result of the last load. The background work writes it, and both the
        /// completion handler and Print read it; each refresh replaces the whole collection.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<PendingBillsReportEntity> lstPendingBills;

        public frmPendingBills()
        {
            this.InitializeComponent();

            // Set before the first RefreshReport, so the filter is already in place when the
            // initial load reads StartDate and EndDate.
            this.DateFilter = Enums.DateFilterTypeEnum.ThisMonthly;
            // create and prepare control for listView
            this.pendingBillsControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(this.pendingBillsControl);
            this.pendingBillsControl.Dock = DockStyle.Fill;

            this.pendingBillsControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            this.pendingBillsControl.OLVListControl.BackColor = this.BackColor;

            // These handlers are attached before any data is bound, so the first grouping already
            // gets its footers and formatted cells.
            this.pendingBillsControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listPendingBills_DoubleClickEventArgs);
            this.pendingBillsControl.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(listControl_FormatCellEventArgs);
            this.pendingBillsControl.BindGroupEventArgs += new EventHandler<BrightIdeasSoftware.CreateGroupsEventArgs>(listControl_BindGroupEventArgs);

            //assign control to base class
            this.ReportListViewControl = this.pendingBillsControl;

            //load report                        
            this.RefreshReport();
        }

        public override void RefreshReport()
        {
            // The base class runs DoLoadReportAsyncRecords and then
            // LoadReportAsyncRecords_Completed; the list is rebound only when that work finishes.
            this.LoadReportAsync();
        }
        /// <summary>
        /// This will get pending bills based on backgroundworker
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs in the BackgroundWorker's DoWork, so it only fetches data and touches no
            // controls; the query is scoped by the global user, business and year ids and by the
            // current date range.
            this.lstPendingBills = new RenneLia.BAL.Reports.PendingBillsReport(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPendingBills(StartDate, EndDate);
        }

        /// <summary>
        /// This method will load the records once completed loading from backgroundworker
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancelled load leaves the list showing whatever it had before.
            if (e.Cancelled)
                return;

            // Columns are generated from the entity type. The names used later (AccountName,
            // Dated, DueDate, Balance) therefore follow that type's members.
            BrightIdeasSoftware.Generator.GenerateColumns(this.pendingBillsControl.OLVListControl, typeof(PendingBillsReportEntity));

            // Must come after column generation, because the group column is looked up by name;
            // RebuildColumns then applies the grouping.
            this.pendingBillsControl.OLVListControl.AlwaysGroupByColumn = (BrightIdeasSoftware.OLVColumn)this.pendingBillsControl.OLVListControl.Columns["AccountName"];
            this.pendingBillsControl.OLVListControl.RebuildColumns();

            //put data into delegated control
            this.pendingBillsControl.OLVListControl.SetObjects(lstPendingBills);

            this.pendingBillsControl.Focus();
        }


        /// <summary>
        /// Opens the voucher behind the row in its alter window, chosen by voucher type and
        /// reference id; a double-click with no row selected does nothing.
        /// </summary>
        private void listPendingBills_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                var rowObject = (PendingBillsReportEntity)e.SelectedItem.RowObject;
                if (rowObject != null)
                {
                    WindowManager.GetAccountVoucherAlterInstanceByType(rowObject.VoucherTypeId, rowObject.ReferenceId);
                }
            }
        }

        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            var rowObject = (PendingBillsReportEntity)e.Model;

            // Only these three columns are rewritten, using the business date and amount formats;
            // every other column keeps its default text.
            if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = rowObject.Dated.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "DueDate")
            {
                // A bill with no due date keeps the default cell text.
                if (rowObject.DueDate != null)
                    e.SubItem.Text = rowObject.DueDate.Value.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "Balance")
            {
                e.SubItem.Text = rowObject.Balance.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        private void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {

            // Adds up Balance per group for the footer. For example, rows of 100 and 250.5 under
            // header X give "  X total =" followed by 350.5 in the amount format.
            foreach (var olvGroup in e.Groups)
            {
                int count = 0;
                decimal totalAmount = 0;
                foreach (var olv in olvGroup.Items)
                {
                    var associatedObject = olv.RowObject as PendingBillsReportEntity;

                    totalAmount += associatedObject.Balance;
                    count++;

                    // A row whose text is wrapped on both ends by the same control character is
                    // shown in bold; the new Font keeps the family and size of the current one.
                    if (olv.Text.StartsWith(string.Format("{0}", '\u0012')) && olv.Text.EndsWith(string.Format("{0}", '\u0012')))
                    {
                        olv.Font = new Font(olv.Font, FontStyle.Bold);
                    }
                }
                olvGroup.Footer = "  " + olvGroup.Header + " total =" + totalAmount.ToString(SettingVariables.Business.AmountFormat);
            }
        }


        public override void Print()
        {
            frmReportPreview frm = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);

            // The RDLC file is found in a ReportFiles folder next to the running executable.
            string rptName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
            rptName = Path.Combine(rptName, "rptPendingBillList.rdlc");

            List<ReportParameter> reportParameter = new List<ReportParameter>();
            // Dates are passed as default ToString text, so the report shows them in the current
            // culture's format, not the business date format.
            reportParameter.Add(new ReportParameter("StartDate", StartDate.ToString()));
            reportParameter.Add(new ReportParameter("EndDate", EndDate.ToString()));

            List<ReportDataSource> dataset = new List<ReportDataSource>();
            // The name must match the dataset defined in the RDLC; it binds the same collection
            // shown in the list.
            dataset.Add(new ReportDataSource("DataSetPendingBillList", lstPendingBills));

            frm.ReportData(Title, rptName, dataset, reportParameter);

            base.Print();
        }

        private void frmPendingBills_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the PendingBills instance as closed to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.PendingBills);
        }

        /// <summary>
        /// The toolbar buttons open the related reports through WindowManager instead of creating
        /// forms directly.
        /// </summary>
        private void tsbBuyerCategorization_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISBuyerCategorization, true, false, null, false);
        }

        private void tsbPendingBillsByDueDate_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.PendingBillsByDueDate, true, false, null, false);
        }
    }
}

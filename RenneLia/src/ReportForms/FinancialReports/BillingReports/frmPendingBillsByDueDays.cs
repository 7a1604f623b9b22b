/*
 * Lists pending bills by due days for the selected date range, grouped by account, using the base
 * report form's background load. The constructor creates and wires the list control and starts the
 * first load. DoLoadReportAsyncRecords fetches PendingOverdueReportEntity rows into
 * lstPendingBills. The completion handler then generates columns from that type, groups on
 * AccountName and binds the rows. Print previews the list control itself rather than an RDLC file,
 * and the toolbar buttons open the buyer categorization and plain pending bills reports.
 */
using System;
using System.Drawing;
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
    public partial class frmPendingBillsByDueDays : BaseReportForm
    {
        /// <summary>
        /// Created in code and placed inside pnlMain; the base class uses it through
        /// ReportListViewControl.
        /// </summary>
        private ctlCustomObjectListViewControl pendingBillsControl;

        /// <summary>
        /// Written by the background load and read when the load completes; each refresh swaps in a
        /// new collection.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<PendingOverdueReportEntity> lstPendingBills;

        public frmPendingBillsByDueDays()
        {
            this.InitializeComponent();

            // The filter is set before RefreshReport so that it is already in place when the first
            // load runs.
            this.DateFilter = Enums.DateFilterTypeEnum.ThisMonthly;
            // create and prepare control for listView
            this.pendingBillsControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(this.pendingBillsControl);
            this.pendingBillsControl.Dock = DockStyle.Fill;

            this.pendingBillsControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            this.pendingBillsControl.OLVListControl.BackColor = this.BackColor;

            // Attached before the first bind, so the grouping and cell formatting apply as soon as
            // rows arrive.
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
            // The base class drives the load and completion overrides below.
            this.LoadReportAsync();
        }
        /// <summary>
        /// This will get pending bills based on backgroundworker
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs off the UI thread and only fetches data; the call differs from the plain
            // pending bills report only in the query method and the entity it returns.
            this.lstPendingBills = new RenneLia.BAL.Reports.PendingBillsReport(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPendingBillByDueDays(StartDate, EndDate);
        }

        /// <summary>
        /// This method will load the records once completed loading from backgroundworker
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On cancellation the current rows stay on screen.
            if (e.Cancelled)
                return;

            // Column names come from PendingOverdueReportEntity, so the names checked in the
            // handlers below depend on that type.
            BrightIdeasSoftware.Generator.GenerateColumns(this.pendingBillsControl.OLVListControl, typeof(PendingOverdueReportEntity));

            // The AccountName column exists only after generation, so grouping is set here and
            // then applied by RebuildColumns.
            this.pendingBillsControl.OLVListControl.AlwaysGroupByColumn = (BrightIdeasSoftware.OLVColumn)this.pendingBillsControl.OLVListControl.Columns["AccountName"];
            this.pendingBillsControl.OLVListControl.RebuildColumns();

            //put data into delegated control
            this.pendingBillsControl.OLVListControl.SetObjects(lstPendingBills);

            this.pendingBillsControl.Focus();
        }


        /// <summary>
        /// Opens the row's voucher for editing by voucher type and reference id; nothing happens if
        /// no row is selected.
        /// </summary>
        private void listPendingBills_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                var rowObject = (PendingOverdueReportEntity)e.SelectedItem.RowObject;
                if (rowObject != null)
                {
                    WindowManager.GetAccountVoucherAlterInstanceByType(rowObject.VoucherTypeId, rowObject.ReferenceId);
                }
            }
        }

        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            var rowObject = (PendingOverdueReportEntity)e.Model;

            // Replaces the text of the date and balance columns using the business formats; all
            // other columns are left untouched.
            if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = rowObject.Dated.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "DueDate")
            {
                // Rows without a due date keep their default text.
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

            // Each group footer shows the sum of its rows' Balance; for example, balances 40 and
            // 60 give "  header total =" followed by 100 in the amount format.
            foreach (var olvGroup in e.Groups)
            {
                int count = 0;
                decimal totalAmount = 0;
                foreach (var olv in olvGroup.Items)
                {
                    var associatedObject = olv.RowObject as PendingOverdueReportEntity;

                    totalAmount += associatedObject.Balance;
                    count++;

                    // Rows whose text both starts and ends with the control character are switched
                    // to a bold copy of their current font.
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
            // Previews the on-screen list directly, so the printout follows the current columns
            // and grouping.
            pendingBillsControl.ShowPrintPreview();

            base.Print();
        }

        private void frmPendingBills_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the PendingBillsByDueDate instance to WindowManager as closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.PendingBillsByDueDate);
        }

        private void tsbBuyerCategorization_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISBuyerCategorization, true, false, null, false);
        }

        /// <summary>
        /// Switches to the plain pending bills report through WindowManager.
        /// </summary>
        private void tsbPendingBills_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.PendingBills, true, false, null, false);
        }
    }
}

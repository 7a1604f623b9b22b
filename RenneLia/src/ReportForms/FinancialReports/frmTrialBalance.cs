/*
 * Shows a trial balance in an object list view, with rows grouped by parent group. The rows are
 * loaded in the background and bound to the list when the load completes. The constructor sets the
 * date range to the current year, places the list control in the body panel, wires the format,
 * group and double-click handlers, and calls RefreshReport. DoLoadReportAsyncRecords fills
 * lstTrial. LoadReportAsyncRecords_Completed builds the columns, binds the rows and sets the grand
 * totals. The group handler writes a net total into each group footer, and Print fetches a
 * separate account-level dataset for an RDLC report.
 */
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.BAL.Reports;
using RenneLia.Reports.Entities;
using RenneLia.ReportForms.LedgersNBooks;
using BrightIdeasSoftware;
using System;
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Reporting.WinForms;
using ReportListviewEntity = RenneLia.Reports.Entities.ReportListviewEntity;

namespace RenneLia.ReportForms.FinancialReports
{
    public partial class frmTrialBalance : BaseReportForm
    {
        /// <summary>
        /// Created in the constructor and docked to fill pnlBody.
        /// </summary>
        ctlCustomObjectListViewControl listControl;
        /// <summary>
        /// Stays null until the background load assigns it; Print and the completion handler check
        /// for null before using it.
        /// </summary>
        ReadOnlyCollection<ReportListviewEntity.TrialBalanceDisplayEntity> lstTrial;

        public frmTrialBalance()
        {
            InitializeComponent();
            // The filter and year bounds are set before RefreshReport, so the first load already
            // uses the current year's dates.
            this.DateFilter = Enums.DateFilterTypeEnum.YearInBetween;
            StartDate = RenneLia.Common.GlobalVariables.YearStartDate;
            EndDate = RenneLia.Common.GlobalVariables.YearEndDate;
            listControl = new ctlCustomObjectListViewControl();
            pnlBody.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
            // The list shows no header of its own; pnlHeader carries the Particulars, Debit and
            // Credit captions, and the GroupName column width is later matched to pnlParticulars.
            listControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.None;
            listControl.OLVListControl.BackColor = this.BackColor;
            listControl.OLVListControl.Font = new Font(listControl.OLVListControl.Font, FontStyle.Bold);
            //Event Handling
            listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            RefreshReport();
        }

        //Double ClickEvent Handler
        void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                ReportListviewEntity.TrialBalanceDisplayEntity entity = (ReportListviewEntity.TrialBalanceDisplayEntity)e.SelectedItem.RowObject;
                // Rows with an empty GroupId do nothing on double-click.
                if (entity != null && entity.GroupId != Guid.Empty)
                {
                    // Opens the ledger summary window and loads it for the clicked group with this
                    // form's StartDate and EndDate.
                    frmAccountBalanceListReport frm = (frmAccountBalanceListReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_Ledger_Summary, true, false, null, false);
                    frm.LoadLedgerSummary(entity.GroupId, entity.GroupName, StartDate, EndDate);
                }
            }
        }

        //FormatCellEventHandler handler
        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            ReportListviewEntity.TrialBalanceDisplayEntity entity = (ReportListviewEntity.TrialBalanceDisplayEntity)((FormatRowEventArgs)e).Model;
            // && binds tighter than ||, so a Debit cell is blanked when Debit is zero and a Credit
            // cell when Credit is zero; other columns are left untouched.
            if (e.Column.Name == "Debit" && entity.Debit == 0 || e.Column.Name == "Credit" && entity.Credit == 0)
            {
                e.SubItem.Text = string.Empty;
            }
            else if (e.Column.Name == "Debit")
            {
                // The cell shows only the magnitude, so a Debit of -250 is displayed as 250 in
                // AmountFormat.
                e.SubItem.Text = Math.Abs(entity.Debit).ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Credit")
            {
                e.SubItem.Text = Math.Abs(entity.Credit).ToString(SettingVariables.Business.AmountFormat);
            }
        }
        private void SetCompanyDetail()
        {
            //Load Company and Year
            lblCompany.Text = GlobalVariables.BusinessName;
            // Uses the global year bounds, not the form's StartDate and EndDate.
            lblYearName.Text = string.Format("{0} to {1}", GlobalVariables.YearStartDate.ToString(SettingVariables.Business.DateFormat),
                                                               GlobalVariables.YearEndDate.ToString(SettingVariables.Business.DateFormat));
        }
        public override void RefreshReport()
        {
            // The company labels are set first, then the load is started, and then the base
            // refresh runs.
            SetCompanyDetail();
            LoadReportAsync();
            base.RefreshReport();
        }

        public override void Print()
        {
            // Nothing is printed until a load has produced lstTrial, but base.Print is still
            // called.
            if (lstTrial != null)
            {
                TrialBalanceReportBAL balBAL = new TrialBalanceReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                // The printed data comes from an account-level query for the same dates, not from
                // the group rows shown on screen.
                List<RenneLia.Reports.Entities.AccountReportEntity.TrialBalanceReportEntity> entity = balBAL.GetTrialBalanceByAccount(StartDate, EndDate);
                frmReportPreview frm = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
                string reportPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                reportPath = Path.Combine(reportPath, "rptTrialBalance.rdlc");
                List<ReportParameter> reportParamList = new List<ReportParameter>();
                // Dates are passed as text in the default DateTime.ToString form.
                reportParamList.Add(new ReportParameter("FromDate", StartDate.ToString()));
                reportParamList.Add(new ReportParameter("ToDate", EndDate.ToString()));
                List<ReportDataSource> reportDataSource = new List<ReportDataSource>();
                // This name has to match the dataset name defined in rptTrialBalance.rdlc.
                reportDataSource.Add(new ReportDataSource("DataSetTrialBalance", entity));
                frm.ReportData(this.Text, reportPath, reportDataSource, reportParamList);
            }
            base.Print();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            TrialBalanceReportBAL balBAL = new TrialBalanceReportBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            // Runs on the worker and sets the field that the completion handler binds.
            lstTrial = balBAL.GetTrialBalanceByGroup(StartDate, EndDate);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach(OLVGroup grp in e.Groups)
            {
                decimal total = 0;
                foreach (OLVListItem item in grp.Items)
                {
                    ReportListviewEntity.TrialBalanceDisplayEntity entity = item.RowObject as ReportListviewEntity.TrialBalanceDisplayEntity;
                    // Each group's total is the sum of Debit minus Credit. For example, rows of
                    // 500/0 and 0/200 give 300, which the footer shows as 300 Debit; -300 would
                    // show as 300 Credit, and a total of zero is labelled Debit.
                    total += entity.Debit - entity.Credit;
                    // Items whose text begins and ends with the character code 18 are drawn in
                    // bold.
                    if (item.Text.StartsWith(string.Format("{0}", (char)18)) && item.Text.EndsWith(string.Format("{0}", (char)18)))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }
                grp.Footer = string.Format("  {0} total ={1} {2}", grp.Header, Math.Abs(total).ToString(SettingVariables.Business.AmountFormat), (total >= 0 ? Enums.AmountTypeEnum.Debit.ToString() : Enums.AmountTypeEnum.Credit.ToString()));
            }
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // After a cancelled load, for example when CancelAsync is called on close, the list is
            // left as it was.
            if (e.Cancelled)
                return;
            // A failed load keeps the list as it was and reports the error to the user.
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
           
            // The columns are regenerated from the entity type on every load, and then looked up
            // by name; those property names must exist on the entity.
            Generator.GenerateColumns(listControl.OLVListControl, typeof(ReportListviewEntity.TrialBalanceDisplayEntity));
            listControl.OLVListControl.Columns["GroupName"].Width = pnlParticulars.Width;
            listControl.OLVListControl.Columns["Debit"].Width = 130;
            listControl.OLVListControl.Columns["Credit"].Width = 130;
            // ParentGroupName has zero width, so it stays hidden, yet it is still used as the
            // grouping column below.
            listControl.OLVListControl.Columns["ParentGroupName"].Width = 0;
            listControl.OLVListControl.AlwaysGroupByColumn = (OLVColumn)listControl.OLVListControl.Columns["ParentGroupName"];
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstTrial);
            listControl.Focus();
            SetCompanyDetail();
            if (lstTrial != null)
            {
                // The grand totals add up the signed values, while the cells show absolute values,
                // so negative entries lower these totals.
                decimal totalDrAmt = lstTrial.Sum(s => s.Debit);
                decimal totalCrAmt = lstTrial.Sum(s => s.Credit);
                lblDebitTotal.Text = totalDrAmt.ToString(SettingVariables.Business.AmountFormat);
                lblCreditTotal.Text = totalCrAmt.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        private void frmTrialBalance_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops any pending load before the window manager is told that the Trial_Balance
            // window has closed.
            CancelAsync();
            WindowManager.WindowClosed(WindowManager.WindowInstances.Trial_Balance);
        }
    }
}

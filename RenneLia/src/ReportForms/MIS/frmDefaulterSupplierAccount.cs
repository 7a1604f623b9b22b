/*
 * Lists the supplier accounts that GetDefaulterList returns for a cut-off date, grouped by state
 * and sorted within a state by last transaction date. The date starts one month before the current
 * date; the OK button replaces it with the picker's day and reloads. The worker reads the date
 * field and the completed handler binds the result. Group headers are rewritten to show a count
 * and footers to show the summed balance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;

namespace RenneLia.MISUserControls.AccountMIS
{
    /// <summary>
    /// The suppliers with a balance and no transaction since a cut-off date, grouped by state; the
    /// supplier side of frmDefaulterBuyerAccount.
    /// </summary>
    public class frmDefaulterSupplierAccount : MISBaseForm
    {
        private readonly AccountMISReportBAL accountMISReportBAL;
        private readonly DateTimePicker dtpDate;
        private List<DefaulterAccountEntity> lstDefaulter;
        /// <summary>
        /// Set only on the UI thread, before each load starts, and read by the worker.
        /// </summary>
        private DateTime date;

        public frmDefaulterSupplierAccount()
        {
            Text = "Defaulter Suppliers";
            WindowState = FormWindowState.Maximized;
            boldLabel1.Text = "No transaction since";
            // The initial cut-off is one calendar month before GlobalVariables.CurrentDate.
            date = GlobalVariables.CurrentDate.AddMonths(-1);
            dtpDate = new DateTimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Short, Value = date };
            var btnOK = new NormalButton { Dock = DockStyle.Top, Text = "OK" };
            btnOK.Click += btnOK_Click;
            pnlLeft.Controls.Add(btnOK);
            pnlLeft.Controls.Add(dtpDate);
            // Top-docked controls stack in child-index order, so this index places the label among
            // the button and picker.
            pnlLeft.Controls.SetChildIndex(boldLabel1, 2);
            accountMISReportBAL = new AccountMISReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CustomObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            CustomObjectListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            // The first load runs at once with the default cut-off.
            LoadReportAsync();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstDefaulter = accountMISReportBAL.GetDefaulterList(date, AccountTypeEnum.Supplier);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error or cancel the list keeps what it showed before.
            if (e.Error == null && !e.Cancelled)
            {
                Generator.GenerateColumns(CustomObjectListViewControl.OLVListControl, typeof(DefaulterAccountEntity));
                CustomObjectListViewControl.OLVListControl.ShowGroups = true;
                // ObjectListView groups by the primary sort column when ShowGroups is on, so rows
                // fall into groups by state.
                CustomObjectListViewControl.OLVListControl.PrimarySortColumn = (OLVColumn)CustomObjectListViewControl.OLVListControl.Columns["StateName"];
                CustomObjectListViewControl.OLVListControl.SecondarySortColumn = (OLVColumn)CustomObjectListViewControl.OLVListControl.Columns["LastTransactionDate"];
                CustomObjectListViewControl.OLVListControl.RebuildColumns();
                CustomObjectListViewControl.OLVListControl.SetObjects(lstDefaulter);
                CustomObjectListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            var entity = (DefaulterAccountEntity)e.Model;
            if (e.Column.Name == "BalanceAmount")
            {
                // Shows the magnitude only, so a balance of -1200 reads 1200; the group footer
                // still sums the signed values.
                e.SubItem.Text = Math.Abs(entity.BalanceAmount).ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "LastTransactionDate")
            {
                e.SubItem.Text = entity.LastTransactionDate.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "AbsentDays")
            {
                // Counted from the current date, not from the cut-off, and rounded to whole days,
                // so 45.25 days shows 45.
                e.SubItem.Text = (GlobalVariables.CurrentDate - entity.LastTransactionDate).TotalDays.ToString("0");
            }
        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // For each group, counts its rows and sums their signed balances.
            foreach (OLVGroup grp in e.Groups)
            {
                int count = 0;
                decimal total = 0;
                foreach (OLVListItem item in grp.Items)
                {
                    total += ((DefaulterAccountEntity)item.RowObject).BalanceAmount;
                    count++;
                }
                // The footer is built before the header is rewritten, so it carries the plain
                // header text and not the count suffix.
                grp.Footer = String.Format("{0} total ={1}", grp.Header, total.ToString(SettingVariables.Business.AmountFormat));
                grp.Header = String.Format("{0}..(count {1})", grp.Header, count);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The time part is dropped so the cut-off is a whole day.
            date = dtpDate.Value.Date;
            CustomObjectListViewControl.Focus();
            LoadReportAsync();
        }
    }
}

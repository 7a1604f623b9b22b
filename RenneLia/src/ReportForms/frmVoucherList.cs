/*
 * Shows account vouchers of one type within a date range, grouped in an object list view with
 * per-group totals, and opens the matching voucher screen on double-click. The type is held in
 * voucherTypeEnum: ShowVoucherList sets it and reloads, and the Load handler falls back to
 * payments when no caller has set it. Loading runs as a fetch into lstVouchers, followed by a
 * completion step that generates columns, sorts by type and then date, and binds the list. Print
 * reads the same lstVouchers, and closing an opened voucher screen reloads the list.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BrightIdeasSoftware;

using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.EventArguments;
using RenneLia.Reports.BAL;
using RenneLia.Reports.BAL.FinancialReportsBL;
using RenneLia.Reports.Entities.AccountReportEntity;
using AccountForms=RenneLia.AccountForms;



namespace RenneLia.ReportForms
{
    public partial class frmVoucherList : BaseReportForm
    {
        /// <summary>
        /// Stays 0 until ShowVoucherList runs; the Load fallback, the fetch and the voucher screen
        /// lookup all read it.
        /// </summary>
        private VoucherTypeEnum voucherTypeEnum;

        private AccountForms.frmVoucher voucherForm;
        /// <summary>
        /// Null until the first fetch stores a result; Print checks for that before building a
        /// preview.
        /// </summary>
        private List<AccountVoucherReportListEntity> lstVouchers;
        private ctlCustomObjectListViewControl listControl;




        public frmVoucherList():base()
        {
            InitializeComponent();
            DateFilter = DateFilterTypeEnum.Range;
            listControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
            listControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            ReportListViewControl = listControl;
            // No load starts in the constructor, so a caller can choose the type before anything
            // is fetched.
            Load += frmVoucherList_Load;
        }

        /// <summary>
        /// From the menu no voucher screen sets the type, so once the opening call has returned the
        /// list shows the payments; a voucher screen's list key has set its own type by then.
        /// </summary>
        private void frmVoucherList_Load(object sender, EventArgs e)
        {
            BeginInvoke((Action)(() =>
            {
                // Zero is the field's default, so this fallback applies only if no type was set
                // before the posted call runs.
                if (voucherTypeEnum == 0)
                    ShowVoucherList(VoucherTypeEnum.Payment);
            }));
        }

        public void ShowVoucherList(VoucherTypeEnum   voucherType)
        {
           
           
            // Set before RefreshReport so that the fetch reads the new type.
            voucherTypeEnum = voucherType;
             RefreshReport();
            
        }

        private void frmVoucherList_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Voucher_List);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            AccountVoucherReportListEntity voucher = (AccountVoucherReportListEntity)e.Model;
            // Names match the columns generated from the entity's properties. Amount uses the
            // business amount format, VoucherDate the business date format, and the rest keep
            // their default text.
            if (e.Column.Name == "Amount")
            {
                e.SubItem.Text = voucher.Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "VoucherDate")
            {
                e.SubItem.Text = voucher.VoucherDate.ToString(SettingVariables.Business.DateFormat);
            }
        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // Per group, Amount is summed and rows are counted. Example: header "Cash" with 100
            // and 250 gives footer "Cash total value=350" and header "Cash..(count 2)"; the footer
            // is set first so it keeps the plain name.
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal totamt = 0;
                foreach (OLVListItem item in group.Items)
                {
                    AccountVoucherReportListEntity voucher = item.RowObject as AccountVoucherReportListEntity;
                    totamt += voucher.Amount;
                    count++;
                    // Rows whose text starts and ends with this marker character are drawn bold;
                    // the marker stays in the text.
                    if (item.Text.StartsWith(string.Format("{0}",'\u0012')) && item.Text.EndsWith(string.Format("{0}",'\u0012')))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }
                group.Footer = string.Format("{0} total value={1}", group.Header, totamt.ToString(SettingVariables.Business.AmountFormat));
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

             // Before any fetch has completed there is nothing to preview, so only base.Print
             // runs.
             if (lstVouchers != null)
             {
                 frmReportPreview reprw = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);
                 string reportpath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                 // The RDLC file is looked up in a ReportFiles folder beside the executable.
                 reportpath = System.IO.Path.Combine(reportpath, "ReportFiles");
                 reportpath = System.IO.Path.Combine(reportpath, "rptVoucherList.rdlc");
               
                 List<ReportDataSource> listdatasource = new List<ReportDataSource>();
                 // This name must match the dataset name defined inside the RDLC file for the
                 // report to find its rows.
                 listdatasource.Add(new ReportDataSource("DataSetVoucherList", lstVouchers));
                
                 reprw.ReportData(Title,reportpath, listdatasource,null);


             }
             base.Print();
         }

         protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
         {


             // Runs as the worker step with the current type and range, and only stores the result
             // for the completion step.
             lstVouchers = (new AccountVoucherReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).GetVoucherList(voucherTypeEnum, StartDate, EndDate);
             base.DoLoadReportAsyncRecords(sender, e);
            
         }

         protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            BrightIdeasSoftware.Generator.GenerateColumns(listControl.OLVListControl, typeof(AccountVoucherReportListEntity));
            listControl.OLVListControl.ShowGroups = true;
            // Sort columns are looked up by name, so these rely on the generated VoucherType and
            // VoucherDate column names.
            listControl.OLVListControl.PrimarySortColumn = listControl.OLVListControl.Columns["VoucherType"];
            listControl.OLVListControl.SecondarySortColumn = listControl.OLVListControl.Columns["VoucherDate"];
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstVouchers);
            this.listControl.Focus();
        }

       private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            Logger.LogTrace("user voucher", "listControl_DoubleClickEventArgs");
            AccountVoucherReportListEntity  voucher = (AccountVoucherReportListEntity)e.SelectedItem.RowObject;
            if (voucher != null)
            {
                Guid id = voucher.VoucherId;
               
                // The edit screen is chosen from the list's current type, cast to short, together
                // with the clicked voucher's id.
                voucherForm = (AccountForms.frmVoucher)WindowManager.GetAccountVoucherAlterInstanceByType((short)voucherTypeEnum, id);
                voucherForm.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(VoucherForm_FormClosedCompleted);
            }
        }


        private void VoucherForm_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // The handler unsubscribes itself, then reloads the whole list so edits made in the
            // voucher screen appear.
            voucherForm.FormClosedCompleted -= new EventHandler<WindowCloseEventArgs>(VoucherForm_FormClosedCompleted);
            RefreshReport();
        }
    }
}

/*
 * Shows the reverse-charge entries for a date range in a grouped list and lets the user open each
 * entry's voucher from that list. The constructor sets the financial year as the default range and
 * builds the list. RefreshReport, called directly or through LoadRCMDetail, starts the base form's
 * async load. Its work step fetches lstRCMEntries, and its completion step generates columns from
 * RCMVerificationEntity and binds the rows. List events format the cells and total each group as
 * the list renders. Closing a voucher opened from here reloads the report so any edits show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Forms;
using RenneLia.Reports.BAL.TaxReportsBL;
using RenneLia.Reports.Entities.TaxEntity;
using TextBox = RenneLia.CustomControls.TextBox;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    public partial class frmRCMVerification : BaseReportForm
    {
        private ctlCustomObjectListViewControl listControl;
        private RCMReportBAL rcmReportBAL;

        /// <summary>
        /// Rows from the latest load. The background work step writes them and the completion step
        /// reads them, so they only hold current data after a load has finished.
        /// </summary>
        private List<RCMVerificationEntity> lstRCMEntries;

        /// <summary>
        /// Voucher window opened by the last double-click, kept so its close handler can be removed
        /// again.
        /// </summary>
        private BaseWindow frmOpen;

        public frmRCMVerification()
        {
            InitializeComponent();            

            // Defaults the range to the current financial year; LoadRCMDetail replaces it.
            this.DateFilter = DateFilterTypeEnum.YEARLY;

            this.StartDate = GlobalVariables.YearStartDate;
            this.EndDate = GlobalVariables.YearEndDate;

            listControl = new ctlCustomObjectListViewControl { Visible = true };
            this.pnlMain.Controls.Add(listControl);

            listControl.Dock = DockStyle.Fill;
            listControl.BringToFront();

            // Headers stay hidden until the first load has generated real columns, after which
            // they become clickable.
            listControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.None;
            this.ReportListViewControl = listControl;

            rcmReportBAL = new RCMReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                   GlobalVariables.YearId);

            // Handlers are attached before any load runs, so the first bind is already formatted
            // and grouped.
            listControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            listControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            listControl.BindGroupEventArgs += listControl_BindGroupEventArgs;

            this.CanPrint = false;
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Each row model is expected to be an RCMVerificationEntity. Columns are matched by
            // name, and any column not listed here keeps the default text the list gives it.
            var item = ((FormatRowEventArgs)e).Model as RCMVerificationEntity;

            if (e.Column.Name == "VoucherDate")
            {
                e.SubItem.Text = item.VoucherDate.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "DailyAmount")
            {
                e.SubItem.Text = item.DailyAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "RCMCompulsoryAmount")
            {
                e.SubItem.Text = item.RCMCompulsoryAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "RCMImportAmount")
            {
                e.SubItem.Text = item.RCMImportAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "ReverseChargeType")
            {
                // This value and ITCEligibility are stored with underscores and shown with spaces
                // instead.
                e.SubItem.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(item.ReverseChargeTypeStr);
            }
            else if (e.Column.Name == "ITCEligibility")
            {
                e.SubItem.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(item.ITCEligibility);
            }
            else if (e.Column.Name == "TaxPercentage")
            {
                e.SubItem.Text = item.TaxPercentage.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            var item = (RCMVerificationEntity)e.SelectedItem.RowObject;

            // Opens the alter window for the voucher's type and id. When no window comes back,
            // nothing is subscribed.
            frmOpen =  WindowManager.GetAccountVoucherAlterInstanceByType(item.VoucheTypeId, item.VoucherId);

            if (frmOpen != null)
            {
                frmOpen.FormClosedCompleted += FrmOpen_FormClosedCompleted;
            }
        }

        void FrmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribes first so this form stops listening to the voucher window, then reloads
            // to pick up any changes made to the voucher.
            frmOpen.FormClosedCompleted -= FrmOpen_FormClosedCompleted;
            this.RefreshReport();
        }

        private void frmRCMVerification_Load(object sender, EventArgs e)
        {
            listControl.Focus();
        }

        /// <summary>
        /// The summary form calls this with the same day as start and end, so the list then holds
        /// that single day.
        /// </summary>
        public void LoadRCMDetail(DateTime startDate, DateTime endDate)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;
            RefreshReport();
        }

        public override void RefreshReport()
        {
            // Only starts the background load; the list is rebound later in
            // LoadReportAsyncRecords_Completed.
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs as the worker's work step, so it only fetches and stores data and touches no
            // controls.
            lstRCMEntries = rcmReportBAL.GetRCMEntries(StartDate,EndDate);
          base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            listControl.Focus();
            // On error the list keeps its previous contents, and the base handler still runs.
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on every load. RebuildColumns then
                // applies them before SetObjects binds the rows.
                global::BrightIdeasSoftware.Generator.GenerateColumns(listControl.OLVListControl,typeof(RCMVerificationEntity));
                listControl.OLVListControl.ShowGroups = true;

                listControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
                listControl.OLVListControl.RebuildColumns();
                listControl.OLVListControl.SetObjects(lstRCMEntries);
                listControl.Focus();
            }

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_BindGroupEventArgs(object sender, global::BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            // Runs when the list builds its groups. For each group it counts the rows and sums the
            // daily, compulsory and import amounts. For example, two rows with daily amounts 100
            // and 250 give a daily total of 350, and header "X" becomes "X..(count 2)".
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal total = decimal.Zero;
                decimal totalCompulsory = decimal.Zero;
                decimal totalImport = decimal.Zero;

                foreach (OLVListItem item in group.Items)
                {
                    RCMVerificationEntity rowModel = item.RowObject as RCMVerificationEntity;

                    total += rowModel.DailyAmount;
                    totalCompulsory += rowModel.RCMCompulsoryAmount;
                    totalImport += rowModel.RCMImportAmount;

                    count++;

                    // Rows whose text both starts and ends with the character U+0012 are drawn
                    // bold.
                    if (item.Text.StartsWith('\u0012'.ToString()) && item.Text.EndsWith('\u0012'.ToString()))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }

                // The footer is built before the header is changed, so it shows the plain header
                // without the count.
                group.Footer = string.Format("{0} daily amount={1}  compulsory amount ={2}  import service = {3}", group.Header,
                    total.ToString(SettingVariables.Business.AmountFormat),
                    totalCompulsory.ToString(SettingVariables.Business.AmountFormat),
                    totalImport.ToString(SettingVariables.Business.AmountFormat));

                group.Header = string.Format("{0}..(count {1})", group.Header, count);


            }
        }

        private void frmRCMVerification_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to the window manager under RCMDetail, the same instance key the
            // summary form uses to open this window.
            WindowManager.WindowClosed(WindowManager.WindowInstances.RCMDetail);
        }

        private void frmRCMVerification_Enter(object sender, EventArgs e)
        {
            // Posting is enabled only for a GST business with automatic RCM journal posting turned
            // on. The check runs each time the form is entered, so a settings change applies on
            // the next entry.
            tsbJournalPosting.Enabled = (SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.GST &&
                SettingVariables.Business.BusinessTax.AutoRCMJournalPosting == true )? true : false;
        }
        private void tsbGSTandRCMConfig_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BusinessGSTSeperateAccounts, true, true);
        }     
    }
}

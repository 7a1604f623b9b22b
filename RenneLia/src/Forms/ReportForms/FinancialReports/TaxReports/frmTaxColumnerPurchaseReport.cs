/*
 * Shows a purchase tax columnar report for a date range that defaults to the financial year, in a
 * grouped list that fills the form's body panel. The constructor wires the list's events, builds
 * the business-layer object and starts the first load. The load runs in two stages:
 * DoLoadReportAsyncRecords fetches the data into a field, and LoadReportAsyncRecords_Completed
 * reads that field to shape the columns and bind the rows. Grouping, cell formatting and opening a
 * voucher on double click run through the list's event handlers. A voucher window closed with OK
 * triggers the same reload.
 */
using System.ComponentModel;
using System.Windows.Forms;

using RenneLia;
using RenneLia.Common;
using RenneLia.EventArguments;
using RenneLia.BusinessEntities;
using RenneLia.Reports.BAL.TaxReportsBL.TaxComputation;
using RenneLia.Reports.Entities.TaxEntity;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.BaseDialogs;
using Settings = RenneLia.Common.Settings;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    public partial class frmTaxColumnerPurchaseReport : BaseReportForm
    {
        #region Private Variables

        /// <summary>
        /// Built once in the constructor with the current user, business and year; every load
        /// reuses it.
        /// </summary>
        TaxComputationReportBAL taxComputationReportBAL;
        /// <summary>
        /// Written by the background fetch and read by the completion handler, so it holds the
        /// result of the most recent load only.
        /// </summary>
        private TaxColumnerTopEntity taxColumnerTopEntity;
        /// <summary>
        /// The voucher window opened from the last double click; it is kept so its close handler
        /// can be detached again.
        /// </summary>
        private BaseWindow frmOpen;

        #endregion

        #region Constructor
        
        /// <summary>
        /// Call order matters here: the business-layer object must exist before RefreshReport,
        /// because the load it starts calls GetTaxColumnerPurchaseReport on it.
        /// </summary>
        public frmTaxColumnerPurchaseReport()
        {
            InitializeComponent();

            DateFilter = Enums.DateFilterTypeEnum.FinancialYear;

            StartDate = GlobalVariables.YearStartDate;
            EndDate = GlobalVariables.YearEndDate;

            // The list control is built in code rather than in the designer and docked to fill
            // pnlBody, below the header and footer panels.
            ReportListViewControl = new ctlCustomObjectListViewControl { Visible = true };
            pnlBody.Controls.Add(ReportListViewControl);
            ReportListViewControl.Dock = DockStyle.Fill;
            ReportListViewControl.BringToFront();
            ReportListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ReportListViewControl.DoubleClickEventArgs += ReportListViewControl_DoubleClick;
            ReportListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            ReportListViewControl.OLVListControl.ShowGroups = true;
            ReportListViewControl.OLVListControl.GridLines = true;

            // Created before RefreshReport so the first background fetch finds it.
            taxComputationReportBAL = new TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            RefreshReport();
        }

        #endregion

        #region Event Methods
        
        /// <summary>
        /// Each row's RowObject is a TaxColumnerEntity. Its parent voucher type and voucher id pick
        /// and load the voucher alter window. A null result means no window was opened, and then no
        /// handler is attached.
        /// </summary>
        private void ReportListViewControl_DoubleClick(object sender, ReportListviewDoubleClickEventArgs e)
        {
            TaxColumnerEntity entity = ((TaxColumnerEntity)e.SelectedItem.RowObject);
            frmOpen = WindowManager.GetAccountVoucherAlterInstanceByType(entity.ParentVoucherTypeId, entity.VoucherId);

            if (frmOpen != null)
            {
                frmOpen.FormClosedCompleted += FrmOpen_FormClosedCompleted;
            }
        }

        /// <summary>
        /// Detaching first keeps the handler from staying on the closed window. The report reloads
        /// only when the voucher window reports OK, so a cancelled edit keeps the current rows.
        /// </summary>
        private void FrmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            frmOpen.FormClosedCompleted -= FrmOpen_FormClosedCompleted;
            if (e.Result == DialogResult.OK)
            {
                RefreshReport();
            }
        }

        /// <summary>
        /// Starts the background load; the grid is filled later, when
        /// LoadReportAsyncRecords_Completed runs.
        /// </summary>
        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }
        
        #endregion

        #region Form Events

        /// <summary>
        /// Runs when the list builds its groups and adds a total line and a row count to each one.
        /// Per group it sums TaxTotalAmount, AssessTotal and NetAmount over the rows and counts
        /// them.
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (BrightIdeasSoftware.OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal taxAmount = 0;
                decimal assessAmount = 0;
                decimal amt = 0;
                foreach (BrightIdeasSoftware.OLVListItem item in group.Items)
                {
                    // Rows are expected to be TaxColumnerEntity objects, as set by SetObjects in
                    // the completion handler.
                    TaxColumnerEntity entity = item.RowObject as TaxColumnerEntity;

                    taxAmount += entity.TaxTotalAmount;
                    assessAmount += entity.AssessTotal;
                    amt += entity.NetAmount;
                    count += 1;
                }
                // The footer is built before the header is changed, so it carries the plain group
                // name rather than the one with the count added. All three sums use the business
                // amount format.
                group.Footer = string.Format("{0} total assess value={1} tax= {2} amount {3}", group.Header, assessAmount.ToString(Settings.SettingVariables.Business.AmountFormat)
                    , taxAmount.ToString(Settings.SettingVariables.Business.AmountFormat), amt.ToString(Settings.SettingVariables.Business.AmountFormat));
                // Example: a group headed "X" with 3 rows gets the header "X..(count 3)".
                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        /// <summary>
        /// Runs on the background worker, off the UI thread. It only fetches data for the current
        /// StartDate and EndDate and leaves all control changes to the completion handler.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            taxColumnerTopEntity = taxComputationReportBAL.GetTaxColumnerPurchaseReport(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Runs after the fetch and rebuilds the columns on every load. The column set comes from
        /// TaxColumnerEntity, all eight Assess columns are hidden, and the Tax and Assess column
        /// titles come from the fetched tax rates. Tax columns with no matching rate are hidden.
        /// The rows are bound last.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed fetch leaves no usable entity, so the list is cleared instead of rebuilt.
            if (e.Error != null)
            {
                // Passing null empties the list, so rows from an earlier load are not shown next
                // to a failed one.
                ReportListViewControl.OLVListControl.SetObjects(null);
                base.LoadReportAsyncRecords_Completed(sender, e);
                return;
            }
            
            // Regenerates the columns from the entity type, which restores visibility settings
            // from a previous load before the loops below apply them again.
            BrightIdeasSoftware.Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(TaxColumnerEntity));

            
            ////Initializing Tax Columns
            int cnt = 0;
            // cnt follows i from 1 to 8, so each pass hides one of Assess1 to Assess8; all eight
            // stay hidden whatever rates come back.
            for (int i = 1; i < 9; i++)
            {
                cnt += 1;
                if (cnt == 1)
                {
                    ReportListViewControl.OLVListControl.Columns["Assess1"].IsVisible = false;
                }
                if (cnt == 2)
                {
                    ReportListViewControl.OLVListControl.Columns["Assess2"].IsVisible = false;
                }
                if (cnt == 3)
                {
                    ReportListViewControl.OLVListControl.Columns["Assess3"].IsVisible = false;
                }
                if (cnt == 4)
                {
                    ReportListViewControl.OLVListControl.Columns["Assess4"].IsVisible = false;
                }
                if (cnt == 5)
                {
                    ReportListViewControl.OLVListControl.Columns["Assess5"].IsVisible = false;
                }
                if (cnt == 6)
                {
                    ReportListViewControl.OLVListControl.Columns["Assess6"].IsVisible = false;
                }
                if (cnt == 7)
                {
                    ReportListViewControl.OLVListControl.Columns["Assess7"].IsVisible = false;
                }
                if (cnt == 8)
                {
                    ReportListViewControl.OLVListControl.Columns["Assess8"].IsVisible = false;
                }
            }

             // cnt is reset to count the tax rates, and after the loop it tells how many Tax
             // columns are in use.
             cnt = 0;

             // With no rate list, cnt stays 0 and the loop after this block hides all eight Tax
             // columns.
             if (taxColumnerTopEntity.TaxPercentage !=null)
             { 
            // The rates are matched to column slots in list order: the first rate titles
            // Tax1Amount and Assess1, the second titles Tax2Amount and Assess2, and so on. A rate
            // after the eighth changes no title but still raises cnt. The Assess columns get
            // titles here even though they stay hidden.
            foreach (decimal tax in taxColumnerTopEntity.TaxPercentage)
            {
                cnt += 1;
                if (cnt == 1)
                {
                        // Example: a rate of 5 with the amount format "0.00" gives the title "
                        // 5.00 %".
                        ReportListViewControl.OLVListControl.Columns["Tax1Amount"].Text = string.Format(" {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess1"].Text = string.Format(" Asses {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                    }
                if (cnt == 2)
                {
                        ReportListViewControl.OLVListControl.Columns["Tax2Amount"].Text = string.Format(" {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess2"].Text = string.Format(" Asses {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                    }
                if (cnt == 3)
                {
                        ReportListViewControl.OLVListControl.Columns["Tax3Amount"].Text = string.Format(" {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess3"].Text = string.Format(" Asses {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                    }
                if (cnt == 4)
                {
                        ReportListViewControl.OLVListControl.Columns["Tax4Amount"].Text = string.Format(" {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess4"].Text = string.Format(" Asses {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                    }
                if (cnt == 5)
                {
                        ReportListViewControl.OLVListControl.Columns["Tax5Amount"].Text = string.Format(" {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess5"].Text = string.Format(" Asses {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                    }
                if (cnt == 6)
                {
                        ReportListViewControl.OLVListControl.Columns["Tax6Amount"].Text = string.Format(" {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess6"].Text = string.Format(" Asses {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                    }
                if (cnt == 7)
                {
                        ReportListViewControl.OLVListControl.Columns["Tax7Amount"].Text = string.Format(" {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess7"].Text = string.Format(" Asses {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                    }
                if (cnt == 8)
                {
                        ReportListViewControl.OLVListControl.Columns["Tax8Amount"].Text = string.Format(" {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess8"].Text = string.Format(" Asses {0} %", tax.ToString(Settings.SettingVariables.Business.AmountFormat));
                    }
                
            }
            }
            // Hides the Tax columns left without a rate. Example: with 3 rates cnt is 3, so
            // Tax4Amount to Tax8Amount are hidden. With 8 or more rates cnt is at least 8 and
            // nothing is hidden.
            for (int i = cnt + 1; i < 9; i++)
            {
                if (i == 1)
                {
                    ReportListViewControl.OLVListControl.Columns["Tax1Amount"].IsVisible = false;
                }
                if (i == 2)
                {
                    ReportListViewControl.OLVListControl.Columns["Tax2Amount"].IsVisible = false;
                }
                if (i == 3)
                {
                    ReportListViewControl.OLVListControl.Columns["Tax3Amount"].IsVisible = false;
                }
                if (i == 4)
                {
                    ReportListViewControl.OLVListControl.Columns["Tax4Amount"].IsVisible = false;
                }
                if (i == 5)
                {
                    ReportListViewControl.OLVListControl.Columns["Tax5Amount"].IsVisible = false;
                }
                if (i == 6)
                {
                    ReportListViewControl.OLVListControl.Columns["Tax6Amount"].IsVisible = false;
                }
                if (i == 7)
                {
                    ReportListViewControl.OLVListControl.Columns["Tax7Amount"].IsVisible = false;
                }
                if (i == 8)
                {
                    ReportListViewControl.OLVListControl.Columns["Tax8Amount"].IsVisible = false;
                }
            }

            // IsVisible changes take effect only once the columns are rebuilt, so this comes after
            // both loops and before the rows are bound.
            ReportListViewControl.OLVListControl.RebuildColumns();
            // Binding the rows makes the list build its groups, which calls
            // listControl_BindGroupEventArgs for the totals and counts.
            ReportListViewControl.OLVListControl.SetObjects(taxColumnerTopEntity.TaxColumnerEntities);
            ReportListViewControl.OLVListControl.GridLines = true;

            ReportListViewControl.Focus();

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Sets the shown text of a cell from the row's typed value: InvoiceDate uses the business
        /// date format, and the amount, total, Tax1Amount to Tax8Amount and Assess1 to Assess8
        /// columns use the business amount format. The match is on the column name, and each branch
        /// returns once its cell is set. A column with no branch keeps the text the list gave it.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            TaxColumnerEntity entity = (TaxColumnerEntity)e.Model;
            if (e.Column.Name == "InvoiceDate")
            {
                e.SubItem.Text = entity.InvoiceDate.ToString(Settings.SettingVariables.Business.DateFormat);
                return;
            }
            if (e.Column.Name == "NetAmount")
            {
                e.SubItem.Text = entity.NetAmount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "DiscountAmount")
            {
                e.SubItem.Text = entity.DiscountAmount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "ExpensesAmount")
            {
                e.SubItem.Text = entity.ExpensesAmount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }

            if (e.Column.Name == "AssessTotal")
            {
                e.SubItem.Text = entity.AssessTotal.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "TaxTotalAmount")
            {
                e.SubItem.Text = entity.TaxTotalAmount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Tax1Amount")
            {
                e.SubItem.Text = entity.Tax1Amount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Tax2Amount")
            {
                e.SubItem.Text = entity.Tax2Amount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Tax3Amount")
            {
                e.SubItem.Text = entity.Tax3Amount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Tax4Amount")
            {
                e.SubItem.Text = entity.Tax4Amount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Tax5Amount")
            {
                e.SubItem.Text = entity.Tax5Amount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Tax6Amount")
            {
                e.SubItem.Text = entity.Tax6Amount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Tax7Amount")
            {
                e.SubItem.Text = entity.Tax7Amount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Tax8Amount")
            {
                e.SubItem.Text = entity.Tax8Amount.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Assess1")
            {
                e.SubItem.Text = entity.Assess1.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Assess2")
            {
                e.SubItem.Text = entity.Assess2.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Assess3")
            {
                e.SubItem.Text = entity.Assess3.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Assess4")
            {
                e.SubItem.Text = entity.Assess4.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Assess5")
            {
                e.SubItem.Text = entity.Assess5.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Assess6")
            {
                e.SubItem.Text = entity.Assess6.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Assess7")
            {
                e.SubItem.Text = entity.Assess7.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "Assess8")
            {
                e.SubItem.Text = entity.Assess8.ToString(Settings.SettingVariables.Business.AmountFormat);
                return;
            }
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Sets the print subheaders to the report title and the date range in the business date
        /// format, then opens the list's print preview before the base print step runs.
        /// </summary>
        public override void Print()
        {
            ReportListViewControl.PrintSubHeader1 = Title;
            ReportListViewControl.PrintSubHeader2 = string.Format("{0} - {1}", StartDate.ToString(Settings.SettingVariables.Business.DateFormat), EndDate.ToString(Settings.SettingVariables.Business.DateFormat));
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        #endregion
    }
}

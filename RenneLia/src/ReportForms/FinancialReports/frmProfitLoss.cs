/*
 * Shows a profit and loss report in two grouped list panes. Rows with a balance of zero or more go
 * to the expenses pane on the left, and negative rows go to the income pane on the right. The
 * constructor builds both list controls, wires them to shared handlers and calls RefreshReport.
 * RefreshReport sets the date labels and starts the load. DoLoadReportAsyncRecords fetches and
 * splits the rows as a DoWork handler, and LoadReportAsyncRecords_Completed then builds the
 * columns, binds both lists and sets the totals. Clicking a row fills a tree panel that expands
 * lazily into sub-groups and ledgers. The footer labels change the closing stock method (which
 * reloads), open closing stock detail, or re-run the opening value update in the background.
 */
#region Namespace declaration

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using BrightIdeasSoftware;
using RenneLia.Reports.Entities;
using RenneLia.BAL.Reports;
using RenneLia.BAL;
using static RenneLia.WindowManager;
using System.IO;
using RenneLia.Forms.ReportForms.FinancialReports;
using RenneLia.Reports.Entities.ReportListviewEntity;
using RenneLia.CoreControls.ReportControls;
using System.Drawing;
using RenneLia.Reports.Core.BalanceSheet;
using RenneLia.Reports.Core;
using Microsoft.Reporting.WinForms;
using RenneLia.EventArguments;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities.AccountReportEntity;
using Settings = RenneLia.Common.Settings;

#endregion

namespace RenneLia.ReportForms.FinancialReports
{
    /// <summary>
    /// Report form built on BaseReportForm; the base supplies the date range, the async load
    /// pipeline, printing hooks and the header and footer panels used here.
    /// </summary>
    public class frmProfitLoss : BaseReportForm
    {
        #region Instance variables

        /// <summary>
        /// List shown in splitContainer1.Panel1 and bound to lstExpences after each load.
        /// </summary>
        ctlCustomObjectListViewControl listExpenseControl;

        ctlCustomObjectListViewControl listIncomeControl;

        /// <summary>
        /// Holds rows whose Balance is zero or more; it stays null until a load returns a non-null
        /// list.
        /// </summary>
        List<ProfitLossDisplayEntity> lstExpences; //Cash and bank account transaction data from VouchersTranscation and TransactionMain table

        /// <summary>
        /// Holds rows whose Balance is negative; it is bound to listIncomeControl.
        /// </summary>
        List<ProfitLossDisplayEntity> lstIncome;

        /// <summary>
        /// Current closing stock calculation method, passed to GetProfitLoss, to
        /// GetProfitLossDetail and to the closing stock detail window; the footer menu changes it.
        /// </summary>
        ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum;

        /// <summary>
        /// Used only by the tree panel to expand a group into its sub-groups and ledgers for the
        /// current date range.
        /// </summary>
        private AccountLedgerReportBAL accountLedgerReportBAL;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public frmProfitLoss()
        {
            InitializeComponent();
            #region Load Controls
            // The report opens on the whole financial year held in GlobalVariables; RefreshReport
            // reads StartDate and EndDate.
            this.DateFilter = DateFilterTypeEnum.FinancialYear;
            this.StartDate = GlobalVariables.YearStartDate;
            this.EndDate = GlobalVariables.YearEndDate;
            this.CanPrint = true;

            // Built once per form with the session's user, business and year ids, and reused on
            // every tree expansion.
            accountLedgerReportBAL = new AccountLedgerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            #region Expenses

            // Default method for the first load, until the user picks another from the footer
            // menu.
            profitLossCalculationMethodEnum = ProfitLossCalculationMethodEnum.DayBookCA;
            listExpenseControl = new ctlCustomObjectListViewControl();//Call a control for listview
            splitContainer1.Panel1.Controls.Add(listExpenseControl);//Add control to Payment panel
            listExpenseControl.Dock = DockStyle.Fill;//Dock property to fill the control to full panel
            listExpenseControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.None; //Set columnhrader style to none
            listExpenseControl.OLVListControl.BackColor = this.BackColor;
            // Rows are shown in a bold copy of the list's own font.
            listExpenseControl.OLVListControl.Font = new Font(listExpenseControl.OLVListControl.Font, System.Drawing.FontStyle.Bold);
            // Both lists share these handlers, and each handler casts the row model to
            // ProfitLossDisplayEntity, so only that type may be bound.
            listExpenseControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(
            listControl_FormatCellEventArgs);//Assign formatcell event
            listExpenseControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(
               listControl_BindGroupEventArgs);//Assign bindgroup event listControl_BindGroupEventArgs
            listExpenseControl.DoubleClickEventArgs += new EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            // Each list gets its own click handler so that it reads its own selection.
            listExpenseControl.OLVListControl.Click += new EventHandler(ExpensesOLVListControl_Click);
            listExpenseControl.BringToFront();

            #endregion

            #region Profit
            listIncomeControl = new ctlCustomObjectListViewControl();//Call a control for listview
            splitContainer1.Panel2.Controls.Add(listIncomeControl);//Add control to Payment panel
            listIncomeControl.Dock = DockStyle.Fill;//Dock property to fill the control to full panel
            listIncomeControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.None; //Set columnhrader style to none
            listIncomeControl.OLVListControl.BackColor = this.BackColor;
            // The income font is built from the expense list's font, so both panes show the same
            // bold face.
            listIncomeControl.OLVListControl.Font = new Font(listExpenseControl.OLVListControl.Font, System.Drawing.FontStyle.Bold);
            listIncomeControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(
            listControl_FormatCellEventArgs);//Assign formatcell event
            listIncomeControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(
               listControl_BindGroupEventArgs);//Assign bindgroup event listControl_BindGroupEventArgs
            listIncomeControl.DoubleClickEventArgs += new EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            listIncomeControl.OLVListControl.Click += new EventHandler(IncomeOLVListControl_Click);
            listIncomeControl.BringToFront();

            #endregion
            #endregion

            // Runs after both list controls exist, because the load completion handler binds data
            // into them.
            RefreshReport();
        }

        /// <summary>
        /// Takes the first selected expense row, shows the detail panel and rebuilds the tree
        /// around that row; nothing in this form hides the panel again.
        /// </summary>
        void ExpensesOLVListControl_Click(object sender, EventArgs e)
        {
            if (listExpenseControl.OLVListControl.SelectedItems != null && listExpenseControl.OLVListControl.SelectedItems.Count > 0)
            {
                OLVListItem selectedOLV = listExpenseControl.OLVListControl.SelectedItems[0] as OLVListItem;
                if (selectedOLV != null)
                {
                    ProfitLossDisplayEntity profitLossDisplayEntity = (ProfitLossDisplayEntity)selectedOLV.RowObject;
                    normalPanelAccountDetail.Visible = true;
                    FillAccountDetails(profitLossDisplayEntity);
                }
            }
        }

        /// <summary>
        /// Same as the expense click handler, but reads the income list's selection.
        /// </summary>
        void IncomeOLVListControl_Click(object sender, EventArgs e)
        {
            if (listIncomeControl.OLVListControl.SelectedItems != null && listIncomeControl.OLVListControl.SelectedItems.Count > 0)
            {
                OLVListItem selectedOLV = listIncomeControl.OLVListControl.SelectedItems[0] as OLVListItem;
                if (selectedOLV != null)
                {
                    ProfitLossDisplayEntity profitLossDisplayEntity = (ProfitLossDisplayEntity)selectedOLV.RowObject;
                    normalPanelAccountDetail.Visible = true;
                    FillAccountDetails(profitLossDisplayEntity);
                }
            }
        }
        #endregion
        #region Method

        #region List Event Events
        /// <summary>
        /// Event to fire when the listview rows are double clicked
        /// </summary>
        /// <param name="sender">The control calling this method</param>
        /// <param name="e">The event arguments</param>
        void listControl_DoubleClickEventArgs(object sender, RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                ProfitLossDisplayEntity profitLossDisplayEntity = (ProfitLossDisplayEntity)e.SelectedItem.RowObject; ;

                // Rows without a group id cannot be drilled into, so the double click is ignored.
                if (profitLossDisplayEntity == null || profitLossDisplayEntity.GroupId == Guid.Empty)
                {
                    return;
                }
                else
                {
                    // The "Opening Stock" row under "Current Assets" opens the product list,
                    // because it has no ledger summary of its own.
                    if (profitLossDisplayEntity.GroupName == "Opening Stock" && profitLossDisplayEntity.ParentGroupName == "Current Assets")
                    {
                        WindowManager.OpenWindow(WindowManager.WindowInstances.ProductList, true, false, null, false);
                    }
                    else
                    {
                       // Every other group opens the ledger summary window with this form's
                       // current date range.
                       var childForm = (RenneLia.ReportForms.LedgersNBooks.frmAccountBalanceListReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_Ledger_Summary, true, false, null, false);
                       childForm.LoadLedgerSummary(profitLossDisplayEntity.GroupId, profitLossDisplayEntity.GroupName, StartDate, EndDate);
                    }
                }
            }
        }

        /// <summary>
        /// Event to fire when the listview is formatted 
        /// </summary>
        /// <param name="sender">The control calling this method</param>
        /// <param name="e">The event arguments</param>
        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            ProfitLossDisplayEntity VoucherNewDetalis = (ProfitLossDisplayEntity)e.Model;
            // Only the Balance column is rewritten: it shows the magnitude, so -1500 appears as
            // 1500 in the income pane, and the pane itself carries the side.
            if (e.Column.Name == "Balance")
            {
                e.SubItem.Text = Math.Abs(VoucherNewDetalis.Balance).ToString(Settings.SettingVariables.Business.AmountFormat);
            }
        }

        /// <summary>
        /// Sets the company details in the label
        /// </summary>
        private void SetCompanyDetail()
        {
            // Both panes show the same date range, formatted with the business date format.
            lblExpencesDate.Text = string.Format("{0} to {1}", this.StartDate.ToString(Settings.SettingVariables.Business.DateFormat), this.EndDate.ToString(Settings.SettingVariables.Business.DateFormat));
            lblIncomeDate.Text = string.Format("{0} to {1}", this.StartDate.ToString(Settings.SettingVariables.Business.DateFormat), this.EndDate.ToString(Settings.SettingVariables.Business.DateFormat));
        }

        /// <summary>
        /// This method is used to refresh report
        /// </summary>
        public override void RefreshReport()
        {
            // The labels are set before the load starts; the completion handler sets them again.
            SetCompanyDetail();
            LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// This method is used to Load Await
        /// </summary>
        /// <param name="sender">The control calling this method</param>
        /// <param name="e">The event arguments</param>
        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            decimal profitAmount;
            // A new BAL is created for each load, using the session ids from GlobalVariables.
            var profitLossReportBAL = new ProfitLossReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The profit amount returned through the out parameter is not used by this form.
            var lstProfitLossControl = profitLossReportBAL.GetProfitLoss(this.StartDate, this.EndDate, profitLossCalculationMethodEnum, out profitAmount);
            // If the BAL returns null, both lists keep their previous contents, which are null on
            // the first load.
            if (lstProfitLossControl != null)
            {
                // Splits on sign. For example, balances 200, 0 and -50 give expenses {200, 0} and
                // income {-50}.
                lstExpences = lstProfitLossControl.Where(w => w.Balance >= 0).ToList();
                lstIncome = lstProfitLossControl.Where(w => w.Balance < 0).ToList();
            }
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Event to fire when the listview is bind group
        /// </summary>
        /// <param name="sender">The control calling this method</param>
        /// <param name="e">The event arguments</param>
        void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // For each group created by ParentGroupName, sums the rows' signed balances into a
            // footer line and bolds rows whose text is wrapped in (char)18.
            foreach (OLVGroup group in e.Groups)
            {
                int index = 0;
                decimal closingBalance;
                closingBalance = new decimal();
                foreach (OLVListItem item in group.Items)
                {
                    ProfitLossDisplayEntity profitLossDisplayEntity = item.RowObject as ProfitLossDisplayEntity;
                    closingBalance += profitLossDisplayEntity.Balance;
                    index++;
                    if (item.Text.StartsWith(string.Format("{0}", (char)18)) && item.Text.EndsWith(string.Format("{0}", (char)18)))
                    {
                        item.Font = new System.Drawing.Font(item.Font, System.Drawing.FontStyle.Bold);
                    }
                }

                // The footer shows the absolute sum followed by Dr or Cr. For example, rows 300
                // and -100 sum to 200, shown as 200 Dr, and a sum of -75 shows as 75 Cr.
                group.Footer = string.Format("  {0} total ={1} {2}", group.Header, Math.Abs(closingBalance).ToString(Settings.SettingVariables.Business.AmountFormat),
                    closingBalance >= 0 ? AmountTypeEnum.Dr.ToString() : AmountTypeEnum.Cr.ToString());
            }
        }

        /// <summary>
        /// Runs after the background load. If the load was cancelled, it returns early so the lists
        /// and totals keep their previous state.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            #region Load Expenses
            // Columns are regenerated from the entity type on each load. GroupName fills the width
            // left after 210 pixels, Balance gets 180, and ParentGroupName has zero width so it is
            // hidden but still drives the grouping.
            Generator.GenerateColumns(listExpenseControl.OLVListControl, typeof(ProfitLossDisplayEntity));
            listExpenseControl.OLVListControl.Columns["GroupName"].Width = splitContainer1.Panel1.Width - 210;
            listExpenseControl.OLVListControl.Columns["Balance"].Width = 180;
            listExpenseControl.OLVListControl.Columns["ParentGroupName"].Width = 0;
            listExpenseControl.OLVListControl.AlwaysGroupByColumn = (OLVColumn)listExpenseControl.OLVListControl.Columns["ParentGroupName"];
            listExpenseControl.OLVListControl.RebuildColumns();
            #endregion

            #region Load Income
            // The income list gets the same column setup as the expense list.
            Generator.GenerateColumns(listIncomeControl.OLVListControl, typeof(ProfitLossDisplayEntity));
            listIncomeControl.OLVListControl.Columns["GroupName"].Width = splitContainer1.Panel1.Width - 210;
            listIncomeControl.OLVListControl.Columns["Balance"].Width = 180;
            listIncomeControl.OLVListControl.Columns["ParentGroupName"].Width = 0;
            listIncomeControl.OLVListControl.AlwaysGroupByColumn = (OLVColumn)listIncomeControl.OLVListControl.Columns["ParentGroupName"];
            listIncomeControl.OLVListControl.RebuildColumns();
            #endregion

            #region Expenses Load
            // Binding replaces the shown rows; the total below is computed only when the list is
            // not null.
            listExpenseControl.OLVListControl.SetObjects(lstExpences);

            if (lstExpences != null)
            {
                // Expense rows are all zero or more, so the sum is already positive; Abs matters
                // for income, where -500 and -250 sum to -750 and show as 750.
                decimal exTotal = lstExpences.Sum(s => s.Balance);
                lblExpTotal.Text = Math.Abs(exTotal).ToString(Settings.SettingVariables.Business.AmountFormat);
            }
            #endregion

            #region Income Load
            listIncomeControl.OLVListControl.SetObjects(lstIncome);

            if (lstIncome != null)
            {
                decimal inTotal = lstIncome.Sum(s => s.Balance);
                lblIncomeTotal.Text = Math.Abs(inTotal).ToString(Settings.SettingVariables.Business.AmountFormat);
            }
            #endregion

            // Focuses the expense pane and refreshes the date labels once the data is in place.
            listExpenseControl.OLVListControl.Focus();
            SetCompanyDetail();
        }
        #endregion

        #region message event

        /// <summary>
        /// Handle the form closed  event 
        /// </summary>
        /// <param name="sender">The control calling this method</param>
        /// <param name="e">The event arguments</param>
        private void frmProfitLoss_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancels any running load before telling WindowManager the window is gone.
            CancelAsync();
            WindowManager.WindowClosed(WindowManager.WindowInstances.Profit_And_Loss);
        }
        /// <summary>
        /// Handle the Click  event 
        /// </summary>
        /// <param name="sender">The control calling this method</param>
        /// <param name="e">The event arguments</param>
        private void lblClosingStockMethod_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt on every click from all values of the enum. Each item's Tag
            // holds its enum value, and underscores in the name are shown as spaces.
            menuClosingMethod.Items.Clear();
            foreach (var ProfitLossCalculationMethodEnum in Enum.GetValues(typeof(ProfitLossCalculationMethodEnum)).Cast<ProfitLossCalculationMethodEnum>())
            {
                ToolStripItem itemMenu = new ToolStripButton
                {
                    Tag = ProfitLossCalculationMethodEnum,
                    Text = DataTypeConversion.ReplaceUnderScoreWithSpace(ProfitLossCalculationMethodEnum.ToString()),
                };
                itemMenu.Click += new EventHandler(ToolStripItem_Click);
                menuClosingMethod.Items.Add(itemMenu);
            }

            // Opens the menu relative to the label, using the label's Location as the offset.
            menuClosingMethod.Show(this.lblClosingStockMethod, this.lblClosingStockMethod.Location);
        }

        private void ToolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            // Stores the chosen method and then reloads, so the new load and the later prints use
            // it.
            profitLossCalculationMethodEnum = (ProfitLossCalculationMethodEnum)button.Tag;
            RefreshReport();
        }

        private void lblClosingStockDetail_Click(object sender, EventArgs e)
        {
            // Opens the closing stock detail window with this form's method and date range.
            var closingStockDetail = (frmCLosingStockDetail)WindowManager.OpenWindow(WindowManager.WindowInstances.ClosingStockDetail, true, false, null, false);
            closingStockDetail.BindDetal(profitLossCalculationMethodEnum, this.StartDate, this.EndDate);
        }

        private void lblReSubmitOpeningStock_Click(object sender, EventArgs e)
        {
            // While the worker is busy, a second click does nothing; the designer also hides this
            // label by default.
            if (!backgroundWorkerOpeningReUpdate.IsBusy)
            {
                this.progressUpdateOpening.Visible = true;
                // The bar is shown at a fixed 50 while the worker runs and is set to 100 only on
                // success.
                this.progressUpdateOpening.Value = 50;
                this.backgroundWorkerOpeningReUpdate.RunWorkerAsync();
            }
        }

        private void backgroundWorkerOpeningReUpdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread with a new BAL instance for the session ids.
            new RenneLia.BAL.Master.ProductBAL.ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).ReUpdateOpeningBalance();
        }

        private void backgroundWorkerOpeningReUpdate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On error no message is shown, but the bar is still hidden and the report is still
            // reloaded.
            if (e.Error == null)
            {
                this.progressUpdateOpening.Value = 100;
                this.ShowMessage("Opening Value Re-Updated.");
            }

            this.progressUpdateOpening.Visible = false;
            this.RefreshReport();
        }

        public override void Print()
        {
            // Printing only asks the question here; AfterYesNoMessageClose picks the layout from
            // the answer.
            this.ShowConfirmationMessage(this, "Print Mode", "Do you want to print in detailed mode?");
            base.Print();
        }

        public override void AfterYesNoMessageClose(WindowCloseEventArgs e)
        {
            // Yes prints the detailed layout; any other result prints the summary.
            if (e.Result == System.Windows.Forms.DialogResult.Yes)
            {
                this.PrintDetailView();
            }
            else
            {
                this.PrintSummaryView();
            }

            base.AfterYesNoMessageClose(e);
        }

        private void PrintSummaryView()
        {
            // Converts the rows from the last load into report entities with absolute balances and
            // a 1-based Sequence that keeps display order.
            List<BalanceSheetReportCoreEntity> incomeList = new List<BalanceSheetReportCoreEntity>();
            List<BalanceSheetReportCoreEntity> expencesList = new List<BalanceSheetReportCoreEntity>();

            int index = 0;
            foreach (var item in this.lstExpences)
            {
                index++;
                expencesList.Add(new BalanceSheetReportCoreEntity
                {
                    Balance = Math.Abs(item.Balance),
                    GroupId = item.GroupId,
                    GroupName = item.GroupName,
                    ParentGroupName = item.ParentGroupName,
                    Sequence = index
                });
            }

            // Resets the counter so income rows also number from 1.
            index = 0;
            foreach (var item in this.lstIncome)
            {
                index++;
                incomeList.Add(new BalanceSheetReportCoreEntity
                {
                    Balance = Math.Abs(item.Balance),
                    GroupId = item.GroupId,
                    GroupName = item.GroupName,
                    ParentGroupName = item.ParentGroupName,
                    Sequence = index
                });
            }

            #region Form Loaded events
            var frmLedgerSummary = (frmReportPreview)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.ReportPreview, true, true, null, false);
            // The report definition is read from a ReportFiles folder next to the running
            // executable.
            string reportFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "ReportFiles");
            reportFilePath = Path.Combine(reportFilePath, "rptProfitLoss.rdlc");
            List<ReportParameter> reportsParameters = new List<ReportParameter>();
            // The dates are passed as DateTime.ToString() text in the current culture.
            reportsParameters.Add(new ReportParameter("FromDate", this.StartDate.ToString()));
            reportsParameters.Add(new ReportParameter("ToDate", this.EndDate.ToString()));

            List<ReportDataSource> dataSourceList = new List<ReportDataSource>();

            // These data source names must match the dataset names defined in rptProfitLoss.rdlc.
            dataSourceList.Add(new ReportDataSource("DataSetIncome", incomeList.OrderBy(o => o.Sequence)));
            dataSourceList.Add(new ReportDataSource("DataSetExpenses", expencesList.OrderBy(o => o.Sequence)));
            frmLedgerSummary.ReportData(this.Text, reportFilePath, dataSourceList, reportsParameters);
            #endregion
        }

        private void PrintDetailView()
        {
            // The detailed layout fetches fresh rows from the BAL rather than using the loaded
            // lists; this local lstExpences hides the field of the same name.
            var profitLossReportBAL = new ProfitLossReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            decimal profitAmount = decimal.Zero;
            var lstExpences = profitLossReportBAL.GetProfitLossDetail(this.StartDate, this.EndDate, profitLossCalculationMethodEnum, out profitAmount);

            #region Form Loaded events
            var frmLedgerSummary = (frmReportPreview)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.ReportPreview, true, true, null, false);
            string reportFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "ReportFiles");
            reportFilePath = Path.Combine(reportFilePath, "rptProfitLossDetail.rdlc");
            List<ReportParameter> reportsParameters = new List<ReportParameter>();
            reportsParameters.Add(new ReportParameter("FromDate", this.StartDate.ToString()));
            reportsParameters.Add(new ReportParameter("ToDate", this.EndDate.ToString()));

            List<ReportDataSource> dataSourceList = new List<ReportDataSource>();

            // The detailed report gets a single data source, sorted by ParentGroupName.
            dataSourceList.Add(new ReportDataSource("DataSetExpenses", lstExpences.OrderBy(o => o.ParentGroupName)));
            frmLedgerSummary.ReportData(this.Text, reportFilePath, dataSourceList, reportsParameters);
            #endregion
        }

        /// <summary>
        /// Replaces the tree with one root node for the clicked row. The name is padded to 60
        /// characters and the amount to 12, to line up in the Courier New font. The Tag keeps the
        /// entity so AfterSelect can read its GroupId.
        /// </summary>
        private void FillAccountDetails(ProfitLossDisplayEntity profitLossDisplayEntity)
        {
            gistTreeview1.Nodes.Clear();
            // For example, Balance -1200 shows as 1200 in AmountFormat followed by " Cr".
            var balanceValue = Math.Abs(profitLossDisplayEntity.Balance).ToString(Settings.SettingVariables.Business.AmountFormat) + (profitLossDisplayEntity.Balance >= 0 ? " Dr" : " Cr");
            TreeNode node = new TreeNode() { Text = string.Format("{0} {1}", profitLossDisplayEntity.GroupName.PadRight(60), balanceValue.PadLeft(12)), Tag = profitLossDisplayEntity };

            gistTreeview1.Nodes.Add(node);
            node.Collapse();
        }

        /// <summary>
        /// Expands a node only when it has no children yet, so selecting it again adds no
        /// duplicates. The root's Tag is a ProfitLossDisplayEntity, a sub-group's Tag is a Guid,
        /// and ledger nodes have no Tag.
        /// </summary>
        private void gistTreeview1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var node = e.Node;
            if (node.Nodes == null || node.Nodes.Count == 0)
            {
                if (node.Tag != null)
                {
                    // The root is the only node without a parent, so its Tag is read as the
                    // entity; for any other node the Tag holds a group Guid.
                    Guid groupId = node.Parent == null ? ((ProfitLossDisplayEntity)node.Tag).GroupId : Guid.Parse(node.Tag.ToString());

                    var groupBalanceList = accountLedgerReportBAL.GetGroupLedgerSummary(groupId, StartDate, EndDate);
                    if (groupBalanceList != null)
                    {
                        foreach (var groupBalance in groupBalanceList)
                        {
                            // The summary may include the selected group itself, which is skipped
                            // so that only sub-groups are added as children.
                            if (groupBalance.GroupId != groupId)
                            {
                                // Debit minus credit: debit 500 and credit 800 give -300, shown as
                                // 300 Cr.
                                var balance = (groupBalance.TotalDebit - groupBalance.TotalCredit);
                                var balanceValue = Math.Abs(balance).ToString(Settings.SettingVariables.Business.AmountFormat) + (balance >= 0 ? " Dr" : " Cr");
                                // Sub-group nodes store their GroupId in Tag, so selecting one
                                // expands it in turn.
                                TreeNode group = new TreeNode() { Text = string.Format("{0} {1}", groupBalance.GroupName.PadRight(58), balanceValue.PadLeft(12)), Tag = groupBalance.GroupId };
                                node.Nodes.Add(group);
                            }
                        }
                        // Ledgers are fetched only when the sub-group list was not null.
                        var ledgerSummaryList = accountLedgerReportBAL.GetLedgerSummaryUnderGroup(groupId, StartDate, EndDate);
                        foreach (var item in ledgerSummaryList)
                        {
                            var balance = (item.TotalDebit - item.TotalCredit);
                            var balanceValue = Math.Abs(balance).ToString(Settings.SettingVariables.Business.AmountFormat) + (balance >= 0 ? " Dr" : " Cr");
                            // Ledger nodes get a ">" prefix and no Tag, so selecting one adds
                            // nothing.
                            TreeNode ledgerNode = new TreeNode() { Text = string.Format(">{0} {1}", item.AccountName.PadRight(55), balanceValue.PadLeft(12)) };
                            node.Nodes.Add(ledgerNode);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Dispose method
        /// <summary>
        /// Dispose method helps to kill the frmProfitLoss when user closes it
        /// </summary>
        /// <param name="disposing">Flag to determine whether to dispose or not</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the context menu, then lets
            // the base class dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region frmProfitLoss

        /// <summary>
        /// Designer-created controls; normalPanelFooter, pnlHeaderTitle and lblHelp come from the
        /// base form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private RenneLia.CustomControls.NormalPanel normalPanel4;
        private RenneLia.CustomControls.NormalPanel normalPanel5;
        private RenneLia.CustomControls.BoldLabel lblExpencesDate;
        private RenneLia.CustomControls.BoldLabel lblIncomeDate;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BoldLabel lblExpTotal;
        private RenneLia.CustomControls.BoldLabel lblIncomeTotal;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.BoldLabel boldLabel5;
        private RenneLia.CustomControls.BoldLabel lblClosingStockMethod;
        private System.Windows.Forms.ContextMenuStrip menuClosingMethod;
        private RenneLia.CustomControls.BoldLabel lblClosingStockDetail;
        private RenneLia.CustomControls.BoldLabel lblReSubmitOpeningStock;
        private System.ComponentModel.BackgroundWorker backgroundWorkerOpeningReUpdate;
        private RenneLia.CustomControls.NormalProgressBar progressUpdateOpening;
        private RenneLia.CustomControls.NormalPanel normalPanelAccountDetail;
        private RenneLia.CustomControls.GistTreeview gistTreeview1;

        /// <summary>
        /// Builds the layout: the split body, a hidden account detail panel docked at the bottom,
        /// and footer labels docked left. The SetChildIndex calls fix the docking order against the
        /// base form's header and footer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.normalPanel4 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.lblExpTotal = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.lblExpencesDate = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel5 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel5 = new RenneLia.CustomControls.BoldLabel();
            this.lblIncomeTotal = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.lblIncomeDate = new RenneLia.CustomControls.BoldLabel();
            this.lblClosingStockMethod = new RenneLia.CustomControls.BoldLabel();
            this.menuClosingMethod = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblClosingStockDetail = new RenneLia.CustomControls.BoldLabel();
            this.lblReSubmitOpeningStock = new RenneLia.CustomControls.BoldLabel();
            this.backgroundWorkerOpeningReUpdate = new System.ComponentModel.BackgroundWorker();
            this.progressUpdateOpening = new RenneLia.CustomControls.NormalProgressBar();
            this.normalPanelAccountDetail = new RenneLia.CustomControls.NormalPanel();
            this.gistTreeview1 = new RenneLia.CustomControls.GistTreeview();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.normalPanel4.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.normalPanel5.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.normalPanelAccountDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.progressUpdateOpening);
            this.normalPanelFooter.Controls.Add(this.lblClosingStockDetail);
            this.normalPanelFooter.Controls.Add(this.lblClosingStockMethod);
            this.normalPanelFooter.Controls.Add(this.lblReSubmitOpeningStock);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 458);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1240, 34);
            this.normalPanelFooter.Controls.SetChildIndex(this.lblReSubmitOpeningStock, 0);
            this.normalPanelFooter.Controls.SetChildIndex(this.lblClosingStockMethod, 0);
            this.normalPanelFooter.Controls.SetChildIndex(this.lblClosingStockDetail, 0);
            this.normalPanelFooter.Controls.SetChildIndex(this.progressUpdateOpening, 0);

            // 
            // pnlHeaderTitle
            // 

            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1240, 20);
            lblHelp.Location = new System.Drawing.Point(985, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.splitContainer1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 49);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1240, 255);
            this.pnlBody.TabIndex = 35;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.normalPanel4);
            this.splitContainer1.Panel1.Controls.Add(this.normalPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.normalPanel5);
            this.splitContainer1.Panel2.Controls.Add(this.normalPanel3);
            this.splitContainer1.Size = new System.Drawing.Size(1240, 255);
            this.splitContainer1.SplitterDistance = 616;
            this.splitContainer1.TabIndex = 0;
            // 
            // normalPanel4
            // 
            this.normalPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel4.Controls.Add(this.boldLabel4);
            this.normalPanel4.Controls.Add(this.lblExpTotal);
            this.normalPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel4.Location = new System.Drawing.Point(0, 224);
            this.normalPanel4.Name = "normalPanel4";
            this.normalPanel4.Size = new System.Drawing.Size(616, 31);
            this.normalPanel4.TabIndex = 2;
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Location = new System.Drawing.Point(12, 7);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(31, 13);
            this.boldLabel4.TabIndex = 2;
            this.boldLabel4.Text = "Total";
            // 
            // lblExpTotal
            // 
            this.lblExpTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblExpTotal.Location = new System.Drawing.Point(432, 0);
            this.lblExpTotal.Name = "lblExpTotal";
            this.lblExpTotal.Size = new System.Drawing.Size(182, 29);
            this.lblExpTotal.TabIndex = 1;
            this.lblExpTotal.Text = "0.00";
            this.lblExpTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanel2
            // 
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.boldLabel2);
            this.normalPanel2.Controls.Add(this.lblExpencesDate);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel2.Location = new System.Drawing.Point(0, 0);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(616, 29);
            this.normalPanel2.TabIndex = 1;
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(37, 5);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(86, 13);
            this.boldLabel2.TabIndex = 1;
            this.boldLabel2.Text = "P a r t i c u l a r s";
            // 
            // lblExpencesDate
            // 
            this.lblExpencesDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblExpencesDate.Location = new System.Drawing.Point(342, 0);
            this.lblExpencesDate.Name = "lblExpencesDate";
            this.lblExpencesDate.Size = new System.Drawing.Size(272, 27);
            this.lblExpencesDate.TabIndex = 0;
            this.lblExpencesDate.Text = "As of 01-04-2015";
            this.lblExpencesDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanel5
            // 
            this.normalPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel5.Controls.Add(this.boldLabel5);
            this.normalPanel5.Controls.Add(this.lblIncomeTotal);
            this.normalPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel5.Location = new System.Drawing.Point(0, 224);
            this.normalPanel5.Name = "normalPanel5";
            this.normalPanel5.Size = new System.Drawing.Size(620, 31);
            this.normalPanel5.TabIndex = 3;
            // 
            // boldLabel5
            // 
            this.boldLabel5.AutoSize = true;
            this.boldLabel5.Location = new System.Drawing.Point(14, 7);
            this.boldLabel5.Name = "boldLabel5";
            this.boldLabel5.Size = new System.Drawing.Size(31, 13);
            this.boldLabel5.TabIndex = 3;
            this.boldLabel5.Text = "Total";
            // 
            // lblIncomeTotal
            // 
            this.lblIncomeTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblIncomeTotal.Location = new System.Drawing.Point(436, 0);
            this.lblIncomeTotal.Name = "lblIncomeTotal";
            this.lblIncomeTotal.Size = new System.Drawing.Size(182, 29);
            this.lblIncomeTotal.TabIndex = 2;
            this.lblIncomeTotal.Text = "0.00";
            this.lblIncomeTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanel3
            // 
            this.normalPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel3.Controls.Add(this.boldLabel3);
            this.normalPanel3.Controls.Add(this.lblIncomeDate);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel3.Location = new System.Drawing.Point(0, 0);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(620, 29);
            this.normalPanel3.TabIndex = 2;
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(27, 5);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(86, 13);
            this.boldLabel3.TabIndex = 2;
            this.boldLabel3.Text = "P a r t i c u l a r s";
            // 
            // lblIncomeDate
            // 
            this.lblIncomeDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblIncomeDate.Location = new System.Drawing.Point(307, 0);
            this.lblIncomeDate.Name = "lblIncomeDate";
            this.lblIncomeDate.Size = new System.Drawing.Size(311, 27);
            this.lblIncomeDate.TabIndex = 1;
            this.lblIncomeDate.Text = "As of 01-04-2015";
            this.lblIncomeDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClosingStockMethod
            // 
            this.lblClosingStockMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClosingStockMethod.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClosingStockMethod.Location = new System.Drawing.Point(344, 0);
            this.lblClosingStockMethod.Name = "lblClosingStockMethod";
            this.lblClosingStockMethod.Size = new System.Drawing.Size(214, 32);
            this.lblClosingStockMethod.TabIndex = 36;
            this.lblClosingStockMethod.Text = "Closing Stock Calculation Method";
            this.lblClosingStockMethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClosingStockMethod.Click += new System.EventHandler(this.lblClosingStockMethod_Click);
            // 
            // menuClosingMethod
            // 
            this.menuClosingMethod.Name = "menuClosingMethod";
            this.menuClosingMethod.Size = new System.Drawing.Size(61, 4);
            // 
            // lblClosingStockDetail
            // 
            this.lblClosingStockDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClosingStockDetail.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClosingStockDetail.Location = new System.Drawing.Point(558, 0);
            this.lblClosingStockDetail.Name = "lblClosingStockDetail";
            this.lblClosingStockDetail.Size = new System.Drawing.Size(214, 32);
            this.lblClosingStockDetail.TabIndex = 37;
            this.lblClosingStockDetail.Text = "Closing Stock Detail";
            this.lblClosingStockDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClosingStockDetail.Click += new System.EventHandler(this.lblClosingStockDetail_Click);
            // 
            // lblReSubmitOpeningStock
            // 
            this.lblReSubmitOpeningStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReSubmitOpeningStock.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblReSubmitOpeningStock.Location = new System.Drawing.Point(130, 0);
            this.lblReSubmitOpeningStock.Name = "lblReSubmitOpeningStock";
            this.lblReSubmitOpeningStock.Size = new System.Drawing.Size(214, 32);
            this.lblReSubmitOpeningStock.TabIndex = 38;
            this.lblReSubmitOpeningStock.Text = "Re-Update Opening Value";
            this.lblReSubmitOpeningStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReSubmitOpeningStock.Visible = false;
            this.lblReSubmitOpeningStock.Click += new System.EventHandler(this.lblReSubmitOpeningStock_Click);
            // 
            // backgroundWorkerOpeningReUpdate
            // 
            this.backgroundWorkerOpeningReUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerOpeningReUpdate_DoWork);
            this.backgroundWorkerOpeningReUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerOpeningReUpdate_RunWorkerCompleted);
            // 
            // progressUpdateOpening
            // 
            this.progressUpdateOpening.Dock = System.Windows.Forms.DockStyle.Right;
            this.progressUpdateOpening.Location = new System.Drawing.Point(936, 0);
            this.progressUpdateOpening.Name = "progressUpdateOpening";
            this.progressUpdateOpening.Size = new System.Drawing.Size(100, 32);
            this.progressUpdateOpening.TabIndex = 39;
            this.progressUpdateOpening.Visible = false;
            // 
            // normalPanelAccountDetail
            // 
            this.normalPanelAccountDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelAccountDetail.Controls.Add(this.gistTreeview1);
            this.normalPanelAccountDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelAccountDetail.Location = new System.Drawing.Point(0, 304);
            this.normalPanelAccountDetail.Name = "normalPanelAccountDetail";
            this.normalPanelAccountDetail.Size = new System.Drawing.Size(1240, 154);
            this.normalPanelAccountDetail.TabIndex = 37;
            this.normalPanelAccountDetail.Visible = false;
            // 
            // gistTreeview1
            // 
            this.gistTreeview1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistTreeview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gistTreeview1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gistTreeview1.FullRowSelect = true;
            this.gistTreeview1.HideSelection = false;
            this.gistTreeview1.Location = new System.Drawing.Point(0, 0);
            this.gistTreeview1.Name = "gistTreeview1";
            this.gistTreeview1.ShowLines = false;
            this.gistTreeview1.ShowNodeToolTips = true;
            this.gistTreeview1.Size = new System.Drawing.Size(1238, 152);
            this.gistTreeview1.TabIndex = 0;
            this.gistTreeview1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.gistTreeview1_AfterSelect);
            // 
            // frmProfitLoss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1240, 492);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.normalPanelAccountDetail);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmProfitLoss";
            this.Tag = "";
            this.Text = "Profit & Loss";
            this.Title = "Profit && Loss";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProfitLoss_FormClosed);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanelAccountDetail, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.normalPanel4.ResumeLayout(false);
            this.normalPanel4.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.normalPanel5.ResumeLayout(false);
            this.normalPanel5.PerformLayout();
            this.normalPanel3.ResumeLayout(false);
            this.normalPanel3.PerformLayout();
            this.normalPanelAccountDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Shows a balance sheet as two grouped object list views: rows with a negative balance go in the
 * liabilities list on the left and the rest in the assets list on the right. RefreshReport resets
 * the start date, updates the captions and starts the base form's asynchronous load.
 * DoLoadReportAsyncRecords fetches and splits the rows in the background step, and
 * LoadReportAsyncRecords_Completed binds them and fills the totals. Clicking a row shows a tree
 * that drills into sub-groups and ledgers when a node is selected, and double-clicking opens a
 * ledger summary window. The closing stock method picked from the footer menu is kept in a field
 * and passed to every fetch and print.
 */
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Reports.Core.BalanceSheet;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.ReportListviewEntity;
using RenneLia.ReportForms.LedgersNBooks;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RenneLia.ReportForms.FinancialReports
{
    public partial class frmBalanceSheet : BaseReportForm
    {
        #region fields

        /// <summary>
        /// Built in the constructor rather than the designer, then docked into the split container
        /// panels.
        /// </summary>
        private RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl listLiabilitesControl;
        private RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl listAssetControl;
        /// <summary>
        /// Filled by DoLoadReportAsyncRecords. Null until a load returns data; a load that returns
        /// null keeps the previous lists.
        /// </summary>
        private System.Collections.Generic.List<BalanceSheetDisplayEntity> lstLiability;
        private System.Collections.Generic.List<BalanceSheetDisplayEntity> lstAsset;
        /// <summary>
        /// Starts as UnWeighted_Average_Method and is replaced by ToolStripItem_Click. It is passed
        /// to the balance sheet queries, both prints and the closing stock detail window.
        /// </summary>
        private ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum;
        private RenneLia.BAL.Reports.AccountLedgerReportBAL accountLedgerReportBAL;
        /// <summary>
        /// Holds the year start. RefreshReport copies it back into StartDate on every refresh, so
        /// any other change to StartDate lasts only until the next refresh.
        /// </summary>
        private DateTime startDate;
        #endregion fields

        #region ctor

        public frmBalanceSheet()
        {
            InitializeComponent();
            // Created once and reused by gistTreeview1_AfterSelect for every drill-down query.
            accountLedgerReportBAL = new AccountLedgerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            DateFilter = DateFilterTypeEnum.CURRENT_PERIOD;
            startDate = GlobalVariables.YearStartDate;
            StartDate = GlobalVariables.YearStartDate;
            EndDate = GlobalVariables.YearEndDate;
            CanPrint = true;

            // The detail tree stays hidden until a row in either list is clicked.
            normalPanelAccountDetail.Visible = false;
            profitLossCalculationMethodEnum = ProfitLossCalculationMethodEnum.UnWeighted_Average_Method;

            // The Fill-docked list is brought to the front so it docks last and takes only the
            // space between the Top header panel and the Bottom total panel.
            listLiabilitesControl = new RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl();
            splitContainer1.Panel1.Controls.Add(listLiabilitesControl);
            listLiabilitesControl.Dock = DockStyle.Fill;
            listLiabilitesControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.None;
            listLiabilitesControl.OLVListControl.BackColor = this.BackColor;
            listLiabilitesControl.OLVListControl.Font = new System.Drawing.Font(listLiabilitesControl.OLVListControl.Font, System.Drawing.FontStyle.Bold);
            // Both lists share the format, group and double-click handlers. The click handlers are
            // separate because each reads the selection of its own control.
            listLiabilitesControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listLiabilitesControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            listLiabilitesControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            listLiabilitesControl.OLVListControl.Click += new EventHandler(LiabilitiesOLVListControl_Click);
            listLiabilitesControl.BringToFront();

            listAssetControl = new RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl();
            splitContainer1.Panel2.Controls.Add(listAssetControl);
            listAssetControl.Dock = DockStyle.Fill;
            listAssetControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.None;
            listAssetControl.OLVListControl.BackColor = this.BackColor;
            // The font is based on the liabilities list's font, which was already made bold above,
            // so both lists end up bold.
            listAssetControl.OLVListControl.Font = new System.Drawing.Font(listLiabilitesControl.OLVListControl.Font, System.Drawing.FontStyle.Bold);
            listAssetControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listAssetControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            listAssetControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            listAssetControl.OLVListControl.Click += new EventHandler(AssetsOLVListControl_Click);
            listAssetControl.BringToFront();
            // Starts the first load while the form is being built, so the report fills without any
            // user action.
            RefreshReport();
        }
        #endregion ctor

        #region Event

        /// <summary>
        /// Uses only the first selected item. Each click replaces the detail tree with a single
        /// root node for that row.
        /// </summary>
        private void LiabilitiesOLVListControl_Click(object sender, EventArgs e)
        {
            if(listLiabilitesControl.OLVListControl.SelectedItems != null && listLiabilitesControl.OLVListControl.SelectedItems.Count > 0)
            {
                OLVListItem selectedRow = listLiabilitesControl.OLVListControl.SelectedItems[0] as OLVListItem;
                if (selectedRow != null)
                {
                    BalanceSheetDisplayEntity balanceSheetDisplayEntity  = ((BalanceSheetDisplayEntity) selectedRow.RowObject);
                    normalPanelAccountDetail.Visible = true;
                    FillAccountDetails(balanceSheetDisplayEntity);
                }
            }
        }

        private void AssetsOLVListControl_Click(object sender, EventArgs e)
        {
            if(listAssetControl.OLVListControl.SelectedItems != null && listAssetControl.OLVListControl.SelectedItems.Count > 0)
            {
                OLVListItem selectedRow = listAssetControl.OLVListControl.SelectedItems[0] as OLVListItem;
                if (selectedRow != null)
                {
                    BalanceSheetDisplayEntity balanceSheetDisplayEntity = ((BalanceSheetDisplayEntity)selectedRow.RowObject);
                    normalPanelAccountDetail.Visible = true;
                    FillAccountDetails(balanceSheetDisplayEntity);
                }
            }
        }

        /// <summary>
        /// Opens the ledger summary only for rows with a non-empty GroupId, and passes the current
        /// date range to it.
        /// </summary>
        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                BalanceSheetDisplayEntity balanceSheetDisplayEntity = (BalanceSheetDisplayEntity)e.SelectedItem.RowObject;
                if (balanceSheetDisplayEntity != null && balanceSheetDisplayEntity.GroupId != Guid.Empty)
                {
                    frmAccountBalanceListReport frmAccountBalanceListReport = (frmAccountBalanceListReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_Ledger_Summary, true);
                    frmAccountBalanceListReport.LoadLedgerSummary(balanceSheetDisplayEntity.GroupId, balanceSheetDisplayEntity.GroupName, StartDate, EndDate);
                }
            }
        }

        /// <summary>
        /// The Balance column shows the absolute value, because the side of the sheet already gives
        /// the sign. For example, a balance of -2500 is shown as 2500 in the AmountFormat of the
        /// business.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            BalanceSheetDisplayEntity balanceSheetDisplayEntity = (BalanceSheetDisplayEntity)((FormatRowEventArgs)e).Model;
            if (e.Column.Name == "Balance")
            {
                e.SubItem.Text = Math.Abs(balanceSheetDisplayEntity.Balance).ToString(SettingVariables.Business.AmountFormat);
            }
        }
        #endregion Event

        #region methods
        /// <summary>
        /// Both captions are built from StartDate and EndDate in the business DateFormat. This runs
        /// before the load and again after it completes.
        /// </summary>
        private void SetCompanyDetail()
        {
            lblLiabilityDate.Text = string.Format("{0} to {1} [Balance]", StartDate.ToString(SettingVariables.Business.DateFormat), EndDate.ToString(SettingVariables.Business.DateFormat));
            lblAssetDate.Text = string.Format( "{0} to {1}  [Balance]", StartDate.ToString(SettingVariables.Business.DateFormat), EndDate.ToString(SettingVariables.Business.DateFormat));
        }

        /// <summary>
        /// StartDate is reset before the captions and the load, so both use the same start date.
        /// </summary>
        public override void RefreshReport()
        {
            StartDate = startDate;
            SetDateCaption();
            SetCompanyDetail();
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // The current closing stock method is passed in, so choosing another method changes
            // the balances that are returned.
            var reportData = new BalanceSheetReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetBalanceSheet(StartDate, EndDate, profitLossCalculationMethodEnum);
            if (reportData != null)
            {
                // Zero goes to assets because of the >= test. For example, 1000 is an asset, 0 is
                // an asset and -1000 is a liability.
                lstAsset = reportData.Where(w => w.Balance >= 0).ToList();
                lstLiability = reportData.Where(w => w.Balance < 0).ToList();
            }
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Builds each group's footer from the signed sum of its rows: the absolute value, then Dr
        /// when the sum is &gt;= 0 and Cr otherwise. For example, rows of 300 and -500 sum to -200,
        /// giving "&lt;header&gt; total =200 Cr" in the amount format.
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup item in e.Groups)
            {
                int count = 0;
                decimal sumGroupAmount = default(decimal);
                foreach (OLVListItem subItem in item.Items)
                {
                    BalanceSheetDisplayEntity balanceSheetDisplayEntity = subItem.RowObject as BalanceSheetDisplayEntity;
                    sumGroupAmount += balanceSheetDisplayEntity.Balance;
                    count++;

                    // Rows whose text starts and ends with the character with code 18 are drawn in
                    // bold.
                    if (subItem.Text.StartsWith(((char)18).ToString()) && subItem.Text.EndsWith(((char)18).ToString()))
                    {
                        subItem.Font = new System.Drawing.Font(subItem.Font, System.Drawing.FontStyle.Bold);
                    }
                }
                item.Footer = string.Format("  {0} total ={1} {2}", item.Header, Math.Abs(sumGroupAmount).ToString(SettingVariables.Business.AmountFormat), (sumGroupAmount >= 0 ? AmountTypeEnum.Dr : AmountTypeEnum.Cr));
            }
        }

        /// <summary>
        /// Stops on cancel, leaving the lists as they were. Otherwise it rebinds both lists with
        /// freshly generated columns on each completed load.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;

            // Columns come from the entity type. GroupName width is Panel1's width minus 200, so
            // 616 gives 416, and the assets list uses the same Panel1 width. ParentGroupName is
            // hidden with width 0 but still drives the grouping.
            Generator.GenerateColumns(listLiabilitesControl.OLVListControl, typeof(BalanceSheetDisplayEntity));
            ((OLVColumn)listLiabilitesControl.OLVListControl.Columns["GroupName"]).Width = splitContainer1.Panel1.Width - 200;
            ((OLVColumn)listLiabilitesControl.OLVListControl.Columns["Balance"]).Width = 180;
            ((OLVColumn)listLiabilitesControl.OLVListControl.Columns["ParentGroupName"]).Width = 0;
            listLiabilitesControl.OLVListControl.AlwaysGroupByColumn = (OLVColumn)listLiabilitesControl.OLVListControl.Columns["ParentGroupName"];
            // RebuildColumns applies the new widths and grouping column before SetObjects binds
            // the rows.
            listLiabilitesControl.OLVListControl.RebuildColumns();
            listLiabilitesControl.OLVListControl.SetObjects(lstLiability);

            Generator.GenerateColumns(listAssetControl.OLVListControl, typeof(BalanceSheetDisplayEntity));
            ((OLVColumn)listAssetControl.OLVListControl.Columns["GroupName"]).Width = splitContainer1.Panel1.Width - 200;
            ((OLVColumn)listAssetControl.OLVListControl.Columns["Balance"]).Width = 180;
            ((OLVColumn)listAssetControl.OLVListControl.Columns["ParentGroupName"]).Width = 0;
            listAssetControl.OLVListControl.AlwaysGroupByColumn = (OLVColumn)listAssetControl.OLVListControl.Columns["ParentGroupName"];
            listAssetControl.OLVListControl.RebuildColumns();
            listAssetControl.OLVListControl.SetObjects(lstAsset);

            // Each total is the absolute value of the signed sum. When a list is null its label
            // keeps its previous text, which is "0.00" at start.
            if (lstLiability != null)
            {
                decimal total = lstLiability.Sum(s => s.Balance);
                lblLiabilityTotal.Text = Math.Abs(total).ToString(SettingVariables.Business.AmountFormat);
            }

            if (lstAsset != null)
            {
                decimal total = lstAsset.Sum(s => s.Balance);
                lblAssetTotal.Text = Math.Abs(total).ToString(SettingVariables.Business.AmountFormat);
            }
            listLiabilitesControl.OLVListControl.Focus();
            // Captions are set again after binding so they match the dates used for this load.
            SetCompanyDetail();
        }

        #endregion methods

        #region Other events

        /// <summary>
        /// Cancels any load still running and tells the window manager that the balance sheet
        /// window has closed.
        /// </summary>
        private void frmBalanceSheet_FormClosed(object sender, FormClosedEventArgs e)
        {
            CancelAsync();
            WindowManager.WindowClosed(WindowManager.WindowInstances.Balance_Sheet);
        }

        /// <summary>
        /// The menu is rebuilt on every click with one entry per enum value. Underscores in the
        /// value names are replaced with spaces, and each entry carries its enum value in Tag.
        /// </summary>
        private void lblClosingStockMethod_Click(object sender, EventArgs e)
        {
            menuClosingMethod.Items.Clear();
            foreach (ProfitLossCalculationMethodEnum item in Enum.GetValues(typeof(ProfitLossCalculationMethodEnum)).Cast<ProfitLossCalculationMethodEnum>())
            {
                ToolStripButton toolStripItem = new ToolStripButton() { Tag = item, Text = DataTypeConversion.ReplaceUnderScoreWithSpace(item.ToString()) };
                toolStripItem.Click += new EventHandler(ToolStripItem_Click);
                menuClosingMethod.Items.Add(toolStripItem);
            }
            menuClosingMethod.Show(lblClosingStockMethod, lblClosingStockMethod.Location);
        }

        /// <summary>
        /// Reads the method from the clicked entry's Tag and reloads the report with it.
        /// </summary>
        private void ToolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripButton coaMethod = (ToolStripButton)sender;
            profitLossCalculationMethodEnum = (ProfitLossCalculationMethodEnum)(coaMethod.Tag);
            RefreshReport();
        }
        #endregion

        #region Print

        /// <summary>
        /// Only asks the question. The answer arrives in AfterYesNoMessageClose, which chooses the
        /// detailed or summary print.
        /// </summary>
        public override void Print()
        {
            ShowConfirmationMessage(this, "Print Mode", "Do you want to print in detailed mode?");
            base.Print();
        }

        public override void AfterYesNoMessageClose(WindowCloseEventArgs e)
        {
            // Yes prints the detailed view; any other result prints the summary view.
            if (e.Result == DialogResult.Yes)
            {
                PrintDetailView();
            }
            else
            {
                PrintSummaryView();
            }
            base.AfterYesNoMessageClose(e);
        }

        /// <summary>
        /// Copies both display lists into report entities with absolute balances and a 1-based
        /// Sequence per side, so the report keeps the list order. A null list gives an empty data
        /// source.
        /// </summary>
        private void PrintSummaryView()
        {
            System.Collections.Generic.List<BalanceSheetReportCoreEntity> lstAssets = new System.Collections.Generic.List<BalanceSheetReportCoreEntity>();
            System.Collections.Generic.List<BalanceSheetReportCoreEntity> lstLiabilities = new System.Collections.Generic.List<BalanceSheetReportCoreEntity>();

            int sequence = 0;

            foreach (BalanceSheetDisplayEntity item in lstLiability ?? Enumerable.Empty<BalanceSheetDisplayEntity>())
            {
                sequence++;
                lstLiabilities.Add(new BalanceSheetReportCoreEntity()
                {
                    Balance = Math.Abs(item.Balance),
                    GroupId = item.GroupId,
                    GroupName = item.GroupName,
                    ParentGroupName = item.ParentGroupName,
                    Sequence = sequence
                });
            }

            sequence = 0;
            foreach (BalanceSheetDisplayEntity item in lstAsset ?? Enumerable.Empty<BalanceSheetDisplayEntity>())
            {
                sequence++;
                lstAssets.Add(new BalanceSheetReportCoreEntity()
                {
                    Balance = Math.Abs(item.Balance),
                    GroupId = item.GroupId,
                    GroupName = item.GroupName,
                    ParentGroupName = item.ParentGroupName,
                    Sequence = sequence
                });
            }

            frmReportPreview frmReportPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);

            // The report definition is read from a ReportFiles folder next to the executable.
            var dir = Path.GetDirectoryName(Application.ExecutablePath);
            var path = Path.Combine(dir, "ReportFiles");
            path = Path.Combine(path, "rptBalanceSheet.rdlc");

            System.Collections.Generic.List<ReportParameter> reportParameters = new System.Collections.Generic.List<ReportParameter>();
            // The dates are passed with the default DateTime.ToString, not the business
            // DateFormat.
            reportParameters.Add(new ReportParameter("FromDate", StartDate.ToString()));
            reportParameters.Add(new ReportParameter("ToDate", EndDate.ToString()));

            System.Collections.Generic.List<ReportDataSource> lstReportDataSource = new System.Collections.Generic.List<ReportDataSource>();
            // These data source names must match the dataset names defined in the report file.
            lstReportDataSource.Add(new ReportDataSource("DataSetAssets", lstAssets.OrderBy(o => o.Sequence)));
            lstReportDataSource.Add(new ReportDataSource("DataSetLiabilities", lstLiabilities.OrderBy(o => o.Sequence)));

            frmReportPreview.ReportData(this.Text, path, lstReportDataSource, reportParameters);
        }

        /// <summary>
        /// Fetches detail rows again instead of reusing the displayed lists. It starts from the
        /// startDate field, which equals StartDate after any refresh.
        /// </summary>
        private void PrintDetailView()
        {
            var reportData = new BalanceSheetReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetBalanceSheetDetail(startDate, EndDate, profitLossCalculationMethodEnum);
            frmReportPreview frmReportPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);

            var dir = Path.GetDirectoryName(Application.ExecutablePath);
            var path = Path.Combine(dir, "ReportFiles");
            path = Path.Combine(path, "rptBalanceSheetDetail.rdlc");

            System.Collections.Generic.List<ReportParameter> reportParameters = new System.Collections.Generic.List<ReportParameter>();
            reportParameters.Add(new ReportParameter("FromDate", StartDate.ToString()));
            reportParameters.Add(new ReportParameter("ToDate", EndDate.ToString()));

            System.Collections.Generic.List<ReportDataSource> lstReportDataSource = new System.Collections.Generic.List<ReportDataSource>();
            lstReportDataSource.Add(new ReportDataSource("DataSetDetail", reportData));

            frmReportPreview.ReportData(this.Text, path, lstReportDataSource, reportParameters);
        }
        #endregion Print

        #region Account Detail
        /// <summary>
        /// Clears the tree and adds one root node whose Tag is the clicked entity. Its children are
        /// loaded only when the node is selected, in gistTreeview1_AfterSelect.
        /// </summary>
        private void FillAccountDetails(BalanceSheetDisplayEntity balanceSheetDisplayEntity)
        {
            gistTreeview1.Nodes.Clear();

            // The absolute amount gets " Dr" for >= 0 and " Cr" for negative balances.
            var balance = Math.Abs(balanceSheetDisplayEntity.Balance).ToString(SettingVariables.Business.AmountFormat) + (balanceSheetDisplayEntity.Balance >= 0 ? " Dr" : " Cr");

            // The name is padded to 60 and the amount to 12 so that the columns line up in the
            // tree's Courier New font.
            TreeNode parentNode = new TreeNode()
            {
                Text = string.Format("{0} {1}", balanceSheetDisplayEntity.GroupName.PadRight(60), balance.PadLeft(12)),
                Tag = balanceSheetDisplayEntity
            };
            gistTreeview1.Nodes.Add(parentNode);
            parentNode.Collapse();
        }

        /// <summary>
        /// Loads children only for nodes that have none yet, so each node is filled once. A group
        /// with no sub-groups and no ledgers is queried again on every selection.
        /// </summary>
        private void gistTreeview1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var currentNode = e.Node;
            if (currentNode.Nodes == null || currentNode.Nodes.Count == 0)
            {
                // Ledger nodes have no Tag, so selecting them does nothing.
                if (currentNode.Tag != null)
                {
                    //If tag contains Guid then it's account Group else it is a BalanceSheetDisplayEntity
                    var groupId = currentNode.Parent == null ? ((BalanceSheetDisplayEntity)currentNode.Tag).GroupId : Guid.Parse(currentNode.Tag.ToString());
                    var groupSummaryEntities = accountLedgerReportBAL.GetGroupLedgerSummary(groupId, StartDate, EndDate);
                    if (groupSummaryEntities != null)
                    {
                        foreach (GroupLedgerSummaryEntity groupLedgerSummaryEntity in groupSummaryEntities)
                        {
                            // The query can return the selected group itself, which is skipped so
                            // it does not appear as its own child.
                            if (groupLedgerSummaryEntity.GroupId != groupId)
                            {
                                // Debit minus credit. For example, debit 1500 and credit 2000 give
                                // -500, which is shown as "500 Cr".
                                var balance = groupLedgerSummaryEntity.TotalDebit - groupLedgerSummaryEntity.TotalCredit;
                                var balances = Math.Abs(balance).ToString(SettingVariables.Business.AmountFormat) + (balance >= 0 ? " Dr" : " Cr");

                                // Sub-group nodes store their GroupId in Tag; when selected, the
                                // handler above parses that Guid.
                                TreeNode node = new TreeNode()
                                {
                                    Text = string.Format("{0} {1}", groupLedgerSummaryEntity.GroupName.PadRight(58), balances.PadLeft(12)),
                                    Tag = groupLedgerSummaryEntity.GroupId
                                };
                                currentNode.Nodes.Add(node);
                            }
                        }

                        // After the sub-groups, the ledgers directly under the same group are
                        // added as leaf nodes marked with a ">" prefix.
                        var ledgerSummaryEntity = accountLedgerReportBAL.GetLedgerSummaryUnderGroup(groupId, StartDate, EndDate);
                        foreach(AccountLedgerSummaryEntity accountLedgerSummaryEntity in ledgerSummaryEntity)
                        {
                            var balance = accountLedgerSummaryEntity.TotalDebit - accountLedgerSummaryEntity.TotalCredit;
                            var balances = Math.Abs(balance).ToString(SettingVariables.Business.AmountFormat) + (balance >= 0 ? " Dr" : " Cr");

                            TreeNode node = new TreeNode()
                            {
                                Text = string.Format(">{0} {1}", accountLedgerSummaryEntity.AccountName.PadRight(55), balances.PadLeft(12)),
                            };
                            currentNode.Nodes.Add(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the closing stock detail window with the current method and date range.
        /// </summary>
        private void lblClosingStockDetail_Click(object sender, EventArgs e)
        {
            RenneLia.Forms.ReportForms.FinancialReports.frmCLosingStockDetail frmCLosingStockDetail = (RenneLia.Forms.ReportForms.FinancialReports.frmCLosingStockDetail)WindowManager.OpenWindow(WindowManager.WindowInstances.ClosingStockDetail, true);
            frmCLosingStockDetail.BindDetal(profitLossCalculationMethodEnum, StartDate, EndDate);
        }
        #endregion Account Detail

        /// <summary>
        /// Opens the mismatch window and passes no arguments.
        /// </summary>
        private void lblMismatchEntries_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Mismatch_Disgnosis, true);
        }
    }
}

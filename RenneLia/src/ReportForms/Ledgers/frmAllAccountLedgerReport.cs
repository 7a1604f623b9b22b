/*
 * Shows one account type's ledger entries between two dates in a list view, with a running balance
 * per account, group footers and debit and credit totals, and can optionally insert inventory
 * lines under each entry. LoadLedger or RefreshReport starts a background load:
 * DoLoadReportAsyncRecords fetches rows and computes balances on the worker, then
 * LoadReportAsyncRecords_Completed binds them and fills the totals. The includeInventory flag,
 * flipped by the inventory button, decides whether product rows are fetched and merged, and
 * whether grouping and header sorting are turned off. Double-clicking a row opens its voucher or
 * account for editing, and closing that window reloads the report and reselects the row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.ReportForms.Ledgers
{
    public partial class frmAllAccountLedgerReport : BaseReportForm
    {
        /// <summary>
        /// Created in the constructor and also assigned to the base ReportListViewControl, so Print
        /// previews this same list.
        /// </summary>
        ctlCustomObjectListViewControl accountLedgerListviewControl;
        readonly AccountLedgerReportBAL accountLedgerReportBAL;
        readonly ProductReportBAL productReportBAL;
        /// <summary>
        /// Written by the background worker and read in the completion handler; after computation
        /// it is replaced by a new list sorted by SerialNumber.
        /// </summary>
        List<AllAccountLedgerReportEntity> lstLedger;
        /// <summary>
        /// Fetched only when includeInventory is on, and only read when it is on.
        /// </summary>
        ReadOnlyCollection<ProductLedgerReportEntity> lstProductLedger;
        AccountTypeEnum accountType;
        /// <summary>
        /// frmOpen holds the window opened by the last double-click; selectedIndex is the row to
        /// reselect after the next load, with -1 meaning none.
        /// </summary>
        BaseWindow frmOpen; int selectedIndex = -1;
        bool includeInventory;
        /// <summary>
        /// Keys of the form "ManualNumber-Dated" for entries already expanded with inventory in the
        /// current load, so rows sharing a reference number and date get their products only once.
        /// </summary>
        Dictionary<string, Guid> includeInventoryRef;
        #region Constructor
        /// <summary>
        /// Reports always use a Between date filter.
        /// </summary>
        public frmAllAccountLedgerReport() : base(DateFilterTypeEnum.Between)
        {
            InitializeComponent();
            // Lets the form see key presses before its child controls do.
            KeyPreview = true;
            includeInventoryRef = new Dictionary<string, Guid>();

            // The list view is built in code rather than in the designer and docked to fill
            // pnlMain.
            accountLedgerListviewControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(accountLedgerListviewControl);
            accountLedgerListviewControl.Dock = DockStyle.Fill;

            // Clickable headers match the default state with inventory off;
            // tsbInventoryDetail_Click switches this.
            accountLedgerListviewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            accountLedgerListviewControl.OLVListControl.BackColor = base.BackColor;
            accountLedgerListviewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            accountLedgerListviewControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(accountLedger_DoubleClickEventArgs);
            accountLedgerListviewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;

            // Docking lays out controls from the back of the z-order forward, so bringing the list
            // to the front makes it fill only the space left above the bottom totals panel.
            accountLedgerListviewControl.BringToFront();

            // Both data objects are tied to the user, business and year held in GlobalVariables
            // when the form is constructed.
            accountLedgerReportBAL = new AccountLedgerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productReportBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReportListViewControl = accountLedgerListviewControl;
        }
        #endregion

        /// <summary>
        /// Controls which allows specific formatting to Listview item's values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // Every model in this list is an AllAccountLedgerReportEntity, ledger row or inserted
            // inventory row.
            var entity = (AllAccountLedgerReportEntity)e.Model;

            if (e.Column.Name == "Dated")
            {
                // A DateTime.MinValue date is shown blank rather than as a formatted minimum date.
                e.SubItem.Text = entity.Dated != DateTime.MinValue ? entity.Dated.ToString(SettingVariables.Business.DateFormat) : string.Empty;
            }

            else if (e.Column.Name == "DebitAmount")
            {
                // Zero amounts are blanked, so a credit-only entry shows an empty debit cell; on
                // inventory rows these columns hold quantities but use the same amount format.
                if (entity.DebitAmount != decimal.Zero)
                {
                    e.SubItem.Text = entity.DebitAmount.ToString(SettingVariables.Business.AmountFormat);
                }
                else
                {
                    e.SubItem.Text = string.Empty;
                }
            }

            else if (e.Column.Name == "CreditAmount")
            {
                if (entity.CreditAmount != decimal.Zero)
                {
                    e.SubItem.Text = entity.CreditAmount.ToString(SettingVariables.Business.AmountFormat);
                }
                else
                {
                    e.SubItem.Text = string.Empty;
                }
            }

            else if (e.Column.Name == "Balance")
            {
                // Balance is always bold; being earlier in the else-if chain, it never reaches the
                // italic checks below.
                e.SubItem.Font = new Font(e.SubItem.Font, FontStyle.Bold);
            }
            else if (entity.ParentInventoryRowIndex != 0 && e.Column.Name == "Particulars")
            {
                e.SubItem.Font = new Font(e.SubItem.Font, FontStyle.Italic);
            }
            else if (entity.ParentInventoryRowIndex != 0 && e.Column.Name == "Narration")
            {
                e.SubItem.Font = new Font(e.SubItem.Font, FontStyle.Italic);
            }
        }

        #region Methods
        /// <summary>
        /// Sets the filter state the worker reads, then reloads; for example reportTitle "Ledger"
        /// with Creditor gives the title "Ledger:Creditor".
        /// </summary>
        public void LoadLedger(AccountTypeEnum accountType, DateTime startDate, DateTime endDate, string reportTitle)
        {
            StartDate = startDate;
            EndDate = endDate;
            this.accountType = accountType;
            DateFilter = DateFilterTypeEnum.Between;
            this.Text = reportTitle;
            Title = string.Format("{0}:{1}", reportTitle, accountType.ToString());
            RefreshReport();
        }

        public override void RefreshReport()
        {
            // Cleared before the load starts because the worker fills this dictionary; stale keys
            // would stop every entry from being expanded again.
            includeInventoryRef.Clear();
            SetDateCaption();
            LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// Builds each group's footer from real ledger rows only, skipping inventory rows whose
        /// amounts are quantities.
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (var g in e.Groups)
            {
                var count = 0; decimal dr, cr, bal;
                dr = cr = bal = 0;

                foreach (BrightIdeasSoftware.OLVListItem item in g.Items)
                {
                    var model = item.RowObject as AllAccountLedgerReportEntity;
                    if (model != null && model.ParentInventoryRowIndex == 0)
                    {
                        dr += model.DebitAmount;
                        cr += model.CreditAmount;
                        bal = dr - cr;
                        count += 1;
                    }
                }
                // For debits 500 and credits 800, bal is -300, so the footer shows 300 in the
                // amount format followed by Cr; a zero balance shows as Dr.
                g.Footer = string.Format(@"{0} total debit value={1} credit= {2}   balance {3}", g.Header,
                    dr.ToString(SettingVariables.Business.AmountFormat),
                    cr.ToString(SettingVariables.Business.AmountFormat),
                    (Math.Abs(bal).ToString(SettingVariables.Business.AmountFormat) + " " + (bal >= 0 ? " Dr" : " Cr")));
                // Appends the count of real entries, such as "(count 4)", after the footer has
                // used the plain header.
                g.Header = string.Format("{0}..(count {1})", g.Header, count);
            }
        }
        #endregion

        #region Background processing
        /// <summary>
        /// Runs on the background worker, so it only fills fields and entities and leaves the
        /// controls to the completion handler.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstLedger = accountLedgerReportBAL.GetAllAccountLedgerByAccountType(accountType, StartDate, EndDate);

            // Asks for products matching every ledger date and reference number in the range; the
            // exact match is done per entry below.
            if (includeInventory && lstLedger != null)
            {
                var dates = lstLedger.Select(s => s.Dated).ToList();
                var refNumbers = lstLedger.Select(s => s.ManualNumber).ToList();
                lstProductLedger = productReportBAL.GetLedgerInventoryByDate(StartDate, EndDate, dates, refNumbers);
            }

            #region Computations
            if (lstLedger != null)
            {
                decimal total = 0;
                int rowIndex = 0;
                // Starting from a fresh Guid makes the first row's AccountId differ, so the
                // running total begins at zero.
                Guid loopId = Guid.NewGuid();
                var lstProductList = new List<AllAccountLedgerReportEntity>();
                foreach (var item in lstLedger)
                {
                    // The running total restarts whenever AccountId differs from the previous
                    // row's, e.g. A: Dr 100 then Cr 30 gives "100 Dr", "70 Dr"; the next account B
                    // starts again from zero.
                    if (loopId == Guid.Empty || loopId != item.AccountId)
                    {
                        loopId = item.AccountId;
                        total = 0;
                    }

                    // Only real entries move the balance and take consecutive SerialNumbers
                    // starting at 0.
                    if (item.ParentInventoryRowIndex == 0)
                    {
                        total += (item.DebitAmount - item.CreditAmount);
                        item.Balance = string.Format("{0} {1}", Math.Abs(total).ToString(SettingVariables.Business.AmountFormat),
                            (total >= 0 ? "Dr" : "Cr"));
                        item.SerialNumber = rowIndex;
                        rowIndex++;
                    }
                    if (includeInventory && lstProductLedger != null && item.ParentInventoryRowIndex == 0)
                    {
                        // The key uses the date's default string form, so two entries with the
                        // same reference number and date share one expansion.
                        if (includeInventoryRef.ContainsKey(string.Format("{0}-{1}", item.ManualNumber, item.Dated.ToString())) == false)
                        {
                            includeInventoryRef.Add(string.Format("{0}-{1}", item.ManualNumber, item.Dated.ToString()), item.TransactionId);

                            // A product belongs to an entry when reference number, date and
                            // voucher type all match.
                            var products = lstProductLedger.Where(w => w.RefNumber == item.ManualNumber
                                && w.RefDate == item.Dated && w.VoucherTypeId == item.VoucherTypeId).ToList();
                            if (products != null)
                            {
                                string rate = string.Empty;
                                foreach (var product in products)
                                {
                                    // The rate shown depends on the account type being reported;
                                    // only the Creditor type, whose vouchers are purchases, takes
                                    // PurRate, every other type takes SalesRate.
                                    rate = accountType == AccountTypeEnum.Creditor ?
                                        product.PurRate.ToString(SettingVariables.Business.AmountFormat) :
                                        product.SalesRate.ToString(SettingVariables.Business.AmountFormat);

                                    // The product row copies the parent's SerialNumber so sorting
                                    // places it next to the parent; ParentInventoryRowIndex takes
                                    // rowIndex, already incremented, so for the first entry
                                    // (serial 0) it is 1 and is never zero.
                                    var newItem = new AllAccountLedgerReportEntity()
                                    {
                                        TransactionId = item.TransactionId,
                                        AccountId = item.AccountId,
                                        Dated = item.Dated,
                                        LedgerId = item.LedgerId,
                                        VoucherTypeId = item.VoucherTypeId,
                                        VoucherTypeName = item.VoucherTypeName,
                                        SerialNumber = item.SerialNumber,
                                        DealerType = item.DealerType,
                                        ManualNumber = item.ManualNumber,
                                        AccountName = item.AccountName,
                                        GroupName = item.GroupName,
                                        Particulars = string.Format("    {0}/{1}", product.ProductName, product.SalesUnitName),
                                        Narration = string.Format("Rate: {0} || Amount: {1}", rate, product.Amount.ToString(SettingVariables.Business.AmountFormat)),
                                        DebitAmount = product.InwardQuantity,
                                        CreditAmount = product.OutwardQuantity,
                                        ParentInventoryRowIndex = rowIndex
                                    };
                                    lstProductList.Add(newItem);
                                }
                            }
                        }
                    }
                }
                // Products are appended after all entries and OrderBy is a stable sort, so each
                // parent stays ahead of its products with the same SerialNumber.
                lstLedger.AddRange(lstProductList);
                lstLedger = lstLedger.OrderBy(t => t.SerialNumber).ToList();
            }
            #endregion

            // The base call comes after all computation so that lstLedger is complete when the
            // base class handles the result.
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled load leaves the list and totals as they were.
            if (e.Cancelled)
            {
                return;
            }

            SetDateCaption();
            // Columns are regenerated from the entity type on every load before the sort columns
            // are looked up by name.
            BrightIdeasSoftware.Generator.GenerateColumns(accountLedgerListviewControl.OLVListControl, typeof(AllAccountLedgerReportEntity));
            accountLedgerListviewControl.OLVListControl.RebuildColumns();
            // Rows sort by account name, then date.
            accountLedgerListviewControl.OLVListControl.PrimarySortColumn = (BrightIdeasSoftware.OLVColumn)accountLedgerListviewControl.OLVListControl.Columns["AccountName"];
            accountLedgerListviewControl.OLVListControl.SecondarySortColumn = (BrightIdeasSoftware.OLVColumn)accountLedgerListviewControl.OLVListControl.Columns["Dated"];
            ((BrightIdeasSoftware.OLVColumn)accountLedgerListviewControl.OLVListControl.Columns["Balance"]).IsVisible = true;
            // With inventory shown, grouping is off so product rows stay in SerialNumber order
            // beneath their parent.
            accountLedgerListviewControl.OLVListControl.ShowGroups = !includeInventory;
            accountLedgerListviewControl.OLVListControl.SetObjects(lstLedger);

            if (lstLedger != null)
            {
                decimal dr, cr;
                dr = cr = 0;
                foreach (var item in lstLedger)
                {
                    // Inventory rows are skipped because their debit and credit hold quantities,
                    // not money.
                    if (item.ParentInventoryRowIndex == 0)
                    {
                        dr += item.DebitAmount;
                        cr += item.CreditAmount;
                    }
                }
                lblDebitTotal.Text = string.Format("Debit Total: {0}", dr.ToString(SettingVariables.Business.AmountFormat));
                lblCreditTotal.Text = string.Format("Credit Total: {0}", cr.ToString(SettingVariables.Business.AmountFormat));
            }

            accountLedgerListviewControl.Focus();

            // The saved row is reselected only if the reloaded list still has that many items,
            // then cleared so later loads do not jump back to it.
            if (selectedIndex != -1 && accountLedgerListviewControl.OLVListControl.Items.Count > selectedIndex)
            {
                accountLedgerListviewControl.OLVListControl.SelectedIndex = selectedIndex;
                accountLedgerListviewControl.OLVListControl.EnsureVisible(selectedIndex);
                accountLedgerListviewControl.OLVListControl.Items[selectedIndex].Selected = true;
                accountLedgerListviewControl.OLVListControl.Items[selectedIndex].Focused = true;
                selectedIndex = -1;
            }

            base.LoadReportAsyncRecords_Completed(sender, e);
        }
        #endregion

        void accountLedger_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // Saved before opening the window so the refresh after it closes can return to
                // this row.
                selectedIndex = e.SelectedItem.Index;
                var entity = (AllAccountLedgerReportEntity)e.SelectedItem.RowObject;
                if (entity != null)
                {
                    Guid ledgerId = entity.LedgerId;
                    var ledgerInfo = new AccountLedgerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetLedgerById(ledgerId);
                    if (ledgerInfo != null)
                    {
                        short voucherTypeId = ledgerInfo.VoucherTypeId;
                        // An entry with a voucher opens that voucher's alter window for its type;
                        // an opening-balance entry without one opens the account's alter window
                        // instead.
                        if (ledgerInfo.VoucherId != null && ledgerInfo.VoucherId != Guid.Empty)
                        {
                            frmOpen = WindowManager.GetAccountVoucherAlterInstanceByType(voucherTypeId, ledgerInfo.VoucherId.Value);
                        }
                        else if (voucherTypeId == (short)VoucherTypeEnum.Opening)
                        {
                            var accountBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                            var accountInfo = accountBAL.GetAccount(ledgerInfo.AccountId, false, true, true, true, true);
                            if (accountInfo != null)
                            {
                                frmOpen = WindowManager.GetAccountAlterInstanceByType(((AccountTypeEnum)accountInfo.AccountTypeId), accountInfo.AccountId);
                            }
                        }

                        // When a window was obtained, its closing triggers a reload of this
                        // report.
                        if (frmOpen != null)
                        {
                            frmOpen.FormClosedCompleted += frmOpen_FormClosedCompleted;
                        }
                    }
                }
            }
        }

        void frmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribing first keeps the handler from staying attached to the window after it
            // fires once.
            frmOpen.FormClosedCompleted -= frmOpen_FormClosedCompleted;
            RefreshReport();
        }

        /// <summary>
        /// Print
        /// </summary>
        public override void Print()
        {
            // Previews the list view assigned to ReportListViewControl in the constructor.
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        private void frmLedgerReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager this report's instance has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.All_Account_Ledger);
        }

        private void frmLedgerReport_Enter(object sender, EventArgs e)
        {
            // Checked on every entry into the form, so the button appears only while the business
            // setting to maintain inventory is on.
            tsbInventoryDetail.Visible = SettingVariables.Business.ManitainInventory;
        }

        private void tsbInventoryDetail_Click(object sender, EventArgs e)
        {
            // The caption names the action the next click performs, not the current state.
            includeInventory = !includeInventory;
            if (includeInventory)
            {
                tsbInventoryDetail.Text = "Exclude Inventory";
            }
            else
            {
                tsbInventoryDetail.Text = "Include Inventory";
            }
            // While inventory rows are shown, sort indicators, grouping and header clicks are all
            // disabled, since re-sorting would separate product rows from their parents.
            accountLedgerListviewControl.OLVListControl.ShowSortIndicators = !includeInventory;
            accountLedgerListviewControl.OLVListControl.ShowGroups = !includeInventory;
            if (includeInventory)
            {
                accountLedgerListviewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            }
            else
            {
                accountLedgerListviewControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            }
            // Reloads so the worker fetches or drops inventory rows under the new flag.
            RefreshReport();
        }
    }
}

/*
 * Drives loading and resetting of the sales voucher entry screen. On each entry, settings decide
 * which fields are shown or enabled. On the first entry it also binds the grid and calls
 * LoadIntermediateSavedData. A background load fetches the buyer and sales account lists, and its
 * completion binds them and pre-fills the cash account for POS voucher types. Choosing a buyer
 * starts a second background load for the balance and default salesman, whose completion starts a
 * third worker for the overdue amount. ClearInput puts the shared totals, address state and child
 * controls back into a new-voucher state.
 */
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.CommonUserControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.SalesUserControls;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
        #region UI Events

        /// <summary>
        /// The details control is created on first use and its two events are subscribed only then,
        /// so repeated calls reuse one instance without attaching handlers twice. Each call still
        /// refreshes its account, cash flag, new-voucher flag, current address and account list
        /// before showing it.
        /// </summary>
        void ShowAddressPopup(AccountEntity accountEntity)
        {
            if (salesBuyerDetailsControl == null)
            {
                salesBuyerDetailsControl = new ctlAccountAddressDetails();
                this.salesBuyerDetailsControl.SaveEvent += new EventHandler<EventArguments.SaveEventArgs>(salesBuyerDetailsControl_SaveEvent);
                this.salesBuyerDetailsControl.OpenShipAddressForm += new EventHandler<EventArguments.SaveEventArgs>(SalesBuyerDetailsControl_OpenShipAddressForm);
            }
            salesBuyerDetailsControl.AccountId = accountEntity.AccountId;
            salesBuyerDetailsControl.IsCash = accountEntity.AccountTypeId == 1;
            // A voucher counts as new when Id is null or its string form is empty.
            salesBuyerDetailsControl.IsNewVoucher = this.Id == null || string.IsNullOrEmpty(Convert.ToString(this.Id));
            salesBuyerDetailsControl.AccountAddressEntity = salesAccountAddressEntity;
            salesBuyerDetailsControl.SetAccounts(lstBuyer);
            ((BaseWindow)this.ParentForm).ShowPopup(salesBuyerDetailsControl, txtCustomer);
            salesBuyerDetailsControl.Focus();
        }

        /// <summary>
        /// The interstate choice comes from IsInterstateSales, which callers set before calling;
        /// the three arguments only feed the state and tax text. The e-way bill label is always
        /// enabled for interstate sales, and for within-state sales only when the intra-state
        /// setting is on.
        /// </summary>
        private void SetLocalIntrastateSales(string stateName, string stateCode, string taxNumber)
        {
            if (IsInterstateSales)
            {
                lblLocalOrInterstateSales.Text = "INTER STATE SALES (Click to Change)";
                lblEWaybillDetail.Enabled = true;
            }
            else
            {
                lblLocalOrInterstateSales.Text = "WITHIN STATE SALES (Click to Change)";
                lblEWaybillDetail.Enabled = SettingVariables.Business.BusinessTax.EnableEWayBillIntraState;
            }

            // Example: code "27", name "StateA", tax "T1" gives "State: 27-StateA  Tax#: T1". The
            // not-applicable list item blanks the name, and empty arguments give "State: -  Tax#:
            // ".
            lblStateAndTaxNumber.Text = string.Format("State: {0}-{1}  Tax#: {2}", stateCode, stateName != GistListViewWithActionBar.NotApplicableListItem ? stateName : string.Empty, taxNumber);
            lblLocalOrInterstateSales.Visible = true;
            lblStateAndTaxNumber.Visible = true;
            // Called last on every path, so each change of sales mode also refreshes the expense
            // label.
            SetExpensesLabel();
        }

        /// <summary>
        /// Relays the child control's request through this control's own OpenShipAddressForm event;
        /// nothing happens when no handler is attached.
        /// </summary>
        void SalesBuyerDetailsControl_OpenShipAddressForm(object sender, EventArguments.SaveEventArgs e)
        {
            if (OpenShipAddressForm != null)
            {
                OpenShipAddressForm(sender, e);
            }
        }

        void salesBuyerDetailsControl_SaveEvent(object sender, EventArguments.SaveEventArgs e)
        {
            // Only a Yes answer is acted on; any other answer leaves the popup open and the
            // address unchanged.
            if (e.DialogAnswer == DialogResult.Yes)
            {
                ((BaseWindow)this.ParentForm).HidePopup();
                // AdditionalInfo is cast directly, so it must be a PurSalesAccountAddressEntity or
                // null.
                salesAccountAddressEntity = (PurSalesAccountAddressEntity)e.AdditionalInfo;
                if (salesAccountAddressEntity != null)
                {
                    // Interstate needs a non-empty state name, a StateId, and a StateId different
                    // from the business state. For example, a name without a StateId stays
                    // within-state. A null entity skips this, so the previous flag is kept.
                    IsInterstateSales = !string.IsNullOrEmpty(salesAccountAddressEntity.StateName) && salesAccountAddressEntity.StateId.HasValue && salesAccountAddressEntity.StateId != SettingVariables.Business.StateId;
                    SetLocalIntrastateSales(salesAccountAddressEntity.StateName, salesAccountAddressEntity.StateCode, salesAccountAddressEntity.LstVatNumber);
                }
                // The net amount is recalculated whether or not an address came back.
                CalculateSalesNetAmount();
                txtCustomer.SetFocus();
            }
        }

        /// <summary>
        /// Runs on every entry into the control, so setting changes take effect the next time it is
        /// entered.
        /// </summary>
        private void ctlSales_Enter(object sender, EventArgs e)
        {
            txtDoctorName.Visible = SettingVariables.Sales.ShowDoctor;
            txtSalesAccount.Enabled = SettingVariables.Sales.EnableSalesAccountSelection;
            lblScheme.Visible = SettingVariables.Business.EnableScheme;
            lblItemCessTotal.Visible = SettingVariables.Business.ExciseAllowed;
            lblItemTotalExcise.Visible = SettingVariables.Business.ExciseAllowed;
            lblSalesOrder.Visible = SettingVariables.Business.ShowOrder;
            lblCounterLabel.Visible = SettingVariables.Sales.CounterWiseSalesAllowed;
            lblCounterName.Visible = SettingVariables.Sales.CounterWiseSalesAllowed;
            txtInvoiceDate.Enabled = !SettingVariables.Sales.SkipDateInput;
            txtSalesRoundOff.Enabled = !SettingVariables.Sales.AutoRoundOff;
            lblEWaybillDetail.Visible = SettingVariables.Business.BusinessTax.EnableEWayBill;
            lblTotalCharges.Visible = SettingVariables.Sales.EnableItemChargeFixAmount || SettingVariables.Sales.EnableItemChargePerQty;
            // The expense view is hidden while the POS control is visible.
            expenseView.Visible = salesPOSControl == null || !salesPOSControl.Visible;
            txtTaxRoundOff.Visible = SettingVariables.Sales.AllowTaxRoundOff;
            // The bill-level discount and tax label appears only when both the discount and tax
            // columns are turned off.
            lblDiscountTaxOnTotalBill.Visible = !SettingVariables.Sales.ShowDiscountColumn && !SettingVariables.Sales.ShowTaxColumn;
            txtRefNumber.Label = SettingVariables.Sales.RefNumberCaption;
            txtRefNumber.Visible = SettingVariables.Sales.EnableRefNumber;
           
            if (firstTimeLoaded)
            {
                // Cleared before the work so later Enter events skip this block.
                firstTimeLoaded = false;
                BindGrid(true);
                LoadIntermediateSavedData();
            }
        }
        /// <summary>
        /// The three pick lists sit flush with the right edge, with Left equal to Width minus the
        /// list width. For example, a control 1000 wide puts the 620-wide buyer list at 380.
        /// </summary>
        private void ctlSales_Load(object sender, EventArgs e)
        {
            listViewBuyer.Width = 620;
            listViewBuyer.Top = 0;
            listViewBuyer.Left = this.Width - listViewBuyer.Width;
            listViewBuyer.Height = this.ParentForm.Height - 50;

            listViewSalesAccount.Width = 500;
            listViewSalesAccount.Top = 0;
            listViewSalesAccount.Left = this.Width - listViewSalesAccount.Width;
            listViewSalesAccount.Height = this.Height;

            // Of the three lists, only the product list is added to this control's Controls here.
            this.Controls.Add(listViewProductSelect);
            listViewProductSelect.Width = 620;
            listViewProductSelect.Top = 0;
            listViewProductSelect.Height = this.ParentForm.Height - 50;
            listViewProductSelect.Left = this.Width - listViewProductSelect.Width;

            // The salesman selector is added only when both salesman settings are on, placed 2
            // pixels below the discount box inside the bill amount panel.
            if(RenneLia.Common.Settings.SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig.EnableForSales)
            {
                selectSalesManControl = new ctlSelectSalesMan() { Left = txtSalesDiscount.Left, Top = txtSalesDiscount.Top + txtSalesDiscount.Height + 2, Visible = true };
                pnlBillAmount.Controls.Add(selectSalesManControl);
                selectSalesManControl.BringToFront();
            }

            // lstSalesAccount may not be loaded yet at this point; LoadAsyncRecords_Completed
            // binds it again once the background load finishes.
            BindSalesAccount();
            SetDefaultFocus();
        }

        /// <summary>
        /// Runs on the background worker. It reads the account group ids, then the buyers in those
        /// groups with an empty filter. Sales accounts are fetched only when account selection is
        /// enabled. The base work runs last.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            List<Guid> lstAccountGroups = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDebtorsCreditorsCashAccountGroupIds();
            lstBuyer = accountOperationsSqlHelperBAL.GetDebtorsCreditorsList(lstAccountGroups, string.Empty);

            if (SettingVariables.Sales.EnableSalesAccountSelection)
            {
                lstSalesAccount = accountOperationsSqlHelperBAL.GetSalesAccounts();
            }
           
            base.DoLoadAsyncRecords(sender, e);
        }
        /// <summary>
        /// Starts the background load with no argument; results are bound in
        /// LoadAsyncRecords_Completed.
        /// </summary>
        public void LoadDebtors()
        {

            base.LoadAsync(null);
        }
        /// <summary>
        /// Back on the UI side, it binds the buyer list with city, rebinds sales accounts and then
        /// applies the POS cash account, so the buyer list must already be loaded. The expired-copy
        /// message is shown before the base completion runs.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {

            BindAccountListviewWithCity(listViewBuyer, lstBuyer);
            BindSalesAccount();
            SetCashAccountPOS();

            if (GlobalVariables.IsExpiredCopy)
            {
                ShowMessage(GistResource.ExpiredSoftwareCopy);
            }

            base.LoadAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Fills the customer only when the box is empty, buyers are loaded and the selected
        /// voucher type is POS. It takes the first buyer with AccountTypeId 1, forces within-state
        /// sales and blanks the state text.
        /// </summary>
        void SetCashAccountPOS()
        {
            if (string.IsNullOrEmpty(txtCustomer.Text) && lstBuyer != null && selectedVoucherTypeEntity != null && selectedVoucherTypeEntity.IsPOS)
            {
                AccountSqlHelperEntity cashAccountEntity = lstBuyer.Where(w => w.AccountTypeId == 1).FirstOrDefault();
                if (cashAccountEntity != null)
                {
                    txtCustomer.Text = cashAccountEntity.AccountName;
                    txtCustomer.SelectedId = cashAccountEntity.AccountId;
                    IsInterstateSales = false;
                    SetLocalIntrastateSales(string.Empty, string.Empty, string.Empty);
                }                
            }
        }

        void BindSalesAccount()
        {
            // Does nothing when sales account selection is off; bringing the list to front keeps
            // it drawn above sibling controls.
            if (SettingVariables.Sales.EnableSalesAccountSelection)
            {
                listViewSalesAccount.BringToFront();
                txtSalesAccount.ListviewControl = listViewSalesAccount;               
                txtSalesAccount.BindAccount(lstSalesAccount, false, false, false);
            }

        }
        
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // The argument is the chosen buyer's id and must parse as a Guid. A null argument
            // skips both lookups but still runs the base work.
            if (e.Argument != null)
            {
                Guid accountId = Guid.Parse(Convert.ToString(e.Argument));

                buyerBalance = accountOperationsBAL.GetAccountCurrentBalance(Enums.EstimateTypeEnum.Debtor, accountId);

                // defaultSalesMan is only reassigned when both salesman settings are on.
                if (SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig.EnableForSales)
                {
                    SalesManOperationsBAL salesManOperationsBAL = new SalesManOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    defaultSalesMan = salesManOperationsBAL.GetSalesManByBuyerId(accountId);
                }

            }
            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        private void backgroundWorkerOverDue_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only a positive overdue amount shows the label; zero or negative hides it.
            if (overdueAmount > 0)
            {
                lblOverDueAmount.Text = string.Format("Bill Overdue: {0}", overdueAmount.ToString(SettingVariables.Business.AmountFormat));
                lblOverDueAmount.Visible = true;
            }
            else
            {
                lblOverDueAmount.Visible = false;
            }
        }
        /// <summary>
        /// Runs on the overdue worker; the argument must be the buyer Guid. The result goes into
        /// the shared overdueAmount field, which the completion handler reads, and is computed as
        /// of GlobalVariables.CurrentDate.
        /// </summary>
        private void backgroundWorkerOverDue_DoWork(object sender, DoWorkEventArgs e)
        {
            SalesOperationsBAL salesVoucherBAL = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            overdueAmount = salesVoucherBAL.GetOverdueAmount(System.Guid.Parse(e.Argument.ToString()), GlobalVariables.CurrentDate);
        }

        /// <summary>
        /// An empty productId loads the buyer's discount entity. Otherwise, the product discount is
        /// fetched only when buyer-wise product discount is on, and it stays 0 from the reset
        /// above. buyerDiscountEntity is left unchanged for a product lookup.
        /// </summary>
        void LoadBuyerDiscount(Guid accountId, Guid productId)
        {
            buyerProductDiscount = 0.0M;
            BuyerDiscountOperationsSqlHelperBAL buyerDiscountOperationsSqlHelperBAL = new BuyerDiscountOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            if (productId == Guid.Empty)
            {
                buyerDiscountEntity = buyerDiscountOperationsSqlHelperBAL.Get(accountId);
            }
            else if (SettingVariables.Product.BuyerWiseProductDiscount)
            {
                buyerProductDiscount = buyerDiscountOperationsSqlHelperBAL.GetBuyerProductDiscount(accountId, productId);
            }

        }

        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the background load failed, only the base completion runs.
            if (e.Error == null)
            {
                lblBalance.Visible = true;
                // The sign picks the suffix and Math.Abs drops it from the number. For example,
                // -1500 shows "Balance 1500.00 Cr" with a two-decimal format, and zero or positive
                // shows Dr.
                lblBalance.Text = string.Format("Balance {0} {1}", Convert.ToString(Math.Abs(buyerBalance).ToString(SettingVariables.Business.AmountFormat)), buyerBalance < 0 ? "Cr" : "Dr");

                // oldAccountId keeps the last buyer seen; it is reset to Guid.Empty by ClearInput.
                if (txtCustomer.SelectedId != null && oldAccountId != System.Guid.Parse(txtCustomer.SelectedId.ToString()))
                {
                    oldAccountId = System.Guid.Parse(txtCustomer.SelectedId.ToString());
                }

                // The configured default sales account is filled only when none is chosen and the
                // default id is not Guid.Empty.
                if ((txtSalesAccount.SelectedId == null || string.IsNullOrEmpty(txtSalesAccount.Text)) && SettingVariables.Sales.DefaultSalesAccountId != Guid.Empty)
                {
                    AccountEntity accountEntity = accountOperationsSqlHelperBAL.GetAccount(SettingVariables.Sales.DefaultSalesAccountId, false, false);
                    if (accountEntity != null)
                    {
                        txtSalesAccount.SelectedId = accountEntity.AccountId;
                        txtSalesAccount.Text = accountEntity.AccountName;
                    }
                }

                lblOverDueAmount.Visible = false;
                // This assumes a buyer is selected, since SelectedId is parsed as a Guid. When the
                // worker is missing or still busy with an earlier buyer, the query is skipped and
                // the label stays hidden.
                if (backgroundWorkerOverDue != null && !backgroundWorkerOverDue.IsBusy)
                {
                    backgroundWorkerOverDue.RunWorkerAsync(System.Guid.Parse(txtCustomer.SelectedId.ToString()));
                }

                // The salesman selector exists only when both salesman settings were on at load.
                if(defaultSalesMan != null && selectSalesManControl != null)
                {
                    selectSalesManControl.SalesManId = defaultSalesMan.SalesManId;
                    selectSalesManControl.SalesManName = defaultSalesMan.PersonName;
                }
            }
            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the screen to a blank new voucher. It clears Id, recreates the BAL objects,
        /// resets address, discount, e-way bill and POS state, zeroes every running total and
        /// empties text boxes and labels. It then rebinds the grid, sets within-state labels and
        /// focus, and runs the base clear last.
        /// </summary>
        public override void ClearInput()
        {
            Id = null;
            lblBalance.Visible = false;
            HideMessage();
            lstOldBatchId.Clear();
            if (listviewDoctorName != null)
            {
                listviewDoctorName.Visible = false;
            }
           
            CreateBALObjectInstances();
            if (salesProductHistoryControl != null)
            {
                salesProductHistoryControl.HideMe();
            }
            // The formula type is read again from settings on each clear.
            salesFormulaEnum = (Enums.SalesFormulaTypeEnum)SettingVariables.Sales.FormulaType;
            salesOtherDetailEntity = null;
            IsInterstateSales = false;
            buyerDiscountEntity = null;
            buyerProductDiscount = 0.0M;
            salesAccountAddressEntity = null;
            advanceAdjustmentListEntity = null;
            ewaybillDetailEntity = null;
            lstExpences.Clear();
            oldAccountId = Guid.Empty;
            oldProductName = string.Empty;
            txtDoctorName.Text = string.Empty;
            txtRefNumber.Text = string.Empty;
            // The invoice date defaults to the current working date in the business date format.
            txtInvoiceDate.Text = GlobalVariables.CurrentDate.ToString(SettingVariables.Business.DateFormat);
            txtInvoiceNumber.Text = string.Empty;
            txtCustomer.Text = string.Empty;
            txtCustomer.SelectedId = null;
            txtNarration.Text = string.Empty;
            txtSalesDiscount.Text = string.Empty;
            txtSalesRoundOff.Text = string.Empty;
            lblItemTotal.Text = "Total: 0.00";
            lblSalesNetAmount.Text = "Bill Total: 0.00";
            lblItemCount.Text = "Item Count: 0";
            lblTaxTotal.Text = "Tax Total : 0.00";
            lblItemTotalDiscount.Text = "Discount Total: 0.00";
            lblBasicTotal.Text = "Assess Value: 0.00";
            lblItemTotalExcise.Text = string.Empty;
            lblLocalOrInterstateSales.Text = string.Empty;
            lblItemCessTotal.Text = string.Empty;
            lblTotalQty.Text = string.Empty;
            lblStateAndTaxNumber.Text = string.Empty;
            lblTotalCharges.Text = string.Empty;
            txtTaxRoundOff.Text = string.Empty;
            txtDueDate.Text = string.Empty;
            txtDueDate.Visible = false;

            //totals calculation
            lineItemDiscountTotal = 0.0M;
            lineItemTaxTotal = 0.0M;
            totalLineItemAmount = 0.0M;
            basicTotal = 0.0M;
            exciseTotal = 0.0M;
            exciseCess1Total = 0.0M;
            exciseCess2Total = 0.0M;
            buyerBalance = 0.0M;
            tenderAmount = 0.0M;
            chargePerQtyTotal = 0.0M;
            fixChargeTotal = 0.0M;
            
            expensesTotal = 0.0M;
            expensesCGSTTotal = 0.0M;
            expensesSGSTTotal = 0.0M;
            expensesIGSTTotal = 0.0M;
            onTotalBillDiscPercentage = 0.0M;
            onTotalBillTaxPercentage = 0.0M;

            lblLocalOrInterstateSales.Visible = SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.TaxWise;

            //over due invisible
            lblOverDueAmount.Visible = false;

            //Balance of Tender
            lblBalanceOfTender.Visible = false;

            if (salesPOSControl != null)
            {
                salesPOSControl.POSDetails = null;
            }

            if (searchWithMobileNumberControl != null)
            {
                searchWithMobileNumberControl.ClearInput();
            }

            // lstExpences was emptied above, so the expense view binds an empty list.
            expencesEntryControl.ClearInput();
            expenseView.BindExpenses(lstExpences);

            // Existing rows are removed before BindGrid(true) rebuilds the grid.
            grid.ClearRows();
            BindGrid(true);
            // IsInterstateSales was set to false above, so this shows within-state text and the
            // label "State: -  Tax#: ".
            SetLocalIntrastateSales(string.Empty, string.Empty, string.Empty);
            SetDefaultFocus();
            base.ClearInput();
        }

        /// <summary>
        /// When date input is skipped, focus goes to the voucher type box if it is visible and
        /// enabled, with its list hidden, and otherwise to the invoice number. Without that
        /// setting, focus goes to the date box.
        /// </summary>
        private void SetDefaultFocus()
        {

            if (SettingVariables.Sales.SkipDateInput)
            {
                if (txtVoucherType.Visible && txtVoucherType.Enabled)
                {
                    txtVoucherType.SetFocus();
                    listviewVoucherType.Visible = false;
                }
                else
                {
                    txtInvoiceNumber.SetFocus();
                }
            }
            else
            {
                txtInvoiceDate.SetFocus();
            }
        }
        /// <summary>
        /// A saved voucher passes its own Id to IsDuplicate, and a new one passes Guid.Empty. A
        /// duplicate shows both a tooltip on the number box and the message bar before returning
        /// true.
        /// </summary>
        private bool IsDuplicateInvoiceNumber()
        {
            SalesOperationsBAL salesVoucherBAL = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            Guid voucherId = (Id != null && !string.IsNullOrEmpty(Id.ToString())) ? Guid.Parse(Id.ToString()) : Guid.Empty;
            bool isDuplicate = salesVoucherBAL.IsDuplicate(voucherId, txtInvoiceNumber.Text);
            if (isDuplicate)
            {
                string message = string.Format(GistResource.DuplicateRecordMessage, txtInvoiceNumber.Text);
                this.txtInvoiceNumber.ShowToolTip(message);
                ShowMessage(message);
            }
            return isDuplicate;
        }

        /// <summary>
        /// Asks for the next number of the selected voucher type; the starting number output is not
        /// used here.
        /// </summary>
        private void SetBillNumber()
        {
            long startingNo;
            string billNumber = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetMaxVoucherNumber((short)SelectedVoucherTypeEnum, out startingNo);
            txtInvoiceNumber.Text = billNumber;
        }
        #endregion
    }
}

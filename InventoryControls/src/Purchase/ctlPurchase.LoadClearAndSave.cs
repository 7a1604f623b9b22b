/*
 * Loads, clears and saves a purchase voucher entry screen. On load, the supplier and formula list
 * views are positioned, and LoadAsync runs a background load of purchase formulas and debtor,
 * creditor and cash suppliers, which its completion handler binds to the screen. A second
 * background load takes a supplier id and fetches that supplier's balance, the purchase accounts
 * and, if enabled, a default salesman; its completion handler shows them. Both loads fill shared
 * fields on the worker thread and read them only in their completion handlers. ClearInput resets
 * every entry field and running total, and Save validates, checks for duplicates and then writes
 * the voucher.
 */
#region include
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.CommonUserControls;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;

#endregion include

namespace InventoryControls.Purchase
{
    #region ctlPurchase

    public partial class ctlPurchase : InventoryControlBase
    {
        /// <summary>
        /// Runs on the background worker thread, so it only fills fields and leaves controls alone.
        /// The argument is the selected supplier id as text; a non-GUID value makes Guid.Parse
        /// throw, and the worker reports that through e.Error.
        /// </summary>
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                Guid supplierId = Guid.Parse(Convert.ToString(e.Argument));
                //Load Balance
                supplierBalance = accountOperationsBAL.GetAccountCurrentBalance(EstimateTypeEnum.LEDGER_ADD, supplierId);

                //Load Purchase Account
                lstPurchaseAccount = accountOperationsBAL.GetPurchaseAccounts();

                // The default salesman is looked up only when salesmen are enabled for the
                // business and for purchases; otherwise defaultSalesMan keeps its earlier value.
                if (SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig.EnableForPurchase)
                {
                    SalesManOperationsBAL salesManOperationsBAL = new SalesManOperationsBAL(GlobalVariables.UserId,
                        GlobalVariables.BusinessId, GlobalVariables.YearId);

                    defaultSalesMan = salesManOperationsBAL.GetSalesManByBuyerId(supplierId);
                }
            }

            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The screen is updated only when the worker finished without an exception, but the
            // base completion handler runs either way.
            if (e.Error == null)
            {
                // A negative balance is shown as credit and any other as debit, using the absolute
                // value. For example, -1250.5 with an amount format of 0.00 gives "Balance 1250.50
                // Cr".
                lblBalance.Text = string.Format("Balance {0} {1}",
                    Math.Abs(supplierBalance).ToString(SettingVariables.Business.AmountFormat),
                    (supplierBalance < 0 ? "Cr" : "Dr"));

                AccountEntity defaultPurchaseAccount = accountOperationsBAL.GetAccount(SettingVariables.Purchase.DefaultPurchaseAccountId);

                // The default purchase account fills the box only while it is empty, so an account
                // already chosen for this voucher is kept when the supplier changes.
                if (string.IsNullOrEmpty(txtPurchaseAccount.Text))
                {
                    txtPurchaseAccount.SelectedId = defaultPurchaseAccount.AccountId;
                    txtPurchaseAccount.Text = defaultPurchaseAccount.AccountName;
                }

                // With one purchase account or none there is nothing to choose, so the box is
                // disabled and focus jumps from the supplier straight to the formula. With two or
                // more, the box is enabled and takes focus next. A null list leaves both the box
                // state and the focus order as they were.
                if (lstPurchaseAccount != null && lstPurchaseAccount.Count <= 1)
                {
                    txtPurchaseAccount.Enabled = false;
                    txtSupplier.NextFocusControl = txtFormula;
                }
                
                if (lstPurchaseAccount != null && lstPurchaseAccount.Count > 1 )
                {
                    txtPurchaseAccount.Enabled = true;
                    txtSupplier.NextFocusControl = txtPurchaseAccount;
                }

                txtPurchaseAccount.ListviewControl = listViewPurchaseAccount;
                txtPurchaseAccount.ShowListviewActualSize = true;
                txtPurchaseAccount.ListviewOnFocus = true;
                txtPurchaseAccount.BindAccount(lstPurchaseAccount, false, false, false);

                // The account list is pinned to the right edge at full control height and hidden
                // until the account box gets focus.
                listViewPurchaseAccount.Left = Width - listViewPurchaseAccount.Width;
                listViewPurchaseAccount.Top = 0;
                listViewPurchaseAccount.Height = Height;
                listViewPurchaseAccount.BringToFront();
                listViewPurchaseAccount.Visible = false;
                // The salesman control exists only when salesmen are enabled for purchases, so
                // both values must be present before it is filled.
                if (defaultSalesMan != null && selectSalesManControl != null)
                {
                    selectSalesManControl.SalesManId = defaultSalesMan.SalesManId;
                    selectSalesManControl.SalesManName = defaultSalesMan.PersonName;
                }
            }

            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }

        private void normalTextBox1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sizes and places the pop-up list views before LoadAsync starts, so the loading item is
        /// already visible while the supplier list is being fetched.
        /// </summary>
        private void ctlPurchase_Load(object sender, EventArgs e)
        {
            ///Supplier Listview
            ListViewCtl.HeaderStyle = ColumnHeaderStyle.None;
            ListViewCtl.Height = Height;
            ListViewCtl.Width = 620;
            ListViewCtl.Top = 0;
            // The supplier list is 620 wide, and its left edge is set to the control width minus
            // the supplier box width plus 50.
            ListViewCtl.Left = Width - txtSupplier.Width + 50;
            txtSupplier.ListviewControl = ListViewCtl;
            txtSupplier.DoNotClearListViewItems = true;
            txtSupplier.ShowListviewActualSize = true;
            txtSupplier.ListviewOnFocus = true;
            ListViewCtl.AddLoadingItem();
            ListViewCtl.BringToFront();

            ///Formula Listview
            listViewFormula.Width = 600;
            listViewFormula.Height = 300;
            listViewFormula.BringToFront();
            txtFormula.ListviewControl = listViewFormula;
            txtFormula.ListviewOnFocus = true;
            txtFormula.ShowListviewActualSize = true;
            txtFormula.DoNotClearListViewItems = true;

            listViewProductSelect.Width = 620;
            listViewProductSelect.Height = Height - 10;
            listViewProductSelect.Top = 0;
            listViewProductSelect.Left = Width - listViewProductSelect.Width;

            ///Purchase history
            pnltemPurchaseHistory.Top = 0;

            ///Align panels with the net amount label if they overlap.
            if (lblPurchaseNetAmount.Left < listViewProductSelect.Left
                || lblPurchaseNetAmount.Left < ListViewCtl.Left)
            {
                // When the net amount label starts left of either list, both lists are moved so
                // their right edges line up with the label's right edge. For example, a label at
                // Left 700 and Width 200 ends at 900, so the 620-wide product list gets Left 280.
                listViewProductSelect.Left = lblPurchaseNetAmount.Left + lblPurchaseNetAmount.Width -
                                             listViewProductSelect.Width;
                ListViewCtl.Left = lblPurchaseNetAmount.Left + lblPurchaseNetAmount.Width - ListViewCtl.Width;
            }

            pnltemPurchaseHistory.Left = Width - pnltemPurchaseHistory.Width;

            //Sales Man
            if (SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig.EnableForPurchase)
            {
                // The salesman picker is created at run time, only when both salesman settings are
                // on. It sits 2 pixels below the purchase discount box, inside the footer panel.
                selectSalesManControl = new ctlSelectSalesMan
                {
                    Left = txtPurchaseDiscount.Left,
                    Top = txtPurchaseDiscount.Top + txtPurchaseDiscount.Height + 2,
                    Visible = true
                };
                pnlFooter.Controls.Add(selectSalesManControl);
                selectSalesManControl.BringToFront();
            }

            LoadAsync();
        }

        private void HideProductPanel()
        {
            // Removes the parent form's cancel button and re-enables the header and footer, which
            // returns the screen to normal entry after the product panel closes.
            ParentForm.CancelButton = null;
            pnlHeader.Enabled = true;
            pnlFooter.Enabled = true;
            pnltemPurchaseHistory.Visible = false;
            listViewProductSelect.Visible = false;
        }

        private void newRowCancel_Click(object sender, EventArgs e)
        {
            HideProductPanel();
        }

        /// <summary>
        /// Re-runs the full background load, which refreshes the supplier and formula lists.
        /// </summary>
        public void LoadSupplier()
        {
            LoadAsync();
        }

        /// <summary>
        /// Worker-thread half of LoadAsync. The supplier list is built only from accounts in the
        /// debtor, creditor and cash account groups returned here.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            SystemOperationsBAL systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            purchaseFormulaList = systemOperationsBAL.GetAllPurchaseFormula();

            //Preload Account group debtors,creditors
            AccountGroupOperationsBAL accountGroupOperationsBAL = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            List<Guid> lstAccountGroups = accountGroupOperationsBAL.GetDebtorsCreditorsCashAccountGroupIds();
            AccountOperationsSqlHelperBAL accountOperationsSqlHelperBAL = new AccountOperationsSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstSupplier = accountOperationsSqlHelperBAL.GetDebtorsCreditorsList(lstAccountGroups);
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// Completion half of LoadAsync. It rebuilds the formula list from scratch each time, so
        /// repeated loads do not duplicate rows.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            BindAccountListviewWithCity(ListViewCtl, lstSupplier);

            //Bind Formula
            listViewFormula.Columns.Clear();
            listViewFormula.Items.Clear();
            listViewFormula.HeaderStyle = ColumnHeaderStyle.None;

            if (purchaseFormulaList != null)
            {
                // The columns split the list width, with the second one 20 narrower. A 600-wide
                // list gives columns of 300 and 280. Each row's Tag holds the formula id that ends
                // up in txtFormula.SelectedId.
                listViewFormula.Columns.Add("Formula Name", listViewFormula.Width / 2);
                listViewFormula.Columns.Add("Formula", listViewFormula.Width / 2 - 20);

                ///Add items
                foreach (PurchaseFormulaEntity purchaseFormulaEntity in purchaseFormulaList)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Tag = purchaseFormulaEntity.FormulaId;
                    listViewItem.Text = purchaseFormulaEntity.DiscountName;
                    listViewItem.SubItems.Add(purchaseFormulaEntity.Formula);

                    listViewFormula.Items.Add(listViewItem);
                }

                // Only an empty formula box receives the first formula in the list as its default,
                // so a formula already chosen is left alone.
                if (string.IsNullOrEmpty(txtFormula.Text))
                {
                    txtFormula.Text = purchaseFormulaList[0].DiscountName;
                    txtFormula.SelectedId = purchaseFormulaList[0].FormulaId;
                }
            }

            base.LoadAsyncRecords_Completed(sender, e);
        }

        public override void ClearInput()
        {
            #region variables cleared

            // A null Id makes the next Save send Guid.Empty, which treats the voucher as new.
            Id = null;
            lblImportExcelData.Visible = false;
            purchaseOtherDetailEntity = null;
            this.lstExpences.Clear();
            oldSupplierId = Guid.Empty;
            ResetObjectInstances();
            oldProductName = string.Empty;
            txtPurchaseDiscount.Text = string.Empty;
            txtInvoiceDate.Text = string.Empty;
            txtInvoiceNumber.Text = string.Empty;
            txtNarration.Text = string.Empty;
            txtPurchaseRoundOff.Text = string.Empty;
            txtSupplier.Text = string.Empty;
            lblBalance.Text = string.Empty;
            lblItemTotal.Text = "Total:";
            lblPurchaseNetAmount.Text = "Net Total:";
            lblTaxTotal.Text = "Tax Total: 0.00";
            lblBasicAmount.Text = "Assess Value: 0.00";
            lblItemCount.Text = string.Empty;
            lblItemTotalExcise.Text = string.Empty;
            lblItemCessTotal.Text = string.Empty;
            lblStateAndTaxNumber.Text = string.Empty;
            lblLocalOrInterstatePurchase.Text = string.Empty;
            this.lblTotalCharges.Text = string.Empty;
            this.txtTaxRoundOff.Text = string.Empty;

            // These totals feed straight into AddUpdatePurchase, so they must start at zero for
            // each new voucher.
            lineItemDiscountTotal = 0;
            lineItemTaxTotal = 0;
            lineItemTax2Total = 0;
            lineItemTax3Total = 0;
            chargePerQtyTotal = 0;
            fixChargeTotal = 0;
            purchaseLineItemTotal = 0;
            basicTotal = 0;
            exciseTotal = 0;
            exciseCess1Total = 0;
            exciseCess2Total = 0;
            expensesTotal = 0;
            expensesCGSTTotal = 0;
            expensesSGSTTotal = 0;
            expensesIGSTTotal = 0;

            isInterstatePurchase = false;
            // The local or interstate label is shown only for businesses using VAT.
            lblLocalOrInterstatePurchase.Visible = SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.VAT;

            //Supplier
            supplierAddressEntity = null;

            // After the rows are cleared, one empty row is added so entry can start at once.
            grid.ClearRows();
            AddGridEmptyRow(false);

            //Message
            HideMessage();

            // Rebinds the expense view to the list that was just cleared, so no expenses from the
            // previous voucher remain visible.
            expenseView.BindExpenses(this.lstExpences);

            expencesEntryControl.ClearInput();

            //Purchase History Panel
            pnltemPurchaseHistory.Visible = false;

            // Resets the local or interstate state to empty values, then puts focus on the invoice
            // date as the first field to fill.
            this.SetLocalIntrastatePurchase(string.Empty, string.Empty, string.Empty);
            this.txtInvoiceDate.SetFocus();
            SetExpensesLabel();
            #endregion

            // The base clear runs after all purchase-specific state has been reset.
            base.ClearInput();
        }

        /// <summary>
        /// Each check returns early without saving or raising any event. The whole control is
        /// validated first, then the header and footer panels, then the supplier selection.
        /// </summary>
        public override void Save()
        {
            BeforeTransactionSave();

            #region Validation

            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(this))
            {
                return;
            }

            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlHeader))
            {
                return;
            }

            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlFooter))
            {
                return;
            }

            // A supplier must be chosen from the list, not just typed, because its SelectedId is
            // parsed as the account GUID below.
            if (txtSupplier.SelectedId == null ||
                string.IsNullOrEmpty(txtSupplier.SelectedId.ToString()))
            {
                txtSupplier.SetFocus();

                return;
            }

            Guid accountId = Guid.Parse(Convert.ToString(txtSupplier.SelectedId));
            #endregion Validation

            //Strict duplicate voucher
            if (SettingVariables.Business.StrictDuplicateVoucherValidation)
            {
                // With strict duplicate checking on, an invoice number already used for this
                // supplier blocks the save, and the message names that number.
                if (IsDuplicateSupplierInvoice(accountId))
                {
                    ShowMessage(txtInvoiceNumber, GistResource.DuplicateRecordTitle,
                        string.Format(GistResource.DuplicateRecordMessage, txtInvoiceNumber.Text), MessageBoxIcon.Error);
                    return;
                }
            }

            Guid id = Guid.Empty;
            if (Id != null)
                id = Guid.Parse(Convert.ToString(Id));

            // Zero stands for no formula when none is selected.
            short formulaId = 0;
            if (txtFormula.SelectedId != null)
                formulaId = short.Parse(Convert.ToString(txtFormula.SelectedId));

            AccountEntity supplierAccount = accountOperationsBAL.GetAccount(accountId);

            Guid? salesmanId = null;

            if (SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig != null
                                                   && SettingVariables.SalesManConfig.EnableForPurchase && selectSalesManControl != null)
            {
                salesmanId = selectSalesManControl.SalesManId;
            }

            // When purchase account selection is enabled, the chosen account's id is parsed;
            // otherwise the configured default purchase account is used.
            Guid purchaseAccount = SettingVariables.Purchase.EnablePurchaseAccountSelection
                ? Guid.Parse(txtPurchaseAccount.SelectedId.ToString())
                : SettingVariables.Purchase.DefaultPurchaseAccountId;

            // The line items are gathered before the adjustment below, so the adjustment works on
            // the totals held in the fields at this point.
            List<PurchaseLineItemEntity> lstPurchaseLineItem = GetPurchaseItems();
            // Removes the three line taxes, excise and cesses, and the per-quantity and fixed
            // charges from the line total, and adds the line discount back. For example, 1180 with
            // 180 tax and 20 discount and nothing else gives 1180 - 180 + 20 = 1020.
            purchaseLineItemTotal = purchaseLineItemTotal - lineItemTaxTotal - lineItemTax2Total - lineItemTax3Total + lineItemDiscountTotal - exciseTotal - exciseCess1Total - exciseCess2Total - chargePerQtyTotal - fixChargeTotal;

            // The id returned by the save is stored back in Id, so saving again without clearing
            // updates this voucher. The cash flag is true when the supplier account's type is
            // cash.
            Id = purchaseOperations.AddUpdatePurchase(id, (short)SelectedVoucherTypeEnum, formulaId, txtInvoiceDate.TextBoxDate.Value,
                txtInvoiceNumber.Text, null, string.Empty, accountId, string.Empty, purchaseAccount,
                SettingVariables.Purchase.DefaultDiscountAccountId,
                 txtPurchaseDiscount.TextBoxDecimal, txtPurchaseRoundOff.TextBoxDecimal,
                SettingVariables.Purchase.DefaultRoundOffAccountId, purchaseNetTotal, lineItemTaxTotal,
                lineItemDiscountTotal, txtNarration.Text, supplierAccount.AccountTypeId == (short)(AccountTypeEnum.CASH),
                false, purchaseLineItemTotal, exciseTotal, exciseCess1Total, exciseCess2Total,
                selectedVoucherTypeEntity.ExciseAccountId, selectedVoucherTypeEntity.ExciseCess1AccountId,
                isInterstatePurchase, selectedVoucherTypeEntity.ExciseCess2AccountId, salesmanId,
                chargePerQtyTotal, fixChargeTotal,
                SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                txtRCM.TextBoxBoolean, supplierAddressEntity, lstPurchaseLineItem, Expenses,
                expensesTotal, expensesIGSTTotal, expensesCGSTTotal, expensesSGSTTotal,
                txtTaxRoundOff.TextBoxDecimal, taxBreakup, tax2Breakup, tax3Breakup, purchaseExciseEntity, purchaseOtherDetailEntity);

            ///On Save
            ((RenneLia.BaseWindow)ParentForm).Id = new RenneLia.IdValue
            {
                Id = Id,
                Text = txtInvoiceNumber.Text
            };
            // Listeners receive the saved id, the parent window and an OK result after the parent
            // window's Id has already been set.
            if (SavePurchaseEvent != null) SavePurchaseEvent(this, new SaveEventArgs { Id = Id, Form = (RenneLia.BaseWindow)ParentForm, DialogAnswer = DialogResult.OK });

            // Once the voucher is saved, any auto-saved draft for this year and parent voucher
            // type is deleted.
            if (SettingVariables.Business.AutoSave)
            {
                VoucherObjectSerializer voucherSerializer = new VoucherObjectSerializer();
                voucherSerializer.DeleteIntermediateSavedVoucher(GlobalVariables.YearId, ParentVoucherTypeEnum);
            }

            base.Save();
        }
    }

    #endregion ctlPurchase
}

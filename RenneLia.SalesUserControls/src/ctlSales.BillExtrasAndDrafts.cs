/*
 * Handles the sales screen's secondary popups: e-waybill details, bill expenses, customer search
 * by mobile number and discount/tax on the whole bill, plus reopening the last saved bill and
 * showing item recommendations for the chosen customer. The e-waybill, mobile-search and
 * discount/tax popups are created on first use, added to this control's Controls with their events
 * wired, and then shown through the parent form cast to BaseWindow with ShowPopup. Their save or
 * close handlers hide the popup, store any returned values in this control's fields, rerun
 * CalculateSalesNetAmount where totals may change, and return focus to the narration or customer
 * box. When the AutoSave setting is on, an unsaved invoice snapshot is written and later restored
 * through VoucherObjectSerializer, keyed by the current year and the parent voucher type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

using RenneLia;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.CommonUserControls;
using RenneLia.CommonUserControls.AIControls;
using RenneLia.CommonUserControls.Classes;
using RenneLia.CommonEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.BusinessEntities;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.CustomControls;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
        private void lblEWaybillDetail_Click(object sender, EventArgs e)
        {
            // An empty entity is created on first open so BindEwaybill always gets a non-null
            // entity, even before any e-waybill data is saved.
            if (this.ewaybillDetailEntity == null)
            {
                this.ewaybillDetailEntity = new EWaybillDetailEntity();
            }

            // The popup is built and its three events subscribed only once, so later clicks reuse
            // the same instance without attaching duplicate handlers.
            if (this.ewaybillDetailControl == null)
            {
                this.ewaybillDetailControl = new ctlEWaybillDetail();
                this.ewaybillDetailControl.SaveEvent += new EventHandler<SaveEventArgs>(EwaybillDetailControl_SaveEvent);
                this.ewaybillDetailControl.CloseEvent += new EventHandler<WindowCloseEventArgs>(EwaybillDetailControl_CloseEvent);
                this.ewaybillDetailControl.NewTransport += new EventHandler<WindowCloseEventArgs>(EwaybillDetailControl_NewTransport);
                this.Controls.Add(this.ewaybillDetailControl);
            }

            // The popup is rebound on every open with the current entity and salesNetTotal, so it
            // reflects totals changed since it was last shown.
            this.ewaybillDetailControl.BindEwaybill(this.ewaybillDetailEntity, this.salesNetTotal);
            
            this.ewaybillDetailControl.BringToFront();
            this.ewaybillDetailControl.Visible = true;
            ((BaseWindow)this.ParentForm).ShowPopup(this.ewaybillDetailControl, this.txtNarration);
            this.ewaybillDetailControl.Focus();
        }

        /// <summary>
        /// The popup is hidden before NewTransporterEvent is raised, and the event is forwarded
        /// with the popup's own sender and arguments.
        /// </summary>
        private void EwaybillDetailControl_NewTransport(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
            this.txtNarration.SetFocus();

            if (this.NewTransporterEvent != null)
            {
                this.NewTransporterEvent(sender, e);
            }
        }

        private void EwaybillDetailControl_CloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
            this.txtNarration.SetFocus();
        }

        private void EwaybillDetailControl_SaveEvent(object sender, SaveEventArgs e)
        {
            // The saved entity replaces the stored one; the cast requires AdditionalInfo to be an
            // EWaybillDetailEntity.
            this.ewaybillDetailEntity = (EWaybillDetailEntity)e.AdditionalInfo;

            ((BaseWindow)this.ParentForm).HidePopup();

            // The net amount is recalculated after the popup is hidden, with the new e-waybill
            // entity already stored.
            this.CalculateSalesNetAmount();
            this.txtNarration.SetFocus();
        }

        private void lblLastBill_Click(object sender, EventArgs e)
        {
            // The Tag holds the last saved bill's id as text; without a Tag the click does
            // nothing, and text that is not a Guid makes Guid.Parse throw.
            if (this.lblLastSavedBill.Tag != null)
            {
                Guid salesId = Guid.Parse(this.lblLastSavedBill.Tag.ToString());

                LoadSales(salesId, null);
            }
        }

        #region "Expenses Methods"

        /// <summary>
        /// The list and all tax totals come from the expense popup and replace the previous values,
        /// so an empty list from the popup clears the expenses.
        /// </summary>
        private void expencesEntryControl_AfterUpdateClick(object sender, ExpencesAfterUpdateEventArgs e)
        {
            this.lstExpences = e.Expences;
            this.expensesTotal = e.ExpensesTotal;
            this.expensesIGSTTotal = e.IGSTTotal;
            this.expensesCGSTTotal = e.CGSTTotal;
            this.expensesSGSTTotal = e.SGSTTotal;
            
            // The label and the expense view are refreshed first, and the net amount is
            // recalculated only after all expense fields are set.
            SetExpensesLabel();
            this.expenseView.BindExpenses(this.lstExpences);

            ((BaseWindow)this.ParentForm).HidePopup();

            this.CalculateSalesNetAmount();
            this.txtNarration.SetFocus();
        }

        /// <summary>
        /// Interstate sales show one IGST label and hide the second label; other sales show CGST
        /// and SGST labels. It also keeps the entry popup's IsInterstate in step with the sale.
        /// </summary>
        private void SetExpensesLabel()
        {
            this.expencesEntryControl.IsInterstate = this.IsInterstateSales; 
            lblExpensesTotal.Text = string.Format("Exp.Total:{0}", this.expensesTotal.ToString(SettingVariables.Business.AmountFormat));

            if (IsInterstateSales)
            {
                this.lblExpensesTax1Total.Text = string.Format("Exp.IGST:{0}", this.expensesIGSTTotal.ToString(SettingVariables.Business.AmountFormat));
                this.lblExpensesTax2Total.Visible = false;
            }
            else
            {
                this.lblExpensesTax1Total.Text = string.Format("Exp.CGST:{0}", this.expensesCGSTTotal.ToString(SettingVariables.Business.AmountFormat));
                this.lblExpensesTax2Total.Text = string.Format("Exp.SGST:{0}", this.expensesSGSTTotal.ToString(SettingVariables.Business.AmountFormat));
                this.lblExpensesTax2Total.Visible = true;
            }
        }

        /// <summary>
        /// The getter changes the stored entries before returning the same list, null if there are
        /// none. Each taxable expense with a non-zero tax amount gets tax account ids from the
        /// business settings: for an interstate sale only IGSTAccountId is set and CGST/SGST are
        /// cleared; otherwise CGST and SGST are set and IGST is cleared. Non-taxable or zero-tax
        /// expenses are left as they are.
        /// </summary>
        private List<PurchaseSalesExpenceEntity> Expenses
        {
            get
            {
                if (this.lstExpences != null)
                {
                    foreach (PurchaseSalesExpenceEntity expence in this.lstExpences)
                    {
                        if (expence.IsTaxable && expence.TaxAmount != 0)
                        {
                            if (IsInterstateSales)
                            {
                                expence.IGSTAccountId = SettingVariables.Business.BusinessTax.IGSTAccountId;
                                expence.CGSTAccountId = null;
                                expence.SGSTAccountId = null;
                            }
                            else
                            {
                                expence.CGSTAccountId = SettingVariables.Business.BusinessTax.CGSTAccountId;
                                expence.SGSTAccountId = SettingVariables.Business.BusinessTax.SGSTAccountId;
                                expence.IGSTAccountId = null;
                            }
                        }
                    }
                }

                return this.lstExpences;
            }
        }

        private void btnExpenses_Click(object sender, EventArgs e)
        {
            // IsInterstate is set before the popup is shown and bound, so the popup's tax split
            // matches the sale; the basic and line item totals are passed in as well.
            this.expencesEntryControl.IsInterstate = this.IsInterstateSales;
            ((BaseWindow)this.ParentForm).ShowPopup(this.expencesEntryControl, this.txtNarration);
            this.expencesEntryControl.BindExpences(this.lstExpences, this.basicTotal, this.lineItemTotal);
            this.expencesEntryControl.Focus();
        }

        #endregion

        /// <summary>
        /// Does nothing unless AutoSave is on. The snapshot uses the Expenses property, so taxable
        /// expenses carry tax account ids, and it takes the grid lines from GetGridLineItems.
        /// </summary>
        private void SaveIntermediateData()
        {
            if (SettingVariables.Business.AutoSave)
            {
                SalesIntermediateSaveEntity entity = new SalesIntermediateSaveEntity();
                entity.InvoiceNumber = this.txtInvoiceNumber.Text;
                entity.Narration = this.txtNarration.Text;
                entity.Expenses = this.Expenses;
                entity.SalesItems = GetGridLineItems();

                // The date is copied only when one has been entered, so a blank date box leaves
                // InvoiceDate at the entity's default.
                if (this.txtInvoiceDate.TextBoxDate.HasValue)
                {
                    entity.InvoiceDate = this.txtInvoiceDate.TextBoxDate.Value;
                }

                // SalesId is set only when Id has a non-empty string form, so a new, never-saved
                // bill stores no SalesId.
                if (this.Id != null && !string.IsNullOrEmpty(Convert.ToString(this.Id)))
                {
                    entity.SalesId = Guid.Parse(Convert.ToString(this.Id));
                }

                VoucherObjectSerializer serializer = new VoucherObjectSerializer();
                serializer.IntermediateVoucherSave<SalesIntermediateSaveEntity>(entity, GlobalVariables.YearId, this.ParentVoucherTypeEnum);
            }
        }

        /// <summary>
        /// Restores the auto-save snapshot for this year and voucher type, if one exists.
        /// </summary>
        private void LoadIntermediateSavedData()
        {
            if (SettingVariables.Business.AutoSave)
            {
                VoucherObjectSerializer serializer = new VoucherObjectSerializer();
                SalesIntermediateSaveEntity entity = serializer.GetIntermediateSavedVoucher<SalesIntermediateSaveEntity>(GlobalVariables.YearId, this.ParentVoucherTypeEnum);
                if (entity != null)
                {
                    // When the snapshot belongs to an existing bill, that bill is loaded first,
                    // and the snapshot's values are then applied over it.
                    if (entity.SalesId.HasValue && entity.SalesId != Guid.Empty)
                    {
                        this.Id = entity.SalesId.Value;
                        LoadSales(entity.SalesId.Value, null);
                    }

                    // The grid is cleared and rebound before the snapshot items are loaded, so
                    // rows from LoadSales or an earlier entry are replaced, not added to.
                    this.grid.ClearRows();
                    this.BindGrid(true);

                    this.txtNarration.Text = entity.Narration;
                    this.txtInvoiceNumber.Text = entity.InvoiceNumber;
                    this.txtInvoiceDate.TextBoxDate = entity.InvoiceDate;

                    // The expense list is restored before CalculateSalesNetAmount runs.
                    this.lstExpences = entity.Expenses;
                    LoadSalesItems(entity.SalesItems);
                    this.CalculateSalesNetAmount();

                    // The message tells the user that data from an unclean shutdown was recovered.
                    this.ShowMessage(this.txtInvoiceDate, "Recovery of unsaved data", "Direct software shutdown. Unsaved data loaded.", MessageBoxIcon.Stop);
                }
            }
        }

        #region "ShowAIRecommendations"

        private void ShowAIRecommendations()
        {
            // Without a selected customer nothing is shown.
            if (this.txtCustomer.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(this.txtCustomer.SelectedId)))
            {
                return;
            }
            
            // The recommendation label is created once, added to the header panel, and placed in
            // tab order right after the close button.
            if(itemRecommendations == null)
            {
                itemRecommendations = new ctlItemRecommendationsLabel();
                itemRecommendations.TabIndex = btnClose.TabIndex + 1;
                pnlHeader.Controls.Add(itemRecommendations);
            }
            
            // It is placed just right of the state and tax number label and 15 pixels lower, and
            // repositioned on every call.
            itemRecommendations.Left = lblStateAndTaxNumber.Left + lblStateAndTaxNumber.Width;
            itemRecommendations.Top = lblStateAndTaxNumber.Top + 15;
            itemRecommendations.BringToFront();
            itemRecommendations.LoadRecommendations(Guid.Parse(Convert.ToString(this.txtCustomer.SelectedId)));
        }

        #endregion

        private void lblSearchMobileNumber_Click(object sender, EventArgs e)
        {
            // The search popup is created and its events subscribed only on first use.
            if (this.searchWithMobileNumberControl == null)
            {
                this.searchWithMobileNumberControl = new ctlSearchWithMobileNumber();
                this.searchWithMobileNumberControl.AfterSearchSelect += new EventHandler<MobileSearchEventArgs>(SearchWithMobileNumberControl_AfterSearchSelect);
                this.searchWithMobileNumberControl.CloseClick += new EventHandler<MobileSearchCloseEventArgs>(SearchWithMobileNumberControl_CloseClick);
                this.Controls.Add(this.searchWithMobileNumberControl);
            }
            
            ((BaseWindow)this.ParentForm).ShowPopup(this.searchWithMobileNumberControl, this.txtCustomer);
            this.searchWithMobileNumberControl.BringToFront();
            this.searchWithMobileNumberControl.Focus();
        }

        private void SearchWithMobileNumberControl_CloseClick(object sender, MobileSearchCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
            this.txtCustomer.SetFocus();
        }

        private void SearchWithMobileNumberControl_AfterSearchSelect(object sender, MobileSearchEventArgs e)
        {
            this.txtCustomer.Text = e.AccountName;
            this.txtCustomer.SelectedId = e.AccountId;

            // An empty AccountId is handled by selecting the first cash account from
            // GetCashAccounts and showing "Cash- " before the entered name; with no cash accounts
            // the empty id is kept.
            if (e.AccountId == Guid.Empty)
            {
                ReadOnlyCollection<AccountEntity> lstAccount = this.accountOperationsSqlHelperBAL.GetCashAccounts();
                if (lstAccount != null && lstAccount.Count > 0)
                {
                    this.txtCustomer.SelectedId = lstAccount.FirstOrDefault().AccountId;
                    this.txtCustomer.Text = string.Format("Cash- {0}", e.AccountName);
                }
            }

            // The account is read through SelectedId, so it is the cash account when the fallback
            // above applied.
            Guid accountId = Guid.Parse(this.txtCustomer.SelectedId.ToString());
            AccountEntity account = this.accountOperationsSqlHelperBAL.GetAccount(accountId, false, false);
            
            // A mailing address is created when the account has none, so the searched mobile
            // number can be stored in Phone1.
            if (account.AccountMailingAddress == null)
            {
                account.AccountMailingAddress = new AccountMailingAddressEntity();
                account.AccountMailingAddress.AccountId = accountId;
            }

            // The mobile number is set on the loaded account entity before it is passed to
            // SelectCustomerAccount.
            account.AccountMailingAddress.Phone1 = e.MobileNumber;

            ((BaseWindow)this.ParentForm).HidePopup();
            this.txtCustomer.SetFocus();

            this.SelectCustomerAccount(account);
        }

        private void lblDiscountTaxOnTotalBill_Click(object sender, EventArgs e)
        {
            if (this.discTaxOnBillControl == null)
            {
                this.discTaxOnBillControl = new ctlDiscTaxOnBill();
                this.discTaxOnBillControl.SaveEvent += new EventHandler<SaveEventArgs>(DiscTaxOnBillControl_SaveEvent);
                this.Controls.Add(this.discTaxOnBillControl);
            }

            // The first argument is true when the formula is DiscountAfterTax, and the popup opens
            // with the basic total and the current bill-level percentages.
            this.discTaxOnBillControl.BindValue(
                this.salesFormulaEnum == Enums.SalesFormulaTypeEnum.DiscountAfterTax,
                this.basicTotal,
                this.onTotalBillDiscPercentage,
                this.onTotalBillTaxPercentage);

            ((BaseWindow)this.ParentForm).ShowPopup(this.discTaxOnBillControl, this.txtNarration);
            this.discTaxOnBillControl.Visible = true;
            this.discTaxOnBillControl.Focus();
        }

        private void DiscTaxOnBillControl_SaveEvent(object sender, SaveEventArgs e)
        {
            // With no AdditionalInfo the popup stays open and no values change.
            if (e.AdditionalInfo != null)
            {
                this.onTotalBillTaxPercentage = ((DiscTaxOnBillEntity)e.AdditionalInfo).TaxPercentage;
                this.onTotalBillDiscPercentage = ((DiscTaxOnBillEntity)e.AdditionalInfo).DiscountPercentage;
                // IsTaxBeforeDiscount true maps to DiscountAfterTax and false to TaxAfterDiscount,
                // the same mapping the click handler uses when binding, so reopening shows the
                // saved choice.
                this.salesFormulaEnum = ((DiscTaxOnBillEntity)e.AdditionalInfo).IsTaxBeforeDiscount ? Enums.SalesFormulaTypeEnum.DiscountAfterTax : Enums.SalesFormulaTypeEnum.TaxAfterDiscount;

                ((BaseWindow)this.ParentForm).HidePopup();

                // Line amounts are recalculated first, then the net amount, since the bill-level
                // percentages and formula have changed.
                CalculateLineItemAmount();
                CalculateSalesNetAmount();
                this.txtNarration.SetFocus();
            }
        }

        private void CalculateLineItemAmount()
        {
            // The index counts every row, deleted ones included, so it stays equal to the row's
            // position when passed to CalculateItemAmount. Deleted rows and rows with no product
            // selected are skipped.
            int index = 0;
            foreach (GridRow row in this.grid.Rows)
            {
                if (!row.IsDeleted && ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId != null)
                {
                    CalculateItemAmount(index);
                }

                index++;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always disposed, whether or not components exist.
            base.Dispose(disposing);
        }
    }
}

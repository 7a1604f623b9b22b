/*
 * Event handlers for the purchase voucher control cover several inputs. They confirm a new tax
 * class, search for products by name, pick the voucher type, show the product's purchase history,
 * recalculate totals when a formula is chosen or the discount and round-off fields are left, and
 * react to supplier selection with address or excise popups. These handlers share state in class
 * fields. txtSupplier_AfterSelect stores the supplier id that
 * backgroundWorkerProductHistory_DoWork later reads, and DoWork fills the two line-item fields
 * that RunWorkerCompleted displays. The supplier popups cache their entities per supplier through
 * oldSupplierId, and their save handlers write the edited entity back to those fields. Popups are
 * shown and hidden through ParentForm cast to BaseWindow, and supplier selection reads
 * selectedVoucherTypeEntity, which BindVoucherType or SetVoucherTypeEntity must set first.
 */
#region System
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
#endregion
#region Business Access Layer
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.SqlHelper;
#endregion
#region R3D Common Export
using RenneLia.CommonEntities;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.EventArguments;
#endregion
#region User Custom Control
using RenneLia.CoreControls.BindItems;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
#endregion
#region InventoryEntity
using RenneLia.Vouchers.InventoryEntities;
#endregion
using RenneLia.Master.AccountMasterEntities;
using RenneLia;
using RenneLia.Enums;
using InventoryControls.TaxControls;

namespace InventoryControls.Purchase
{
    /// <summary>
    /// Purchase Voucher
    /// </summary>
    public partial class ctlPurchase : InventoryControlBase
    {
        /// <summary>
        /// Runs when the yes/no prompt about creating a tax closes. On agreement it opens the tax
        /// creation popup for the sender's text box, using the lowest duty tax class of the voucher
        /// type's tax type. If the voucher type, its tax type or any class is missing, it shows an
        /// undefined-tax-type error instead. Any other answer clears the entered value and
        /// recalculates that row.
        /// </summary>
        private void taxCreate_MessageYesNoClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)ParentForm).MessageYesNoClosedCompleted -= taxCreate_MessageYesNoClosedCompleted;
            // The cast gives null when the sender is not a ctlGistTextBox; then neither branch
            // touches a control.
            ctlGistTextBox classControl = sender as ctlGistTextBox;
            // Both OK and Yes count as agreement.
            if (e.Result == DialogResult.OK || e.Result == DialogResult.Yes)
            {
                if (classControl != null)
                {
                    SystemOperationsBAL systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    VoucherTypeEntity voucherTypeEntity = systemOperationsBAL.GetVoucherType((short)SelectedVoucherTypeEnum);
                    // A voucher type that is not found skips to the error message below.
                    if (voucherTypeEntity != null)
                    {
                        // A voucher type without a TaxTypeId also ends at the error message below.
                        if (voucherTypeEntity.TaxTypeId.HasValue)
                        {
                            ReadOnlyCollection<DutyTaxClassEntity> taxClassEntity = systemOperationsBAL.GetDutyTaxClassesForPurchase(voucherTypeEntity.TaxTypeId.Value);
                            // A null or empty class list falls through to the error just after
                            // this block.
                            if (taxClassEntity != null && taxClassEntity.Count > 0)
                            {
                                // Sorting by ClassId and taking the first picks the lowest id; for
                                // classes 3, 1 and 2 it picks 1. The Count check above means this
                                // is never null.
                                DutyTaxClassEntity voucherClassEntity = taxClassEntity.OrderBy(o => o.ClassId).FirstOrDefault();
                                // The popup is created and added to Controls only once, then
                                // reused on later prompts.
                                if (taxCreatePopupControl == null)
                                {
                                    taxCreatePopupControl = new ctlTaxCreatePopupControl();
                                    this.Controls.Add(taxCreatePopupControl);
                                }
                                // taxCreatePopupControl_SaveAccountEvent removes this subscription
                                // when it runs.
                                taxCreatePopupControl.SaveAccountEvent += taxCreatePopupControl_SaveAccountEvent;
                                // The popup receives the voucher type, the chosen class id, the
                                // text box's decimal value and the text box itself.
                                taxCreatePopupControl.BindTaxDetails(SelectedVoucherTypeEnum, voucherClassEntity.ClassId, classControl.TextBoxDecimal, classControl);
                                ((BaseWindow)ParentForm).ShowPopup(taxCreatePopupControl, classControl);
                                taxCreatePopupControl.Focus();
                                // Returning here keeps the popup path from reaching the
                                // clear-and-recalculate step at the end.
                                return;
                            }
                            // Reached when the tax type has no duty tax classes for purchase.
                            classControl.SetFocus();
                            this.ShowMessage(classControl, GistResource.TaxTypeUndefinedTitle, GistResource.TaxTypeUndefinedMsg, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // Reached when no voucher type is found or it has no tax type.
                    classControl.SetFocus();
                    this.ShowMessage(classControl, GistResource.TaxTypeUndefinedTitle, GistResource.TaxTypeUndefinedMsg, MessageBoxIcon.Error);
                    return;
                }
            }
            // Only answers other than OK or Yes get here with a control. The field is emptied and
            // the row total is recalculated without it.
            if (classControl != null)
            {
                classControl.Text = string.Empty;
                classControl.SetFocus();
                CalculateLineItemTotal(classControl.RowIndex);
            }
        }

        /// <summary>
        /// Handles a save in the tax creation popup. It unsubscribes, hides the popup and returns
        /// focus to the text box that raised the event.
        /// </summary>
        private void taxCreatePopupControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            if (taxCreatePopupControl != null)
            {
                taxCreatePopupControl.SaveAccountEvent -= taxCreatePopupControl_SaveAccountEvent;
            }
            ((BaseWindow)ParentForm).HidePopup();
            ((ctlGistTextBox)sender).SetFocus();
        }

        /// <summary>
        /// handles product name textbox value change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridItem_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            // Emptying the product name resets oldProductName, so typing the same text again
            // starts a fresh search.
            if (e.ColumnName == ProductNameGridColumn && string.IsNullOrEmpty(e.TextBoxControl.Text))
            {
                oldProductName = string.Empty;
            }
            if (e.ColumnName == ProductNameGridColumn)
            {
                // The search opens when the text length equals OpenSearchListMinlength exactly, or
                // when there are at least two characters ending in "%". Because && binds tighter
                // than ||, with a minimum of 3 the third character triggers a search, but a fourth
                // does not unless it ends with "%".
                if (e.TextBoxControl.Text.Length == GlobalVariables.OpenSearchListMinlength
                    || e.TextBoxControl.Text.Length > 1 && e.TextBoxControl.Text.EndsWith("%"))
                {
                    // Text identical to the last search is not queried again.
                    if (e.TextBoxControl.Text != oldProductName)
                    {
                        oldProductName = e.TextBoxControl.Text;
                        // The product list view is attached to the text box before it is filled.
                        e.TextBoxControl.ListviewControl = listViewProductSelect;
                        ProductList(e.TextBoxControl.Text);
                    }
                }
            }
        }

        /// <summary>
        /// binds and shows the product selection list
        /// </summary>
        /// <param name="productNameStart">starting name of the product</param>
        private void ProductList(string productNameStart)
        {
            // The query depends on the purchase setting. With fast selection it lists active
            // products of both purchase and sales kinds. Otherwise it lists products with stock
            // for purchase. Both queries honour the search-by-code setting.
            ProductSqlHelperBAL productOperationsBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            List<ProductSqlHelperEntity> productList = null;
            if (SettingVariables.Purchase.FastProductSelection)
            {
                productList = productOperationsBAL.GetActiveProductList(productNameStart, SettingVariables.Product.SearchByProductCode, IncludePurchaseSalesProductEnum.BOTH);
            }
            else
            {
                productList = productOperationsBAL.GetProductWithStockForPurchase(productNameStart, SettingVariables.Product.SearchByProductCode);
            }
            // The last argument is the inverse of the fast-selection setting.
            BindListItems.BindProductForPurchaseList(listViewProductSelect, productList, false, true, !SettingVariables.Purchase.FastProductSelection);
            // The list is brought to the front and shown with non-clickable headers.
            listViewProductSelect.BringToFront();
            listViewProductSelect.Visible = true;
            listViewProductSelect.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        }

        /// <summary>
        /// Stores the chosen voucher type as the enum. The selected id goes through a string and
        /// short.Parse before the cast.
        /// </summary>
        private void txtVoucherType_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtVoucherType.SelectedId != null)
            {
                SelectedVoucherTypeEnum = (VoucherTypeEnum)(short.Parse(Convert.ToString(txtVoucherType.SelectedId)));
            }
        }

        /// <summary>
        /// binds Voucher Type based on sub page
        /// </summary>
        private void BindVoucherType()
        {
            // Loads the voucher types under ParentVoucherTypeEnum. A null result changes nothing.
            SystemOperationsBAL systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<VoucherTypeEntity> voucherTypeEntity = systemOperationsBAL.GetVoucherTypes(ParentVoucherTypeEnum);
            if (voucherTypeEntity != null)
            {
                // With several voucher types, the selector is shown and bound, and the first one
                // becomes the default.
                if (voucherTypeEntity.Count > 1)
                {
                    // The list opens right beside the text box; for Left 100 and Width 150 it
                    // starts at 250.
                    listviewVoucherType.Left = txtVoucherType.Left + txtVoucherType.Width;
                    txtVoucherType.ListviewControl = listviewVoucherType;
                    txtVoucherType.Visible = true;
                    txtVoucherType.BindVoucherType(voucherTypeEntity);
                    SelectedVoucherTypeEnum = (VoucherTypeEnum)(voucherTypeEntity[0].VoucherTypeId);
                    txtVoucherType.SelectedId = voucherTypeEntity[0].VoucherTypeId;
                }
                else if (voucherTypeEntity.Count == 1)
                {
                    txtVoucherType.Visible = false;
                    SelectedVoucherTypeEnum = (VoucherTypeEnum)(voucherTypeEntity[0].VoucherTypeId);
                    txtVoucherType.SelectedId = voucherTypeEntity[0].VoucherTypeId;
                }
                else
                {
                    // With no voucher types, the selector stays visible and nothing is selected.
                    txtVoucherType.Visible = true;
                }
                // Whenever at least one type exists, the first one becomes
                // selectedVoucherTypeEntity, which supplier selection later reads.
                if (voucherTypeEntity.Count > 0)
                {
                    selectedVoucherTypeEntity = voucherTypeEntity[0];
                }
            }
        }

        /// <summary>
        /// Gets and Set VoucherTypeEntity based on Bound Voucher Type
        /// </summary>
        private void SetVoucherTypeEntity()
        {
            // Reloads selectedVoucherTypeEntity from the selector's id. Without a selection, the
            // previous entity is kept.
            if (txtVoucherType.SelectedId != null && !string.IsNullOrEmpty(txtVoucherType.SelectedId.ToString()))
            {
                SystemOperationsBAL systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                selectedVoucherTypeEntity = systemOperationsBAL.GetVoucherType(short.Parse(txtVoucherType.SelectedId.ToString()));
            }
        }

        /// <summary>
        /// Runs after DoWork finishes. When the worker raised an error, the history panel is not
        /// shown.
        /// </summary>
        private void backgroundWorkerProductHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // The panel is pinned near the top-left corner at (0, 5).
                pnltemPurchaseHistory.Top = 5;
                pnltemPurchaseHistory.Left = 0;
                pnltemPurchaseHistory.Visible = true;
                pnltemPurchaseHistory.BringToFront();
                // Visibility for both the last and the best label sets is assigned only when a
                // last purchase exists.
                if (productHistoryPurchaseLineItem != null)
                {
                    // last pur
                    lblLastBatch.Visible = SettingVariables.Product.IsBatchAllowed;
                    // The expiry date label needs both the batch and the expiry settings to be on.
                    lblLastExpDate.Visible = SettingVariables.Product.IsBatchAllowed && SettingVariables.Product.IsExpiryDateAllowed;
                    lblLastColor.Visible = SettingVariables.Product.IsColorAllowed;
                    lblLastSize.Visible = SettingVariables.Product.IsSizeAllowed;
                    lblLastMRP.Visible = SettingVariables.Business.ShowMRP;
                    // best pur
                    lblBestBatch.Visible = SettingVariables.Product.IsBatchAllowed;
                    lblBestExpDate.Visible = SettingVariables.Product.IsBatchAllowed && SettingVariables.Product.IsExpiryDateAllowed;
                    lblBestColor.Visible = SettingVariables.Product.IsColorAllowed;
                    lblBestSize.Visible = SettingVariables.Product.IsSizeAllowed;
                    lblBestMRP.Visible = SettingVariables.Business.ShowMRP;

                    lblLastPurchaseProductName.Text = string.Format("Product: {0}", productHistoryPurchaseLineItem.ProductName);
                    lblLastBatch.Text = string.Format(@"{0}: {1}", SettingVariables.Product.BatchCaption, productHistoryPurchaseLineItem.BatchNumber);
                    // Expiry dates are shown as month/year, and blank when there is none.
                    lblLastExpDate.Text = string.Format("Exp.Dt: {0}", productHistoryPurchaseLineItem.ExpDate.HasValue ? productHistoryPurchaseLineItem.ExpDate.Value.ToString("MM/yy") : string.Empty);
                    lblLastColor.Text = string.Format("Color: {0}", productHistoryPurchaseLineItem.ColorName);
                    lblLastSize.Text = string.Format("Size: {0}", productHistoryPurchaseLineItem.SizeName);
                    // Amounts use the business amount format; quantities and discounts use their
                    // default string form.
                    lblLastPurRate.Text = string.Format("Pur. Rate: {0}", productHistoryPurchaseLineItem.PurchaseRate.ToString(SettingVariables.Business.AmountFormat));
                    lblLastMRP.Text = string.Format("MRP: {0}", productHistoryPurchaseLineItem.MRP.ToString(SettingVariables.Business.AmountFormat));
                    lblLastQty.Text = string.Format("Qty: {0}", productHistoryPurchaseLineItem.Quantity);
                    lblLastDeal.Text = string.Format("Deal: {0}", productHistoryPurchaseLineItem.Deal);
                    lblLastDisc1.Text = string.Format("Disc 1: {0}", productHistoryPurchaseLineItem.Discount1);
                    lblLastDisc2.Text = string.Format("Disc 2: {0}", productHistoryPurchaseLineItem.Discount2);
                    lblLastDisc3.Text = string.Format("Disc 3: {0}", productHistoryPurchaseLineItem.Discount3);
                    lblLastTax.Text = string.Format("Tax: {0}", productHistoryPurchaseLineItem.Tax);
                }
                // The best purchase is filled independently; when it is null, the previous texts
                // remain.
                if (productBestPurchaseLineItem != null)
                {
                    lblBestSupplierName.Text = string.Format("Supplier: {0}", productBestPurchaseLineItem.SupplierName);
                    lblBestBatch.Text = string.Format("{0}: {1}", SettingVariables.Product.BatchCaption, productBestPurchaseLineItem.BatchNumber);
                    lblBestExpDate.Text = string.Format("Exp.Dt: {0}", productBestPurchaseLineItem.ExpDate.HasValue ? productBestPurchaseLineItem.ExpDate.Value.ToString("MM/yy") : string.Empty);
                    lblBestColor.Text = string.Format("Color: {0}", productBestPurchaseLineItem.ColorName);
                    lblBestSize.Text = string.Format("Size: {0}", productBestPurchaseLineItem.SizeName);
                    lblBestPurRate.Text = string.Format("Pur. Rate: {0}", productBestPurchaseLineItem.PurchaseRate.ToString(SettingVariables.Business.AmountFormat));
                    lblBestMRP.Text = string.Format("MRP: {0}", productBestPurchaseLineItem.MRP.ToString(SettingVariables.Business.AmountFormat));
                    lblBestQty.Text = string.Format("Qty: {0}", productBestPurchaseLineItem.Quantity);
                    lblBestDeal.Text = string.Format("Deal: {0}", productBestPurchaseLineItem.Deal);
                    lblBestDisc1.Text = string.Format("Disc 1: {0}", productBestPurchaseLineItem.Discount1);
                    lblBestDisc2.Text = string.Format("Disc 2: {0}", productBestPurchaseLineItem.Discount2);
                    lblBestDisc3.Text = string.Format("Disc 3: {0}", productBestPurchaseLineItem.Discount3);
                    lblBestTax.Text = string.Format("Tax: {0}", productBestPurchaseLineItem.Tax);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. The argument must be the product's Guid. The results go into
        /// the two fields that RunWorkerCompleted displays.
        /// </summary>
        private void backgroundWorkerProductHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                Guid productId = (Guid)e.Argument;
                PurchaseOperationsBAL purchaseOperationsBAL = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

                // The last purchase is looked up for productHistorySupplierId, which
                // txtSupplier_AfterSelect sets. The best purchase query takes no supplier.
                productHistoryPurchaseLineItem = purchaseOperationsBAL.GetLastProductPurchase(productHistorySupplierId, productId, SettingVariables.Product.ShowUnitConversation);
                productBestPurchaseLineItem = purchaseOperationsBAL.GetBestProductPurchase(productId, SettingVariables.Product.ShowUnitConversation);
            }
        }

        /// <summary>
        /// Leaving the round-off field recalculates the net amount.
        /// </summary>
        private void txtPurchaseRoundOff_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculatePurchaseNetAmount();
        }

        /// <summary>
        /// Leaving the discount field recalculates the net amount in the same way.
        /// </summary>
        private void txtPurchaseDiscount_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculatePurchaseNetAmount();
        }

        /// <summary>
        /// Stores the chosen formula id and recalculates every row that is not deleted. The net
        /// amount follows. Focus moves to the items panel even when nothing was selected.
        /// </summary>
        private void txtFormula_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtFormula.SelectedId != null)
            {
                formulaId = short.Parse(txtFormula.SelectedId.ToString());
                foreach (GridRow row in grid.Rows)
                {
                    if (!row.IsDeleted)
                    {
                        // The row index comes from the text box in the product-name cell.
                        ctlGistTextBox textBox = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;
                        CalculateLineItemTotal(textBox.RowIndex);
                    }
                }
                // The net amount is computed once, after every row has been recalculated.
                CalculatePurchaseNetAmount();
            }
            pnlItems.Focus();
        }

        /// <summary>
        /// Choosing the purchase account moves focus on to the formula field.
        /// </summary>
        private void txtPurchaseAccount_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            txtFormula.SetFocus();
        }

        /// <summary>
        /// handles txtFormula textbox on focus method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFormula_OnFocus(object sender, TextBoxOnFocusEventArgs e)
        {
            // The formula list opens below the text box, offset by the header panel's top. For Top
            // 10, Height 20 and a header panel at 40, it starts at 70.
            listViewFormula.Top = txtFormula.Top + txtFormula.Height + pnlHeader.Top;
            listViewFormula.Left = txtFormula.Left + 100;
        }

        /// <summary>
        /// Loads the chosen supplier's account and fills the supplier name and tax details from it.
        /// It opens either the excise popup or the address popup, then loads the select lists, sets
        /// the local or interstate state and checks for a duplicate invoice.
        /// </summary>
        private void txtSupplier_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtSupplier.SelectedId != null)
            {
                string supplierRegisteredStateName = string.Empty;
                string stateCode = string.Empty;
                string newVATNo = string.Empty;
                Guid supplierId = Guid.Parse(Convert.ToString(txtSupplier.SelectedId));
                // Remembered for the purchase-history worker.
                productHistorySupplierId = supplierId;

                AccountEntity accountEntity = accountOperationsBAL.GetAccount(supplierId, SettingVariables.Business.ExciseAllowed, true, true, true, true);
                lblImportExcelData.Visible = true;

                // Accounts with AccountTypeId 1, which the address popup treats as cash, skip the
                // name and state details. The state strings then stay empty.
                if (accountEntity != null && accountEntity.AccountTypeId!= 1)
                {
                    txtSupplier.Text = accountEntity.AccountName;
                    if (accountEntity.AccountMailingAddress != null && accountEntity.AccountMailingAddress.State != null)
                    {
                        supplierRegisteredStateName = accountEntity.AccountMailingAddress.State.StateName;
                        stateCode = accountEntity.AccountMailingAddress.State.Code;
                        newVATNo = accountEntity.AccountOption != null ? accountEntity.AccountOption.LstVATNo : string.Empty;
                        // isInterstatePurchase is true when the supplier's state differs from the
                        // business state. When no state is known, the previous value is kept.
                        isInterstatePurchase = accountEntity.AccountMailingAddress.State.StateId == SettingVariables.Business.StateId ? false : true;
                    }
                }
                // The excise popup is used only when the business allows excise and the selected
                // voucher type is marked as an excise invoice.
                if (SettingVariables.Business.ExciseAllowed && selectedVoucherTypeEntity.IsExciseInvoice.HasValue && selectedVoucherTypeEntity.IsExciseInvoice.Value)
                {
                    ShowSupplierExciseAddessPopup(accountEntity);
                }
                else
                {
                    ShowSupplierAddessPopup(accountEntity);
                }
                LoadSelectListAsync(txtSupplier.SelectedId);
                SetLocalIntrastatePurchase(supplierRegisteredStateName, stateCode, newVATNo);
                // The result is discarded here; the duplicate message is the only effect.
                IsDuplicateSupplierInvoice(supplierId);
            }
        }

        private bool IsDuplicateSupplierInvoice(Guid supplierId)
        {
            // A new voucher passes Guid.Empty as its id. The check also uses the voucher type, the
            // supplier and the current invoice number text.
            bool isDuplicate = purchaseOperations.IsDuplicateSupplierInvoice(Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty, (short)SelectedVoucherTypeEnum, supplierId, txtInvoiceNumber.Text);
            if (isDuplicate)
            {
                ShowMessage(GistResource.DuplicatePurchase);
            }
            return isDuplicate;
        }

        /// <summary>
        /// Binds Step2 Popup
        /// </summary>
        private void ShowSupplierExciseAddessPopup(AccountEntity accountEntity)
        {
            // The excise entity is rebuilt only for a different supplier or when none exists, so
            // edits made earlier for the same supplier survive reopening.
            if (oldSupplierId != accountEntity.AccountId || purchaseExciseEntity == null)
            {
                #region Supplier address

                oldSupplierId = accountEntity.AccountId;
                purchaseExciseEntity = new PurchaseExciseEntity();
                if (accountEntity.AccountMailingAddress != null)
                {
                    AccountMailingAddressEntity address = accountEntity.AccountMailingAddress;
                    purchaseExciseEntity.ConsigneeAddress1 = address.Address1;
                    purchaseExciseEntity.ConsigneeAddress2 = address.Address2;
                    // The third address line joins the city and state name; without a state it
                    // ends in ", ", for example "Pune, ".
                    purchaseExciseEntity.ConsigneeAddress3 = string.Format("{0}, {1}", address.City, address.State != null ? address.State.StateName : "");
                    purchaseExciseEntity.ConsigneeName = accountEntity.AccountName;
                    if (accountEntity.AccountOption != null)
                    {
                        purchaseExciseEntity.ConsigneeCSTNo = accountEntity.AccountOption.CSTNo;
                        purchaseExciseEntity.ConsigneeTinNo = accountEntity.AccountOption.LstVATNo;
                    }
                    if (accountEntity.AccountsExciseDetail != null)
                    {
                        purchaseExciseEntity.ConsigneeCommisionrate = accountEntity.AccountsExciseDetail.Commisionrate;
                        purchaseExciseEntity.ConsigneeDivision = accountEntity.AccountsExciseDetail.Division;
                        purchaseExciseEntity.ConsigneeExciseNo = accountEntity.AccountsExciseDetail.ExciseRegistrationNumber;
                        purchaseExciseEntity.ConsigneeRange = accountEntity.AccountsExciseDetail.Range;
                    }
                }

                #endregion
            }

            // The excise control is created once, with its save handler subscribed only on
            // creation.
            if (purchaseSupplierExciseDetailControl == null)
            {
                purchaseSupplierExciseDetailControl = new PurchaseControls.ctlPurchaseSupplierExciseDetail();
                purchaseSupplierExciseDetailControl.SaveEvent += supplierExciseDetailsControl_SaveEvent;
            }
            ((BaseWindow)ParentForm).ShowPopup(purchaseSupplierExciseDetailControl, txtSupplier);
            // Data is bound after the popup is shown.
            purchaseSupplierExciseDetailControl.BindData(purchaseExciseEntity);
            purchaseSupplierExciseDetailControl.Focus();
        }

        /// <summary>
        /// Binds Step2 Popup
        /// </summary>
        private void ShowSupplierAddessPopup(AccountEntity accountEntity)
        {
            // Uses the same rebuild-or-reuse rule as the excise popup, keyed on the same
            // oldSupplierId field.
            if (oldSupplierId != accountEntity.AccountId || supplierAddressEntity == null)
            {
                #region Supplier address

                oldSupplierId = accountEntity.AccountId;
                supplierAddressEntity = new PurSalesAccountAddressEntity();
                // CashName takes the text box text, which for non-cash accounts was just set to
                // the account name.
                supplierAddressEntity.CashName = txtSupplier.Text;
                if (accountEntity.AccountMailingAddress != null)
                {
                    var address = accountEntity.AccountMailingAddress;
                    // PurSalesId is set only when a mailing address exists, and is Guid.Empty for
                    // a new voucher.
                    supplierAddressEntity.PurSalesId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
                    supplierAddressEntity.Address1 = address.Address1;
                    supplierAddressEntity.Address2 = address.Address2;
                    supplierAddressEntity.City = address.City;
                    supplierAddressEntity.PanITNumber = address.PanITNumber;
                    supplierAddressEntity.Phone1 = address.Phone1;
                    supplierAddressEntity.Phone2 = address.Phone2;
                    supplierAddressEntity.PinCode = address.PinCode;
                    supplierAddressEntity.StateId = address.StateId;
                    supplierAddressEntity.License1 = address.License1;
                    supplierAddressEntity.License2 = address.License2;
                    if (address.State != null)
                    {
                        supplierAddressEntity.StateName = address.State.StateName;
                        supplierAddressEntity.StateCode = address.State.Code;
                    }
                }
                if (accountEntity.AccountOption != null)
                {
                    supplierAddressEntity.DealerTypeId = accountEntity.AccountOption.DealerTypeId;
                    supplierAddressEntity.CSTNumber = accountEntity.AccountOption.CSTNo;
                    supplierAddressEntity.LstVatNumber = accountEntity.AccountOption.LstVATNo;
                    supplierAddressEntity.DealerTypeName = accountEntity.AccountOption.DealerTypeName;
                }

                #endregion
            }

            // The address control and its two subscriptions are created only once.
            if (supplierDetailsControl == null)
            {
                supplierDetailsControl = new ctlAccountAddressDetails();
                supplierDetailsControl.SaveEvent += supplierDetailsControl_SaveEvent;
                supplierDetailsControl.OpenShipAddressForm += SupplierDetailsControl_OpenShipAddressForm;
            }

            // The account id, the cash flag, the new-voucher flag, the address and the supplier
            // list are refreshed on every show. A voucher counts as new when Id is null or empty.
            supplierDetailsControl.AccountId = accountEntity.AccountId;
            supplierDetailsControl.IsCash = accountEntity.AccountTypeId == 1;
            supplierDetailsControl.IsNewVoucher = Id == null || string.IsNullOrEmpty(Convert.ToString(Id));
            supplierDetailsControl.AccountAddressEntity = supplierAddressEntity;
            supplierDetailsControl.SetAccounts(lstSupplier);
            ((BaseWindow)ParentForm).ShowPopup(supplierDetailsControl, txtSupplier);
            supplierDetailsControl.Focus();
        }

        /// <summary>
        /// Passes the ship-address request on to the control's own OpenShipAddressForm subscribers.
        /// Without subscribers, nothing happens.
        /// </summary>
        private void SupplierDetailsControl_OpenShipAddressForm(object sender, SaveEventArgs e)
        {
            if (OpenShipAddressForm != null)
            {
                OpenShipAddressForm(sender, e);
            }
        }

        /// <summary>
        /// Only a Yes answer hides the excise popup and keeps the edited entity from
        /// AdditionalInfo.
        /// </summary>
        private void supplierExciseDetailsControl_SaveEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.Yes)
            {
                ((BaseWindow)ParentForm).HidePopup();
                purchaseExciseEntity = (PurchaseExciseEntity)e.AdditionalInfo;
                txtSupplier.SetFocus();
            }
        }

        /// <summary>
        /// On Yes, keeps the edited address and recomputes the interstate flag from it. The tax
        /// state is applied, the reverse-charge box is cleared for unregistered dealers and the net
        /// amount is recalculated.
        /// </summary>
        private void supplierDetailsControl_SaveEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.Yes)
            {
                ((BaseWindow)ParentForm).HidePopup();
                supplierAddressEntity = (PurSalesAccountAddressEntity)e.AdditionalInfo;
                string supplierRegisteredStateName = supplierAddressEntity.StateName;
                string stateCode = supplierAddressEntity.StateCode;
                string newVATNo = supplierAddressEntity.LstVatNumber;
                // Interstate needs a state name and a StateId that differs from the business
                // state. With business state 27 and supplier state 29 it is true; with no StateId
                // it is false.
                isInterstatePurchase = !string.IsNullOrEmpty(supplierAddressEntity.StateName) && supplierAddressEntity.StateId.HasValue && supplierAddressEntity.StateId != SettingVariables.Business.StateId;
                SetLocalIntrastatePurchase(supplierRegisteredStateName, stateCode, newVATNo);
                if (supplierAddressEntity != null)
                {
                    if (supplierAddressEntity.DealerTypeId.HasValue)
                    {
                        //Unregistered Supplier
                        if (supplierAddressEntity.DealerTypeId.Value == (short)DealerTaxTypeEnum.UnregisteredDealer)
                        {
                            // For an unregistered dealer, the RCM box is set to false.
                            txtRCM.TextBoxBoolean = false;
                        }
                    }
                }


                if (supplierAddressEntity != null && isInterstatePurchase)
                {
                    if (supplierAddressEntity.DealerTypeId.HasValue && supplierAddressEntity.DealerTypeId.Value == (short)DealerTaxTypeEnum.UnregisteredDealer)
                    {
                        // Interstate purchase from an unregistered dealer only raises a warning;
                        // the popup has already closed and the flow continues.
                        this.ShowMessage("INVALID !! Interstate purchase from un-registered supplier.");
                    }
                }

                // The net amount is recalculated after the state and RCM changes, and focus
                // returns to the supplier field.
                CalculatePurchaseNetAmount();
                txtSupplier.SetFocus();
            }
        }
    }
}

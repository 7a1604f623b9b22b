/*
 * Drives the selection side of the sales voucher screen: choosing the voucher type, the buyer and
 * each product line with its batch, plus the background loading of the pick lists and buyer
 * figures. Picking a buyer builds its address record, may open the address popup and starts a
 * background fetch of its balance; when that finishes, the balance label and default sales account
 * are filled and the overdue check runs. Picking a product either opens the batch popup, whose
 * choice comes back through salesLineItemControl_SelectBatchEvent, or applies the default batch
 * directly; both paths end by showing batch stock and recalculating the line. Each grid row keeps
 * its line state in AdditionalInfo as a SelectedBatchAddionalInfo, which the additional-detail
 * popup reads and writes back. buyerDiscountEntity is shared state that decides which rate tier
 * and which discount a line receives.
 */
using System;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.BAL.Masters.AccountMastersBAL;
using System.ComponentModel;
using System.Collections.ObjectModel;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using InventoryControls.OtherControls;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.Master.ProductBAL;

using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Enums;

using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.EventArguments;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.CommonEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia;

namespace InventoryControls.SalesControls
{
    public partial class ctlSales : InventoryControlBase
    {
        /// <summary>
        /// Loads the voucher types under ParentVoucherTypeEnum and sets up the voucher type box
        /// from them. With several types the box becomes a pick list that defaults to the first
        /// one. With exactly one, that type is filled in and the box is locked. With none, or a
        /// null result, the box is left untouched.
        /// </summary>
        private void BindVoucherType()
        {
            SystemOperationsBAL systemOperationsBal = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<VoucherTypeEntity> lstVouchers = systemOperationsBal.GetVoucherTypes(ParentVoucherTypeEnum);
            if (lstVouchers != null)
            {
                if (lstVouchers.Count > 1)
                {
                    // Puts the list 50 pixels to the right of the box's right edge; for example a
                    // box at Left 100 with Width 200 gives a list at Left 350.
                    listviewVoucherType.Left = txtVoucherType.Left + txtVoucherType.Width + 50;
                    txtVoucherType.ListviewControl = listviewVoucherType;
                    txtVoucherType.Enabled = true;
                    txtVoucherType.BindVoucherType(lstVouchers);
                    // The first entry becomes the default, and its id is cast straight to
                    // VoucherTypeEnum.
                    base.SelectedVoucherTypeEnum = (VoucherTypeEnum)lstVouchers[0].VoucherTypeId;
                    txtVoucherType.SelectedId = lstVouchers[0].VoucherTypeId;
                }
                else if (lstVouchers.Count == 1)
                {
                    base.SelectedVoucherTypeEnum = (VoucherTypeEnum)lstVouchers[0].VoucherTypeId;
                    txtVoucherType.SelectedId = lstVouchers[0].VoucherTypeId;
                    txtVoucherType.Text = lstVouchers[0].VoucherTypeName;
                    txtVoucherType.Enabled = false;
                    // This branch also stores the entity itself, and
                    // ShowSalesItemAdditionalDetailWindow reads its excise flag.
                    selectedVoucherTypeEntity = lstVouchers[0];
                }
            }
        }

        /// <summary>
        /// Runs after a product is picked in row RowId; control is the editing control that anchors
        /// popups, and schemeItem skips the batch popup. The product is loaded and the
        /// purchase/sales history panel is shown. Then either the batch popup opens, or the default
        /// batch's rates are applied and the line amount is recalculated.
        /// </summary>
        private void AfterSelectProduct(int RowId, Control control, bool schemeItem)
        {
            GridRow gridRow = grid.Rows[RowId];
            oldProductName = string.Empty;

            ctlGistTextBox txtProduct = gridRow.Cells[ProductNameGridColumn].CellObject as ctlGistTextBox;
            // A row with no product chosen is left as it is.
            if (txtProduct.SelectedId == null || string.IsNullOrEmpty(txtProduct.SelectedId.ToString()))
            {
                return;
            }
            Guid productId = Guid.Parse(txtProduct.SelectedId.ToString());

            ProductEntity product = productOperations.GetProduct(productId);
            // The box is overwritten with the stored product name, so a partly typed entry becomes
            // the full name.
            txtProduct.Text = product.ProductName;

            // The history panel is created only once, added to the parent form rather than to this
            // control, and reused for later rows.
            if (salesProductHistoryControl == null)
            {
                salesProductHistoryControl = new ctlProductPurchaseSalesHistory();
                salesProductHistoryControl.Top = this.Height - 40;
                salesProductHistoryControl.Left = 0;
                salesProductHistoryControl.Visible = true;

                this.ParentForm.Controls.Add(salesProductHistoryControl);
                salesProductHistoryControl.BringToFront();
            }
            salesProductHistoryControl.Visible = true;
            // A buyer must already be chosen, because its SelectedId is parsed as a Guid for the
            // history lookup.
            salesProductHistoryControl.Show(productId, Guid.Parse(txtBuyer.SelectedId.ToString()),
                                                    product.ProductName);


            // A row seen for the first time gets fresh line state seeded with the product's excise
            // and cess rates. A row that already has state keeps it, so an earlier batch, discount
            // or salesman choice survives picking a product again.
            BatchInfo.SelectedBatchAddionalInfo batchEntity = null;
            if (grid.Rows[RowId].AdditionalInfo == null)
            {
                batchEntity = new BatchInfo.SelectedBatchAddionalInfo();
                batchEntity.ExcisePer = product.ExciseTaxPercentage;
                batchEntity.ExciseCess1Per = product.EduCessPercentage;
                batchEntity.ExciseCess2Per = product.EduCess2Percentage;
            }
            else
            {
                batchEntity = grid.Rows[RowId].AdditionalInfo as BatchInfo.SelectedBatchAddionalInfo;
            }
            // The tax percentage is copied only when the product has one and the tax column is
            // shown.
            if (product.SalesTaxPercentage.HasValue && SettingVariables.Sales.ShowTaxColumn)
            {
                ctlGistTextBox txtTaxPercentage = grid.Rows[RowId].Cells[TaxGridColumn].CellObject as ctlGistTextBox;
                    txtTaxPercentage.TextBoxDecimal = product.SalesTaxPercentage.Value;
            }
            // Stored back so that a newly created state object stays attached to the row.
            grid.Rows[RowId].AdditionalInfo = batchEntity;

            

            // The batch popup opens unless this is a scheme item, and only when godown or rack
            // stock is enabled, or when batch, colour or size tracking is switched on both in
            // settings and for this product.
            if (!schemeItem && (
                                SettingVariables.Business.MultipleGodownAllowed || SettingVariables.Business.RackInventoryAllowed ||
                                (SettingVariables.Product.IsBatchAllowed && product.ProductOption.MaintainBatch)
                                || (SettingVariables.Product.IsColorAllowed && product.ProductOption.MaintainColor)
                                || (SettingVariables.Product.IsSizeAllowed && product.ProductOption.MaintainSize)))
            {
                // The popup is sized to 700 by 400 and bottom-aligned, then docked to fill after
                // ShowPopup, so the popup host finally decides its size.
                batchSelectControl.Width = 700;
                batchSelectControl.Height = 400;

                batchSelectControl.Top = this.Height - batchSelectControl.Height;

                // The row index travels with the load, so the selection event can find this row
                // again.
                batchSelectControl.LoadBatch(product, RowId, batchEntity, false);
                ((BaseWindow)ParentForm).ShowPopup(batchSelectControl, control);
                batchSelectControl.Dock = DockStyle.Fill;
                batchSelectControl.Focus();


            }
            else
            {
                // With no batch popup, the product's default batch is used. Rate, MRP, purchase
                // rate and batch id are rewritten only when that batch differs from the one the
                // row already holds, so a rate typed for the same batch is kept.
                ProductBatchEntity batch = productOperations.GetProductDefaultBatch(Guid.Parse(txtProduct.SelectedId.ToString()));

                if (batch != null && batch.BatchId != batchEntity.BatchId)
                {
                    ctlGistTextBox txtRate = grid.Rows[RowId].Cells[SalesRateGridColumn].CellObject as ctlGistTextBox;
                    // The buyer's type decides which rate tier applies; see GetSalesRate.
                    decimal salesRate = GetSalesRate(batch.SalesRate, batch.SalesRateB, batch.SalesRateC);
                    txtRate.Text = salesRate.ToString(SettingVariables.Business.AmountFormat);

                    batchEntity.MRP = batch.MRP;
                    batchEntity.PurchaseRate = batch.PurchaseRate;
                    batchEntity.SalesRate = salesRate;
                    batchEntity.BatchId = batch.BatchId;

                    // The buyer's discount goes into the discount cell only when that column is
                    // shown and the discount is above zero.
                    ctlGistTextBox txtDiscount = SettingVariables.Sales.ShowDiscountColumn
                                                     ? grid.Rows[RowId].Cells[DiscountGridColumn].CellObject as ctlGistTextBox
                                                     : null;
                    if (txtDiscount != null && buyerDiscountEntity != null && buyerDiscountEntity.Discount.HasValue &&
                        buyerDiscountEntity.Discount.Value > 0)
                    {
                        txtDiscount.Text = buyerDiscountEntity.Discount.Value.ToString(SettingVariables.Business.AmountFormat);
                    }
                }
                ShowBatchStock(control, RowId, batchEntity.BatchId);
                // No godown was picked on this path, so the business default godown is recorded
                // for the line.
                batchEntity.GodownId = (new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                GlobalVariables.YearId)).GetDefaultGodown().GodownId;
                CalculateItemAmount(RowId);
            }
        }

        /// <summary>
        /// Picks one of three rate tiers from the buyer type in buyerDiscountEntity; when no entity
        /// is loaded, the value 1 is cast to the enum instead. The New type takes rate A, Regular
        /// takes B, and any other type takes C. A missing B or C falls back to A. For example, with
        /// A=100, B=95, C absent and a type other than New or Regular, the result is 100.
        /// </summary>
        private decimal GetSalesRate(decimal salesRateA, decimal? salesRateB, decimal? salesRateC)
        {
            switch((BuyerTypeEnum?)(buyerDiscountEntity == null ? 1 : buyerDiscountEntity.BuyerTypeId)) 
            {
                case BuyerTypeEnum.New:
                    return salesRateA;
                case BuyerTypeEnum.Regular:
                    return salesRateB.HasValue ? salesRateB.Value : salesRateA;
                default:
                    return salesRateC.HasValue ? salesRateC.Value : salesRateA;

            }
        }

        /// <summary>
        /// Shows the stock balance of a batch beside row rowId. The grid supplies the hint control,
        /// and the balance is fetched on backgroundWorkerProductStock. If the grid gives no hint
        /// control, or the worker is still busy with an earlier request, nothing is started.
        /// </summary>
        private void ShowBatchStock(Control control, int rowId, Guid batchId)
        {
            Control c = grid.InitBalanceHintControl(control, rowId);
            if (c != null && !backgroundWorkerProductStock.IsBusy)
            {
                ProductBalanceParams balanceParams = new ProductBalanceParams();
                balanceParams.Control = c;
                // The Guid goes through a string and back, which leaves the same value.
                balanceParams.Id = Guid.Parse(Convert.ToString(batchId));
                backgroundWorkerProductStock.RunWorkerAsync(balanceParams);
            }
        }

        /// <summary>
        /// Handles the batch popup's result. Only OK or Yes is acted on; any other answer leaves
        /// the popup and the row unchanged here. The row is found through RowId inside the returned
        /// info.
        /// </summary>
        private void salesLineItemControl_SelectBatchEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                BatchInfo.SelectedBatchAddionalInfo batchAdditionalInfo = e.AdditionalInfo as BatchInfo.SelectedBatchAddionalInfo;
                if (batchAdditionalInfo != null)
                {
                    ((BaseWindow)ParentForm).HidePopup();

                    ctlGistTextBox txtProduct = grid.Rows[batchAdditionalInfo.RowId].Cells[ProductNameGridColumn].CellObject as ctlGistTextBox;
                    ctlGistTextBox txtQuantity = grid.Rows[batchAdditionalInfo.RowId].Cells[QuantityGridColumn].CellObject as ctlGistTextBox;
                    ctlGistTextBox txtRate = grid.Rows[batchAdditionalInfo.RowId].Cells[SalesRateGridColumn].CellObject as ctlGistTextBox;
                    if (SettingVariables.Product.IsBatchAllowed)
                    {
                        // The batch-number column is looked up by the caption set in settings, and
                        // it only exists when batches are allowed.
                        var txtbatchno =
                            grid.Rows[batchAdditionalInfo.RowId].Cells[SettingVariables.Product.BatchCaption].
                                CellObject as ctlGistTextBox;
                        txtbatchno.Text = batchAdditionalInfo.BatchNumber;
                    }
                    // The rate comes from the chosen batch's tiers, using the same buyer-type rule
                    // as the default-batch path.
                    txtRate.TextBoxDecimal = GetSalesRate(batchAdditionalInfo.SalesRate, batchAdditionalInfo.SalesRateB, batchAdditionalInfo.SalesRateC);

                    ctlGistTextBox txtDiscount = SettingVariables.Sales.ShowDiscountColumn
                                                     ? grid.Rows[batchAdditionalInfo.RowId].Cells[DiscountGridColumn].CellObject as ctlGistTextBox
                                                     : null;
                    if (txtDiscount != null && buyerDiscountEntity != null && buyerDiscountEntity.Discount.HasValue &&
                        buyerDiscountEntity.Discount.Value > 0)
                    {
                        txtDiscount.Text = buyerDiscountEntity.Discount.Value.ToString(SettingVariables.Business.AmountFormat);
                    }

                    // Stock is shown and the amount recalculated before focus moves to quantity,
                    // so the user types the quantity next to an up-to-date balance.
                    ShowBatchStock(txtProduct, batchAdditionalInfo.RowId, batchAdditionalInfo.BatchId);
                    CalculateItemAmount(batchAdditionalInfo.RowId);
                    txtQuantity.SetFocus();

                }
            }
        }

        /// <summary>
        /// Opens the per-line detail popup only when a feature needs it: salesman, bulk items,
        /// multiple discounts, or an excise invoice with excise allowed. The row's AdditionalInfo
        /// is copied into a new SalesLineItemAdditionalEntity, with missing values turned into 0.
        /// The row must already have line state and a chosen product, and selectedVoucherTypeEntity
        /// must be set.
        /// </summary>
        private void ShowSalesItemAdditionalDetailWindow(int rowIndex, Control sourceControl)
        {
            if (SettingVariables.Business.SalesMan || SettingVariables.Business.AllowBulkSalesItems || SettingVariables.Business.MultipleDiscountAllowed
                || (selectedVoucherTypeEntity.IsExciseInvoice.HasValue && selectedVoucherTypeEntity.IsExciseInvoice.Value && SettingVariables.Business.ExciseAllowed))
            {
                BatchInfo.SelectedBatchAddionalInfo batchAdditionalInfo = grid.Rows[rowIndex].AdditionalInfo as BatchInfo.SelectedBatchAddionalInfo;
                SalesLineItemAdditionalEntity salesLineItemEntity = new SalesLineItemAdditionalEntity();
                if (salesProductAdditionDetailsControl == null)
                {
                    // Created once; subscribing only at creation keeps the save handler from
                    // running more than once per save.
                    salesProductAdditionDetailsControl = new ctlSalesProductAdditionDetails();
                    salesProductAdditionDetailsControl.SaveEvent += salesProductAdditionDetailsControl_SaveEvent;
                }
                ctlGistTextBox txtProduct = grid.Rows[rowIndex].Cells[ProductNameGridColumn].CellObject as ctlGistTextBox;

                salesLineItemEntity.Discount2 = batchAdditionalInfo.Discount2.HasValue ? batchAdditionalInfo.Discount2.Value : 0;
                salesLineItemEntity.Discount3 = batchAdditionalInfo.Discount3.HasValue ? batchAdditionalInfo.Discount3.Value : 0;
                salesLineItemEntity.Discount2Amount = batchAdditionalInfo.Discount2Amount.HasValue ? batchAdditionalInfo.Discount2Amount.Value : 0;
                salesLineItemEntity.Discount3Amount = batchAdditionalInfo.Discount3Amount.HasValue ? batchAdditionalInfo.Discount3Amount.Value : 0;
                salesLineItemEntity.ExcisePer = batchAdditionalInfo.ExcisePer.HasValue ? batchAdditionalInfo.ExcisePer.Value : 0;
                salesLineItemEntity.ExciseCess1Per = batchAdditionalInfo.ExciseCess1Per.HasValue ? batchAdditionalInfo.ExciseCess1Per.Value : 0;
                salesLineItemEntity.ExciseCess2Per = batchAdditionalInfo.ExciseCess2Per.HasValue ? batchAdditionalInfo.ExciseCess2Per.Value : 0;
                salesLineItemEntity.ExciseAmount = batchAdditionalInfo.ExciseAmount.HasValue
                                                       ? batchAdditionalInfo.ExciseAmount.Value
                                                       : 0;
                salesLineItemEntity.ExciseCess1Amount = batchAdditionalInfo.ExciseCess1Amount.HasValue
                                                            ? batchAdditionalInfo.ExciseCess1Amount.Value
                                                            : 0;
                salesLineItemEntity.ExciseCess2Amount = batchAdditionalInfo.ExciseCess2Amount.HasValue
                                                            ? batchAdditionalInfo.ExciseCess2Amount.Value
                                                            : 0;
                salesLineItemEntity.PurLineItemId = batchAdditionalInfo.PurLineItemId;
                salesLineItemEntity.PurchaseInvoiceNumber = batchAdditionalInfo.PurchaseInvoiceNumber;
                salesLineItemEntity.SubBatchEntryEntities = batchAdditionalInfo.SubBatchEntryEntityEntities;
                salesLineItemEntity.ProductId = Guid.Parse(txtProduct.SelectedId.ToString());
                // The row index goes with the entity, so the save handler can write back to the
                // right row.
                salesLineItemEntity.RowId = rowIndex;
                salesLineItemEntity.SalesManId = batchAdditionalInfo.SalesManId;

                salesProductAdditionDetailsControl.IsExciseInvoice = selectedVoucherTypeEntity.IsExciseInvoice.HasValue &&
                                                                     selectedVoucherTypeEntity.IsExciseInvoice.Value;

                // Bottom-aligned before showing, and docked to fill afterwards like the batch
                // popup.
                salesProductAdditionDetailsControl.Top = this.Height - salesProductAdditionDetailsControl.Height;
                salesProductAdditionDetailsControl.BringToFront();

                salesProductAdditionDetailsControl.SetDetail(salesLineItemEntity);
                ((BaseWindow)ParentForm).ShowPopup(salesProductAdditionDetailsControl, sourceControl);
                salesProductAdditionDetailsControl.Dock = DockStyle.Fill;
                salesProductAdditionDetailsControl.Focus();
            }
        }
        
        /// <summary>
        /// Copies the edited details from the popup back into the row's line state, closes the
        /// popup, recalculates the line and moves focus on.
        /// </summary>
        void salesProductAdditionDetailsControl_SaveEvent(object sender, SaveEventArgs e)
        {
              
            SalesLineItemAdditionalEntity salesLineItemEntity = e.AdditionalInfo as SalesLineItemAdditionalEntity;
            if (salesLineItemEntity != null)
            {
                // The next field to focus is the first shown column among discount, tax and tax2,
                // or none if all three are hidden.
                ctlGistTextBox nextDefaultControl = SettingVariables.Sales.ShowDiscountColumn
                                                        ? grid.Rows[salesLineItemEntity.RowId].Cells[DiscountGridColumn].
                                                              CellObject as ctlGistTextBox
                                                        :
                                                            SettingVariables.Sales.ShowTaxColumn
                                                                ? grid.Rows[salesLineItemEntity.RowId].Cells[
                                                                      TaxGridColumn].CellObject as ctlGistTextBox
                                                                :
                                                                    SettingVariables.Sales.ShowTax2Column
                                                                        ? grid.Rows[salesLineItemEntity.RowId].Cells[
                                                                              Tax2GridColumn].CellObject as
                                                                          ctlGistTextBox
                                                                        : null;

                BatchInfo.SelectedBatchAddionalInfo batchInfo = grid.Rows[salesLineItemEntity.RowId].AdditionalInfo as 
                        BatchInfo.SelectedBatchAddionalInfo;
                batchInfo.SalesManId = salesLineItemEntity.SalesManId;
                batchInfo.Discount2 = salesLineItemEntity.Discount2;
                batchInfo.Discount3 = salesLineItemEntity.Discount3;
                batchInfo.Discount2Amount = salesLineItemEntity.Discount2Amount;
                batchInfo.Discount3Amount = salesLineItemEntity.Discount3Amount;
                batchInfo.ExcisePer = salesLineItemEntity.ExcisePer;
                batchInfo.ExciseCess1Per = salesLineItemEntity.ExciseCess1Per;
                batchInfo.ExciseCess2Per = salesLineItemEntity.ExciseCess2Per;
                batchInfo.ExciseAmount = salesLineItemEntity.ExciseAmount;
                batchInfo.ExciseCess1Amount = salesLineItemEntity.ExciseCess1Amount;
                batchInfo.ExciseCess2Amount = salesLineItemEntity.ExciseCess2Amount;
                batchInfo.PurLineItemId = salesLineItemEntity.PurLineItemId;
                batchInfo.PurchaseInvoiceNumber = salesLineItemEntity.PurchaseInvoiceNumber;
                batchInfo.ProductId = salesLineItemEntity.ProductId;
                batchInfo.SubBatchEntryEntityEntities = salesLineItemEntity.SubBatchEntryEntities;

                ((BaseWindow)ParentForm).HidePopup();
                CalculateItemAmount(salesLineItemEntity.RowId);
                // Without barcode entry, focus goes to that next column when there is one. With
                // barcode entry, or when no such column is shown, focus jumps to the product cell
                // of the following row, and that row must exist.
                if (nextDefaultControl != null && !SettingVariables.Business.BarcodeAllowed)
                {
                    nextDefaultControl.SetFocus();
                }
                else
                {
                    nextDefaultControl = grid.Rows[salesLineItemEntity.RowId + 1].Cells[ProductNameGridColumn].CellObject as ctlGistTextBox;
                    nextDefaultControl.SetFocus();
                }
                
            }
        }

        /// <summary>
        /// Handles a buyer pick. The account is loaded, and an overdue worker is prepared when the
        /// account uses bill adjustment with more than zero credit days. The worker is created once
        /// and kept for the life of the control, and it is started later in
        /// LoadSelectListAsyncRecords_Completed. The address popup may open, and the balance fetch
        /// is then started in the background.
        /// </summary>
        private void txtBuyer_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtBuyer.SelectedId != null)
            {
                Guid accountId = Guid.Parse(Convert.ToString(txtBuyer.SelectedId));
                AccountEntity debitorCreditorCash = accountOperationsBAL.GetAccount(accountId);
                if (debitorCreditorCash.AccountOption != null && debitorCreditorCash.AccountOption.BillAdjustment.HasValue &&
                    debitorCreditorCash.AccountOption.BillAdjustment.Value &&
                    debitorCreditorCash.AccountOption.CreditDays.HasValue && debitorCreditorCash.AccountOption.CreditDays.Value > 0)
                {
                    if (backgroundWorkerOverDue == null)
                    {
                        backgroundWorkerOverDue = new BackgroundWorker();
                        backgroundWorkerOverDue.DoWork += backgroundWorkerOverDue_DoWork;
                        backgroundWorkerOverDue.RunWorkerCompleted += backgroundWorkerOverDue_RunWorkerCompleted;
                    }
                }

                // The address record is rebuilt only for a different account, or when none exists
                // yet, so edits made in the address popup survive picking the same buyer again.
                if (oldAccountId != accountId || salesAccountAddressEntity == null)
                {
                    oldAccountId = accountId; 
                    
                    salesAccountAddressEntity = new PurSalesAccountAddressEntity();
                    salesAccountAddressEntity.CashName = txtBuyer.Text;
                    if (debitorCreditorCash.AccountMailingAddress != null)
                    {
                        // A voucher that already has an Id is linked to the record; a new voucher
                        // gets Guid.Empty.
                        salesAccountAddressEntity.PurSalesId =
                            Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
                        salesAccountAddressEntity.Address1 = debitorCreditorCash.AccountMailingAddress.Address1;
                        salesAccountAddressEntity.Address2 = debitorCreditorCash.AccountMailingAddress.Address2;
                        salesAccountAddressEntity.City = debitorCreditorCash.AccountMailingAddress.City;
                        salesAccountAddressEntity.PanITNumber = debitorCreditorCash.AccountMailingAddress.PanITNumber;
                        salesAccountAddressEntity.Phone1 = debitorCreditorCash.AccountMailingAddress.Phone1;
                        salesAccountAddressEntity.Phone2 = debitorCreditorCash.AccountMailingAddress.Phone2;
                        salesAccountAddressEntity.PinCode = debitorCreditorCash.AccountMailingAddress.PinCode;
                        salesAccountAddressEntity.RegistrationNumber = debitorCreditorCash.AccountMailingAddress.RegistrationNumber;
                        salesAccountAddressEntity.StateId = debitorCreditorCash.AccountMailingAddress.StateId;
                        if (debitorCreditorCash.AccountMailingAddress.State != null)
                        {
                            salesAccountAddressEntity.StateName = debitorCreditorCash.AccountMailingAddress.State.StateName;
                        }
                    }

                    // Dealer type and tax numbers are copied even when the account has no mailing
                    // address.
                    if (debitorCreditorCash.AccountOption != null)
                    {
                        salesAccountAddressEntity.DealerTypeId = debitorCreditorCash.AccountOption.DealerTypeId;
                        salesAccountAddressEntity.CSTNumber = debitorCreditorCash.AccountOption.CSTNo;
                        salesAccountAddressEntity.LstVatNumber = debitorCreditorCash.AccountOption.LstVATNo;
                        if (debitorCreditorCash.AccountOption.TaxDealerType != null)
                        {
                            salesAccountAddressEntity.DealerTypeName =
                                debitorCreditorCash.AccountOption.TaxDealerType.TypeName;
                        }
                    }
                }
                if (SettingVariables.Sales.ShowAddress)
                {
                    if (salesBuyerDetailsControl == null)
                    {
                        salesBuyerDetailsControl = new RenneLia.CommonUserControls.ctlAccountAddressDetails();
                        salesBuyerDetailsControl.SaveEvent += salesBuyerDetailsControl_SaveEvent;
                    }

                    salesBuyerDetailsControl.AccountId = accountId;
                    salesBuyerDetailsControl.IsCash = debitorCreditorCash.AccountTypeId == 1;
                    salesBuyerDetailsControl.AccountAddressEntity = salesAccountAddressEntity;
                    ((BaseWindow)ParentForm).ShowPopup(salesBuyerDetailsControl, txtBuyer);
                }

                // The account id becomes the background argument read by
                // DoLoadSelectListAsyncRecords.
                LoadSelectListAsync(accountId);
            }
        }

        /// <summary>
        /// Only a Yes answer replaces the buyer's address record with the edited one from the popup
        /// and hides it.
        /// </summary>
        void salesBuyerDetailsControl_SaveEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.Yes)
            {
                ((BaseWindow)ParentForm).HidePopup();
                salesAccountAddressEntity = (PurSalesAccountAddressEntity) e.AdditionalInfo;

                txtBuyer.SetFocus();

            }
        }

        /// <summary>
        /// Runs every time the control is entered, so changed settings are applied to field
        /// visibility each time. The grid, however, is built only on the first entry.
        /// </summary>
        private void ctlSales_Enter(object sender, EventArgs e)
        {
            txtDoctorName.Visible = SettingVariables.Sales.ShowDoctor;
            txtSalesAccount.Enabled = SettingVariables.Sales.EnableSalesAccountSelection;

            lblScheme.Visible = SettingVariables.Business.EnableScheme;
            
            lblItemCessTotal.Visible = SettingVariables.Business.ExciseAllowed;
            lblItemTotalExcise.Visible = SettingVariables.Business.ExciseAllowed;

            BindSalesAccount();
            if (firstTimeLoaded)
            {
                firstTimeLoaded = false;

                BindGrid(true);

            }
        }

        /// <summary>
        /// Docks the buyer, sales-account and product pick lists against the right edge at full
        /// height. For example, with this control 1000 wide, the 620-wide buyer list sits at Left
        /// 380.
        /// </summary>
        private void ctlSales_Load(object sender, EventArgs e)
        {
            listViewBuyer.Width = 620;
            listViewBuyer.Top = 0;
            listViewBuyer.Left = this.Width - listViewBuyer.Width;
            listViewBuyer.Height = this.Height;

            
            listViewSalesAccount.Width = 500;
            listViewSalesAccount.Top = 0;
            listViewSalesAccount.Left = this.Width - listViewSalesAccount.Width;
            listViewSalesAccount.Height = this.Height;

            // Unlike the other two lists, the product list is added here at run time, and its
            // height follows the parent form minus 80.
            this.Controls.Add(listViewProductSelect);
            listViewProductSelect.Width = 620;
            listViewProductSelect.Top = 0;
            listViewProductSelect.Height = this.ParentForm.Height - 80;
            listViewProductSelect.Left = this.Width - listViewProductSelect.Width;



            // The expense control is bound to the current expense list and line total before focus
            // moves to the invoice date.
            expencesEntryControl.BindExpences(lstExpences, totalLineItemAmount);
            txtInvoiceDate.SetFocus();

        }

        /// <summary>
        /// Runs on the background thread and only fills the buyer and sales-account fields.
        /// LoadAsyncRecords_Completed reads them on the UI thread, and the base method is called
        /// last.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstBuyer = accountOperationsBAL.GetDebtorsCreditorsCashAccounts();

            if (SettingVariables.Sales.EnableSalesAccountSelection)
            {
                lstSalesAccount = accountOperationsBAL.GetSalesAccounts();
            }
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// Reloads the buyer list through the same background load.
        /// </summary>
        public void LoadDebtors()
        {
            LoadAsync(null);
        }

        /// <summary>
        /// Rebuilds the buyer list from lstBuyer; each item's Tag holds the account id, and the
        /// columns add up to 600 of the list's 620 width.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            listViewBuyer.Columns.Clear();
            listViewBuyer.Columns.Add("Account Name", 350);
            listViewBuyer.Columns.Add("Address", 250);

            listViewBuyer.Items.Clear();
            if (lstBuyer != null)
            {
                foreach (AccountSelectEntity item in lstBuyer)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Tag = item.AccountId;
                    lvi.Text = item.AccountName;
                    lvi.SubItems.Add(item.Address1);

                    listViewBuyer.Items.Add(lvi);
                }
            }

            // Bound again here because lstSalesAccount has only just been filled by the background
            // load.
            BindSalesAccount();

            base.LoadAsyncRecords_Completed(sender, e);

        }

        /// <summary>
        /// Attaches the sales-account list to its text box, but only when sales account selection
        /// is enabled in settings.
        /// </summary>
        private void BindSalesAccount()
        {
            if (SettingVariables.Sales.EnableSalesAccountSelection)
            {
                listViewSalesAccount.BringToFront();
                txtSalesAccount.ListviewControl = listViewSalesAccount;
                txtSalesAccount.BindAccount(lstSalesAccount, false, false, false);
            }
        }

        /// <summary>
        /// The argument is the buyer id passed by txtBuyer_AfterSelect; a null argument leaves
        /// buyerBalance unchanged.
        /// </summary>
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                Guid accountId = Guid.Parse(Convert.ToString(e.Argument));
                buyerBalance = accountOperationsBAL.GetAccountCurrentBalance(EstimateTypeEnum.Debit, accountId);
            }
            base.DoLoadSelectListAsyncRecords(sender, e);
        }
       
        /// <summary>
        /// Runs after backgroundWorkerOverDue_DoWork and reads the overdueAmount it set. The label
        /// is shown only for an amount above zero.
        /// </summary>
        void backgroundWorkerOverDue_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
            if (overdueAmount > 0)
            {
                lblOverDueAmount.Text = "Bill Overdue: " + overdueAmount.ToString(SettingVariables.Business.AmountFormat);
                lblOverDueAmount.Visible = true;
            }
            else
            {
                lblOverDueAmount.Visible = false;
            }
        }

        /// <summary>
        /// The argument is the buyer Guid passed when the worker is started, and the overdue amount
        /// is taken as of the current time.
        /// </summary>
        void backgroundWorkerOverDue_DoWork(object sender, DoWorkEventArgs e)
        {
            SalesOperationsBAL purchaseOperationsBal = new SalesOperationsBAL(GlobalVariables.UserId,
                                                                                  GlobalVariables.BusinessId,
                                                                                  GlobalVariables.YearId);
            overdueAmount = purchaseOperationsBal.GetOverdueAmount(Guid.Parse(e.Argument.ToString()), DateTime.Now);
        }

        /// <summary>
        /// Fetches the buyer's discount record into buyerDiscountEntity, which decides the rate
        /// tier and the default discount for later lines.
        /// </summary>
        private void LoadBuyerDiscount(Guid accountId)
        {
            BuyerDiscountOperationsBAL buyerDiscountOperations = new BuyerDiscountOperationsBAL(GlobalVariables.UserId,
                                                                                               GlobalVariables.BusinessId,
                                                                                               GlobalVariables.YearId);
            buyerDiscountEntity = buyerDiscountOperations.Get(accountId);
        }

        /// <summary>
        /// When the balance fetch succeeded, its label is shown with the absolute amount and a
        /// suffix. For example, -1500 shows as "Balance 1500 Cr" in the business amount format,
        /// while zero or more shows Dr.
        /// </summary>
        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                lblBalance.Visible = true;
                lblBalance.Text = string.Format("Balance {0} {1}", Math.Abs(buyerBalance).ToString(SettingVariables.Business.AmountFormat), (buyerBalance < 0 ? "Cr" : "Dr"));

                if (txtBuyer.SelectedId != null && oldAccountId != Guid.Parse(txtBuyer.SelectedId.ToString()))
                {
                    oldAccountId = Guid.Parse(txtBuyer.SelectedId.ToString());
                }
                

                // A configured default sales account is filled in only when none has been chosen
                // yet.
                if ((txtSalesAccount.SelectedId == null || string.IsNullOrEmpty(txtSalesAccount.Text)) && SettingVariables.Sales.DefaultSalesAccountId != Guid.Empty)
                {
                    AccountEntity account = accountOperationsBAL.GetAccount(SettingVariables.Sales.DefaultSalesAccountId);
                    if (account != null)
                    {
                        txtSalesAccount.SelectedId = account.AccountId;
                        txtSalesAccount.Text = account.AccountName;
                    }
                }

                // The overdue label is hidden first; the worker, if prepared and idle, shows it
                // again only when the new buyer has an amount overdue.
                lblOverDueAmount.Visible = false;
                if (backgroundWorkerOverDue != null && !backgroundWorkerOverDue.IsBusy)
                {
                    backgroundWorkerOverDue.RunWorkerAsync(Guid.Parse(txtBuyer.SelectedId.ToString()));
                }
            }
            // The base completion runs whether or not the fetch failed.
            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }
    }
}

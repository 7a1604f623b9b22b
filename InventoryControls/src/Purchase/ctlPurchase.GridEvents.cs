/*
 * Handles the purchase voucher grid's events. Choosing a product in a row loads it and attaches a
 * PurchaseGridAdditionalInfo to the row. It then fills the tax cells and fetches a default batch,
 * and either opens the line-item popup or fills the rate, stock and batch cells directly. The
 * popup's save event copies rates from that shared row info back into the grid. Value changes
 * check the rate ordering and recompute line and net totals, and Return or Tab on certain columns
 * triggers a tax account lookup, the excise detail popup, or a back-calculation of the purchase
 * rate. The row's AdditionalInfo holds OldSelectedProductId, which decides whether the cells are
 * refilled when a product is chosen again.
 */
using Settings = RenneLia.Common.Settings;
using EventArguments = RenneLia.EventArguments;
using RenneLia.Common.Resources;
using System;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia;

namespace InventoryControls.Purchase
{
    public partial class ctlPurchase : InventoryControlBase
    {
        #region Bind Inventory Controls

        /// <summary>
        /// After Selecting The Product In Grid
        /// </summary>
        /// <param name="txt"></param>
        private void AfterSelectProduct(ctlGistTextBox txt, int rowId)
        {
            // The supplier id stays null when no supplier is selected, and the batch lookup below
            // then receives Guid.Empty in its place.
            Guid? tempSupplierId = null;
            if (this.txtSupplier.SelectedId != null && !string.IsNullOrEmpty(this.txtSupplier.SelectedId.ToString()))
                tempSupplierId = Guid.Parse(this.txtSupplier.SelectedId.ToString());

            this.oldProductName = string.Empty;
            // The row is found from the text box's own RowIndex, while the cell lookups further
            // down use rowId.
            GridRow currentRow = this.grid.Rows[txt.RowIndex];
            ctlGistTextBox txtProduct = (ctlGistTextBox)currentRow.Cells[ProductNameGridColumn].CellObject;
            // With no product selected, nothing more happens; only oldProductName has been cleared
            // by then.
            if (txtProduct.SelectedId == null || string.IsNullOrEmpty(txtProduct.SelectedId.ToString()))
                return;

            Guid productId = Guid.Parse(txtProduct.SelectedId.ToString());
            #region Display Last Purchase
            // Purchase history is loaded on a background worker so the grid is not blocked. If the
            // worker is still busy, no history request is made for this product.
            if (backgroundWorkerProductHistory.IsBusy == false)
            {
                backgroundWorkerProductHistory.RunWorkerAsync(productId);
            }

            // The product is read again from the business layer, and its stored name replaces
            // whatever was typed in the cell.
            ProductEntity productEntity = productOperationsBAL.GetProduct(productId);
            txtProduct.Text = productEntity.ProductName;

            // The label's Tag keeps the whole product entity, while its text shows only the name.
            lblLastPurchaseProductName.Tag = productEntity;
            lblLastPurchaseProductName.Text = productEntity.ProductName;
            #endregion
            PurchaseGridAdditionalInfo purchaseGridAdditionalInfo;
            // An existing row info is reused, so OldSelectedProductId, batch, godown and excise
            // details from earlier selections survive. The excise percentages are taken from the
            // product only when the row info is created here, with null percentages becoming 0.
            if (currentRow.AdditionalInfo != null)
            {
                purchaseGridAdditionalInfo = (PurchaseGridAdditionalInfo)currentRow.AdditionalInfo;
            }
            else
            {
                purchaseGridAdditionalInfo = new PurchaseGridAdditionalInfo()
                {
                    ExcisePer = productEntity.ExciseTaxPercentage ?? 0,
                    ExciseCess1Per = productEntity.EduCessPercentage ?? 0,
                    ExciseCess2Per = productEntity.EduCess2Percentage ?? 0,
                };
            }

            // The purchase tax type is stored on the row info because the amount back-calculation
            // in the key preview handler reads it, and skips the first tax for Vat5Type2.
            Enums.ProductTaxTypeEnum taxType = (Enums.ProductTaxTypeEnum)productEntity.PurTaxTypeId;
            purchaseGridAdditionalInfo.SelectedTaxTypeId = taxType;

            // The quantity box is fetched here but used only in the direct-fill branch, when unit
            // conversion is shown.
            ctlGistTextBox txtQuantity = (ctlGistTextBox)this.grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;

            this.SetUnitName(rowId, productEntity.PurchaseUnitName, productEntity.SalesUnitName);

            // The save event finds the grid row through RowIndex, which comes from the grid's
            // current row and not from rowId.
            purchaseGridAdditionalInfo.ProductMaster = productEntity;
            purchaseGridAdditionalInfo.RowId = currentRow.RowId;
            purchaseGridAdditionalInfo.RowIndex = this.grid.CurrentRowId.Value;
            purchaseGridAdditionalInfo.ProductId = productId;

            // The info is attached to the row before any popup opens, so later handlers for this
            // row find the same object.
            currentRow.AdditionalInfo = purchaseGridAdditionalInfo;
            // Tax cells are filled unless the business uses VAT and a supplier address is loaded,
            // and a registered-dealer supplier always passes. For example, a VAT business with an
            // unregistered supplier leaves the tax cells as they are, while a non-VAT business, or
            // no supplier address, fills them.
            if (!(Settings.SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.VAT && supplierAddressEntity != null) || (supplierAddressEntity != null && supplierAddressEntity.DealerTypeId.HasValue && supplierAddressEntity.DealerTypeId.Value == (short)Enums.DealerTypeEnum.Register))
            {
                // The tax is set only when the product differs from the last one filled on this
                // row, so choosing the same product again keeps a tax the user edited.
                if (productEntity.PurTaxPercentage.HasValue && productId != purchaseGridAdditionalInfo.OldSelectedProductId)
                {
                    ctlGistTextBox txtTax = (ctlGistTextBox)this.grid.Rows[rowId].Cells[TaxGridColumn].CellObject;
                    // Only these two tax types carry the product's percentage into the cell. For
                    // every other type the cell is emptied.
                    if (taxType == Enums.ProductTaxTypeEnum.ManagedByTaxAccount || taxType == Enums.ProductTaxTypeEnum.Vat5Type2)
                    {
                        txtTax.TextBoxDecimal = productEntity.PurTaxPercentage.Value;
                    }
                    else
                    {
                        txtTax.Text = string.Empty;
                        // Inside this branch the expression is always true, so the emptied tax
                        // cell becomes read-only.
                        txtTax.ReadOnly = taxType != Enums.ProductTaxTypeEnum.ManagedByTaxAccount && taxType != Enums.ProductTaxTypeEnum.Vat5Type2;
                    }
                }
                // Tax3 takes the product's SCTax only when the Tax3 column is shown and the
                // product changed on this row.
                if (productEntity.SCTax.HasValue && Settings.SettingVariables.Purchase.ShowTax3Column && productId != purchaseGridAdditionalInfo.OldSelectedProductId)
                {
                    ctlGistTextBox txtTax3 = (ctlGistTextBox)this.grid.Rows[rowId].Cells[Tax3GridColumn].CellObject;
                    txtTax3.TextBoxDecimal = productEntity.SCTax.Value;
                }
            }

            ctlGistTextBox txtPurchaseRate = (ctlGistTextBox)this.grid.Rows[rowId].Cells[PurRateGridColumn].CellObject;
            // The balance hint on the purchase rate cell is set up with the product's HSN code.
            this.grid.InitBalanceHintControl(txtPurchaseRate, rowId, productEntity.HSNCode);

            // The rate method comes from the product's own option only when the global setting is
            // Product; otherwise the global method is used. The batch is looked up for a purchase
            // voucher and the selected supplier.
            ProductBatchEntity productBatchEntity = productSqlHelperBAL.GetProductDefaultBatch(productId, tempSupplierId ?? Guid.Empty, Enums.VoucherTypeEnum.Purchase, (Enums.ProductRateMethodEnum)((int)Settings.SettingVariables.Product.ProductRateSelectionMethod == (int)Enums.ProductRateSelectionMethodEnum.Product ? productEntity.ProductOption.ProductRateSelectionMethod : Settings.SettingVariables.Product.ProductRateSelectionMethod));

            // The default batch id is recorded on the row info before either branch, so the popup
            // starts from it.
            purchaseGridAdditionalInfo.BatchId = productBatchEntity.BatchId;

            // The line-item popup is needed when any extra detail has to be entered: godowns,
            // batch, colour or size tracking, serial numbers, multiple discounts, an excise
            // invoice, or a formulaId of 3, 4, 6 or 7. Otherwise the row is filled straight from
            // the batch.
            if (Settings.SettingVariables.Business.MultipleGodownAllowed ||
                (Settings.SettingVariables.Product.IsBatchAllowed && productEntity.ProductOption.MaintainBatch) ||
                (Settings.SettingVariables.Product.IsColorAllowed && productEntity.ProductOption.MaintainColor) ||
                (Settings.SettingVariables.Product.IsSizeAllowed && productEntity.ProductOption.MaintainSize) ||
                productEntity.ProductOption.EnableSerialNumber ||
                Settings.SettingVariables.Business.MultipleDiscountAllowed ||
                ((this.selectedVoucherTypeEntity.IsExciseInvoice.HasValue && this.selectedVoucherTypeEntity.IsExciseInvoice.Value && Settings.SettingVariables.Business.ExciseAllowed) ||
                (formulaId == 3 || formulaId == 4 || formulaId == 6 || formulaId == 7)))
            {
                // Discount2 is enabled for formulaId 3, 4, 6 or 7, and Discount3 only for 4.
                purchaseLineItemControl.EnableDiscount2 = (formulaId == 3 || formulaId == 4 || formulaId == 6 || formulaId == 7);
                purchaseLineItemControl.EnableDiscount3 = (formulaId == 4);
                // The popup works on the same info object that is attached to the row, and
                // PurchaseLineItemControl_SaveAccountEvent gets it back through the event
                // arguments.
                purchaseLineItemControl.AdditionalInfo = purchaseGridAdditionalInfo;
                if (this.selectedVoucherTypeEntity != null)
                {
                    purchaseLineItemControl.IsExciseInvoice = (this.selectedVoucherTypeEntity.IsExciseInvoice.HasValue && this.selectedVoucherTypeEntity.IsExciseInvoice.Value) ? true : false;
                }
                // Visibility is set after the discount, excise and info values are assigned,
                // because it depends on them, and before the popup is shown.
                purchaseLineItemControl.SetVisibility();
                ((BaseWindow)this.ParentForm).ShowPopup(purchaseLineItemControl, txt);
                purchaseLineItemControl.Focus();
            }
            else
            {
                // The direct fill runs only for a product that differs from the last one filled on
                // this row, so picking the same product again keeps the edited rates.
                if (productBatchEntity != null && productId != purchaseGridAdditionalInfo.OldSelectedProductId)
                {
                    DisplayCurrentStock(rowId, productBatchEntity.BatchId);
                    purchaseGridAdditionalInfo.BatchId = productBatchEntity.BatchId;

                    // The default godown is looked up with the global user, business and year ids.
                    GodownOperationsBAL godownOperationsBAL = new GodownOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);

                    purchaseGridAdditionalInfo.GodownId = godownOperationsBAL.GetDefaultGodown().GodownId;


                    ctlGistTextBox txtPurchaseRate1 = (ctlGistTextBox)this.grid.Rows[rowId].Cells[PurRateGridColumn].CellObject;
                    // The text shows the rate in the business amount format, while ActualValue
                    // keeps the unformatted batch rate.
                    txtPurchaseRate1.Text = productBatchEntity.PurchaseRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                    txtPurchaseRate1.ActualValue = productBatchEntity.PurchaseRate;

                    if (Settings.SettingVariables.Purchase.AllowSalesRateEntry)
                    {
                        ctlGistTextBox txtSapSalesRate = (ctlGistTextBox)this.grid.Rows[rowId].Cells[SalesRateGridColumn].CellObject;
                        txtSapSalesRate.Text = productBatchEntity.SalesRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                    }
                    if (Settings.SettingVariables.Product.ShowUnitConversation)
                    {
                        // An empty quantity is set to "0" so the line calculation that follows
                        // gets a number.
                        if (string.IsNullOrEmpty(txtQuantity.Text))
                            txtQuantity.Text = "0";

                        ctlGistTextBox txtMultiUnitPurchaseRate = (ctlGistTextBox)this.grid.Rows[rowId].Cells[BulkPurRateGridColumn].CellObject;

                        if (Settings.SettingVariables.Purchase.AllowSalesRateEntry)
                        {
                            ctlGistTextBox txtMultiUnitSalesRate = (ctlGistTextBox)this.grid.Rows[rowId].Cells[BulkSalesRateGridColumn].CellObject;
                            txtMultiUnitSalesRate.Text = productBatchEntity.BulkSalesRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                        }

                        txtMultiUnitPurchaseRate.Text = productBatchEntity.BulkPurchaseRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                    }
                    if (Settings.SettingVariables.Business.ShowMRP)
                    {
                        ctlGistTextBox txtMRP = (ctlGistTextBox)this.grid.Rows[rowId].Cells[MRPGridColumn].CellObject;
                        txtMRP.Text = productBatchEntity.MRP.ToString(Settings.SettingVariables.Business.AmountFormat);
                    }
                    if (Settings.SettingVariables.Product.IsBatchAllowed)
                    {
                        // The batch column is addressed by the configured batch caption, which
                        // serves as its column name.
                        ctlGistTextBox txtGridBatchName = (ctlGistTextBox)this.grid.Rows[rowId].Cells[Settings.SettingVariables.Product.BatchCaption].CellObject;
                        txtGridBatchName.Text = productBatchEntity.BatchNumber;
                    }
                }
                // In this branch OldSelectedProductId is updated right away. In the popup branch
                // the save event updates it instead.
                purchaseGridAdditionalInfo.OldSelectedProductId = productId;
                // The line total is recomputed even when the same product was chosen again. The
                // net amount is not recalculated here.
                this.CalculateLineItemTotal(rowId);
            }
        }

        /// <summary>
        /// Bind changes to grid control.
        /// </summary>
        /// <param name="e"></param>
        private void PurchaseLineItemControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {

            // The event carries the row info that AfterSelectProduct attached, and its RowIndex
            // locates the grid row.
            PurchaseGridAdditionalInfo purchaseGridAdditionalInfo = (PurchaseGridAdditionalInfo)e.AdditionalInfo;
            ctlGistTextBox txtQuantity = (ctlGistTextBox)this.grid.Rows[purchaseGridAdditionalInfo.RowIndex].Cells[QuantityGridColumn].CellObject;

            ctlGistTextBox txtGridMultiQuantity = null;

            // Cells are refilled only for a product that has not yet been written to this row.
            // Saving again for the same product only recalculates the total and moves focus.
            if (purchaseGridAdditionalInfo.OldSelectedProductId != purchaseGridAdditionalInfo.ProductId)
            {
                ctlGistTextBox txtPurchaseRate = (ctlGistTextBox)this.grid.Rows[purchaseGridAdditionalInfo.RowIndex].Cells[PurRateGridColumn].CellObject;
                txtPurchaseRate.Text = purchaseGridAdditionalInfo.PurchaseRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                // ActualValue keeps the unformatted rate, and the text shows it in the amount
                // format.
                txtPurchaseRate.ActualValue = purchaseGridAdditionalInfo.PurchaseRate;

                if (Settings.SettingVariables.Purchase.AllowSalesRateEntry)
                {
                    ctlGistTextBox txtSalesRate = (ctlGistTextBox)this.grid.Rows[purchaseGridAdditionalInfo.RowIndex].Cells[SalesRateGridColumn].CellObject;
                    txtSalesRate.Text = purchaseGridAdditionalInfo.SalesRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                }

                // Current stock is shown for the batch chosen in the popup.
                this.DisplayCurrentStock(purchaseGridAdditionalInfo.RowIndex, purchaseGridAdditionalInfo.BatchId);

                if (Settings.SettingVariables.Product.ShowUnitConversation)
                {
                    // The bulk quantity box is remembered so that focus goes to it at the end.
                    txtGridMultiQuantity = (ctlGistTextBox)this.grid.Rows[purchaseGridAdditionalInfo.RowIndex].Cells[BulkQuantityGridColumn].CellObject;

                    // Empty rate and quantity cells are set to "0" so the calculation gets
                    // numbers.
                    if (string.IsNullOrEmpty(txtPurchaseRate.Text))
                        txtPurchaseRate.Text = "0";

                    if (string.IsNullOrEmpty(txtQuantity.Text))
                        txtQuantity.Text = "0";
                    ctlGistTextBox txtMultiUnitPurchaseRate = (ctlGistTextBox)this.grid.Rows[purchaseGridAdditionalInfo.RowIndex].Cells[BulkPurRateGridColumn].CellObject;
                    txtMultiUnitPurchaseRate.Text = purchaseGridAdditionalInfo.BulkPurchaseRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                    if (Settings.SettingVariables.Purchase.AllowSalesRateEntry)
                    {
                        ctlGistTextBox txtMultiUnitSalesRate = (ctlGistTextBox)this.grid.Rows[purchaseGridAdditionalInfo.RowIndex].Cells[BulkSalesRateGridColumn].CellObject;
                        txtMultiUnitSalesRate.Text = purchaseGridAdditionalInfo.BulkSalesRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                    }
                }

                if (Settings.SettingVariables.Business.ShowMRP)
                {
                    ctlGistTextBox txtMRP = (ctlGistTextBox)this.grid.Rows[purchaseGridAdditionalInfo.RowIndex].Cells[MRPGridColumn].CellObject;
                    txtMRP.Text = purchaseGridAdditionalInfo.MRP.ToString(Settings.SettingVariables.Business.AmountFormat);
                }

                // Marking the product as written means a later save for the same product does not
                // overwrite rates the user edited in the grid.
                purchaseGridAdditionalInfo.OldSelectedProductId = purchaseGridAdditionalInfo.ProductId;
                if (Settings.SettingVariables.Product.IsBatchAllowed)
                {
                    // The batch column is addressed by the configured batch caption.
                    ctlGistTextBox txtGridBatchName = (ctlGistTextBox)this.grid.Rows[purchaseGridAdditionalInfo.RowIndex].Cells[Settings.SettingVariables.Product.BatchCaption].CellObject;
                    txtGridBatchName.Text = purchaseGridAdditionalInfo.BatchNumber;
                }
            }
            // Only the line total is recalculated here; the net amount is not.
            this.CalculateLineItemTotal(purchaseGridAdditionalInfo.RowIndex);
            // Focus goes to the bulk quantity when unit conversion is shown, otherwise to the
            // quantity, so entry continues on this row.
            if (txtGridMultiQuantity != null)
                txtGridMultiQuantity.SetFocus();
            else
                txtQuantity.SetFocus();
        }

        /// <summary>
        /// After cell content is changed check for the column. Based on the Column changes
        /// the amount is recalculated for the grid row. Calculate the voucher total and net amount also.
        /// </summary>
        /// <param name="e"></param>
        private void gridItem_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // When the purchase rate is typed over, ActualValue is replaced by the typed value.
            // This drops the unformatted rate that came from the batch.
            if (e.IsValueChanged && e.ColumnName == PurRateGridColumn)
            {
                ctlGistTextBox txtPurRate = (ctlGistTextBox)this.grid.Rows[e.RowIndex].Cells[PurRateGridColumn].CellObject;
                txtPurRate.ActualValue = txtPurRate.TextBoxDecimal;
            }
            // The rate checks run when the purchase rate changed, and also on any validation of
            // the sales rate or MRP columns, even when unchanged.
            if ((e.IsValueChanged && e.ColumnName == PurRateGridColumn) || e.ColumnName == SalesRateGridColumn || e.ColumnName == MRPGridColumn)
            {
                ctlGistTextBox txtPurRate = (ctlGistTextBox)this.grid.Rows[e.RowIndex].Cells[PurRateGridColumn].CellObject;
                if (Settings.SettingVariables.Purchase.AllowSalesRateEntry)
                {
                    ctlGistTextBox txtSalesRate = (ctlGistTextBox)this.grid.Rows[e.RowIndex].Cells[SalesRateGridColumn].CellObject;
                    // For example, a purchase rate of 120 against a sales rate of 100 shows the
                    // re-check message on the edited cell.
                    if (txtPurRate.TextBoxDecimal > txtSalesRate.TextBoxDecimal)
                    {
                        this.grid.CellValidationMessage(e.TextBoxControl, GistResource.ReCheckSalesPurRate);
                    }
                    else
                    {
                        this.grid.CellValidationMessageClear();
                    }

                    // Both checks use one message slot. With MRP shown, the MRP check runs last,
                    // so its result decides which message is left, and a clear here removes the
                    // purchase-versus-sales message too.
                    if (Settings.SettingVariables.Business.ShowMRP)
                    {
                        ctlGistTextBox txtMRP = (ctlGistTextBox)this.grid.Rows[e.RowIndex].Cells[MRPGridColumn].CellObject;
                        if (txtSalesRate.TextBoxDecimal > txtMRP.TextBoxDecimal)
                        {
                            this.grid.CellValidationMessage(e.TextBoxControl, GistResource.ReCheckMRPSalesRate);
                        }
                        else
                        {
                            this.grid.CellValidationMessageClear();
                        }
                    }
                }
            }
            if (e.IsValueChanged)
            {
                // Only columns that feed the amount trigger a line and net recalculation, and only
                // when the value actually changed.
                if (e.ColumnName == QuantityGridColumn || e.ColumnName == DiscountGridColumn || e.ColumnName == TaxGridColumn || e.ColumnName == Tax2GridColumn ||
                    e.ColumnName == Tax3GridColumn || e.ColumnName == DealGridColumn || e.ColumnName == PurRateGridColumn || e.ColumnName == BulkPurRateGridColumn
                    || e.ColumnName == BulkQuantityGridColumn || e.ColumnName == ChargePerQtyGridColumn || e.ColumnName == FixChargeGridColumn)
                {
                    //Calculate LineItem total.
                    this.CalculateLineItemTotal(e.RowIndex);

                    //Calculate Net Amount.
                    this.CalculatePurchaseNetAmount();
                }
            }
            // Editing the last row appends an empty row so there is always a free row for entry.
            // This happens even when the value did not change.
            if (this.grid.Rows.Count == e.RowIndex + 1)
            {
                this.AddGridEmptyRow(true);
            }
        }

        /// <summary>
        /// This method calculate back Disc%,Pur.rate,Tax based on Assess Value.
        /// </summary>
        /// <param name="e"></param>
        private void gridItem_GridOnKeyPreview(object sender, GridOnKeyPreviewEventArgs e)
        {
            // The key preview sender is the active cell's text box, and its ColumnName selects the
            // action.
            ctlGistTextBox activeCell = (ctlGistTextBox)e.Sender;

            // Only Return and Tab trigger these actions; other keys pass through untouched.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (activeCell.ColumnName == TaxGridColumn)
                {
                    // Leaving the tax cell hides the purchase history panel.
                    this.pnltemPurchaseHistory.Visible = false;

                    // Without separate GST accounts, each tax percentage maps to one purchase tax
                    // account for the selected voucher type.
                    if (!RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                    {
                        decimal taxPercentage = activeCell.TextBoxDecimal;
                        Guid accountIdTemp = this.accountOperationsBAL.IsPurchaseTaxAccountExist(taxPercentage, this.SelectedVoucherTypeEnum);
                        // An empty Guid means no account exists for this percentage. The user is
                        // asked to create one, and the answer goes to
                        // taxCreate_MessageYesNoClosedCompleted.
                        if (accountIdTemp == Guid.Empty)
                        {
                            ((BaseWindow)this.ParentForm).MessageYesNoClosedCompleted += new EventHandler<EventArguments.WindowCloseEventArgs>(this.taxCreate_MessageYesNoClosedCompleted);
                            this.ShowConfirmationMessage(activeCell, GistResource.TaxTypeUndefinedTitle, string.Format(GistResource.TaxNotCreatedMsg, taxPercentage));
                        }
                        else
                        {
                            // The found account id is stored on the cell as its SelectedId.
                            activeCell.SelectedId = accountIdTemp;
                        }
                    }
                }
                else if (activeCell.ColumnName == PurRateGridColumn && Settings.SettingVariables.Business.ExciseAllowed)
                {
                    // The excise popup opens only when the voucher type is flagged as an excise
                    // invoice and excise is allowed for the business.
                    if (this.selectedVoucherTypeEntity.IsExciseInvoice.HasValue)
                    {
                        // check the item is excise item
                        if (this.selectedVoucherTypeEntity.IsExciseInvoice.Value)
                        {
                            GridRow currentRow = this.grid.Rows[activeCell.RowIndex];
                            if (currentRow.AdditionalInfo == null)
                            {
                                // A row without info, for example one where no product was chosen,
                                // gets a fresh info object so the excise details have a place to
                                // live.
                                currentRow.AdditionalInfo = new PurchaseGridAdditionalInfo();
                            }
                            PurchaseGridAdditionalInfo purchaseGridAdditionalInfo = (PurchaseGridAdditionalInfo)currentRow.AdditionalInfo;
                            // Existing excise details are kept, so reopening the popup shows what
                            // was entered before.
                            if (purchaseGridAdditionalInfo.ExciseDetailEntity == null)
                            {
                                purchaseGridAdditionalInfo.ExciseDetailEntity = new PurchaseItemExciseDetailEntity();
                            }
                            else
                            {
                                purchaseGridAdditionalInfo.ExciseDetailEntity = purchaseGridAdditionalInfo.ExciseDetailEntity;
                            }

                            // The excise popup is created once, with its save handler subscribed
                            // once, and added to this control's Controls. Later opens reuse it.
                            if (this.purchaseProductExciseDetailControl == null)
                            {
                                this.purchaseProductExciseDetailControl = new InventoryControls.ExciseControls.ctlPurchaseProductExciseDetail();
                                this.purchaseProductExciseDetailControl.SaveEvent += new EventHandler<EventArguments.SaveEventArgs>(this.purchaseProductExciseDetailControl_SaveEvent);
                                this.Controls.Add(this.purchaseProductExciseDetailControl);
                            }
                            // The row index is stored on the excise entity so the save handler can
                            // find the row again.
                            purchaseGridAdditionalInfo.ExciseDetailEntity.RowIndex = activeCell.RowIndex;
                            this.purchaseProductExciseDetailControl.BindData(purchaseGridAdditionalInfo.ExciseDetailEntity);
                            (this.ParentForm as BaseWindow).ShowPopup(this.purchaseProductExciseDetailControl, activeCell);
                            this.purchaseProductExciseDetailControl.Focus();
                        }
                    }
                }
                else if (activeCell.ColumnName == AssessValueGridColumn && Settings.SettingVariables.Purchase.ShowAssessValue && Settings.SettingVariables.Purchase.EnableBackCalculation)
                {
                    // The purchase rate is worked back from the assess value only when both the
                    // assess value column and back-calculation are enabled.
                    GridRow currentRow = this.grid.Rows[activeCell.RowIndex];
                    if (currentRow.AdditionalInfo == null)
                    {
                        currentRow.AdditionalInfo = new PurchaseGridAdditionalInfo();
                    }
                    PurchaseGridAdditionalInfo purchaseGridAdditionalInfo = (PurchaseGridAdditionalInfo)currentRow.AdditionalInfo;
                    // With unit conversion shown, both quantity and rate come from the bulk
                    // columns, so the result is a bulk rate.
                    decimal qty = Settings.SettingVariables.Product.ShowUnitConversation ? ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal : ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                    decimal discPerAmount = ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[DiscountGridColumn].CellObject).TextBoxDecimal;
                    ctlGistTextBox txtPurRate = Settings.SettingVariables.Product.ShowUnitConversation ? (ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[BulkPurRateGridColumn].CellObject : (ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[PurRateGridColumn].CellObject;
                    decimal purRate = txtPurRate.TextBoxDecimal;
                    // The back-calculation runs only while the purchase rate is 0. An entered rate
                    // is never overwritten.
                    if (purRate == 0)
                    {
                        decimal amount = ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[AssessValueGridColumn].CellObject).TextBoxDecimal;
                        decimal discAmt = 0;
                        if (discPerAmount > 0)
                        {
                            // The discount is added back as amount minus amount over (1 minus
                            // d/100), which gives a negative value. For example, an assess value
                            // of 90 with a 10% discount gives 90 - 100 = -10, and subtracting it
                            // makes 100. With a quantity of 4 the rate becomes 25.
                            discAmt = amount - (amount / (1 - (discPerAmount / 100)));
                        }
                        amount -= discAmt;

                        // A quantity of 0 gives a rate of 0 instead of dividing by zero.
                        purRate = qty > 0 ? (amount / qty) : 0;
                        txtPurRate.ActualValue = purRate;
                        txtPurRate.Text = purRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                        // Line and net totals are recomputed from the new rate.
                        this.CalculateLineItemTotal(activeCell.RowIndex);
                        this.CalculatePurchaseNetAmount();
                    }

                }
                else if (activeCell.ColumnName == AmountGridColumn && Settings.SettingVariables.Purchase.EnableBackCalculation)
                {
                    // Back-calculation from the amount column takes off taxes first and then adds
                    // back the discount.
                    GridRow currentRow = this.grid.Rows[activeCell.RowIndex];
                    if (currentRow.AdditionalInfo == null)
                    {
                        currentRow.AdditionalInfo = new PurchaseGridAdditionalInfo();
                    }
                    PurchaseGridAdditionalInfo purchaseGridAdditionalInfo = (PurchaseGridAdditionalInfo)currentRow.AdditionalInfo;
                    decimal qty = Settings.SettingVariables.Product.ShowUnitConversation ? ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal : ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                    decimal discPerAmount = ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[DiscountGridColumn].CellObject).TextBoxDecimal;
                    // Tax2 and Tax3 percentages count as 0 when their columns are hidden.
                    decimal taxAmountPercentage = ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[TaxGridColumn].CellObject).TextBoxDecimal;
                    decimal tax2AmountPercentage = Settings.SettingVariables.Purchase.ShowTax2Column ? ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[Tax2GridColumn].CellObject).TextBoxDecimal : 0;
                    decimal tax3AmountPercentage = Settings.SettingVariables.Purchase.ShowTax3Column ? ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[Tax3GridColumn].CellObject).TextBoxDecimal : 0;
                    ctlGistTextBox txtPurRate = Settings.SettingVariables.Product.ShowUnitConversation ? (ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[BulkPurRateGridColumn].CellObject : (ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[PurRateGridColumn].CellObject;
                    decimal purRate = txtPurRate.TextBoxDecimal;
                    if (purRate == 0)
                    {
                        // Back calculate Tax, Tax2 and total amount and findout the actual amount.
                        decimal amount = ((ctlGistTextBox)this.grid.Rows[activeCell.RowIndex].Cells[AmountGridColumn].CellObject).TextBoxDecimal;
                        decimal taxAmount = 0, tax2Amount = 0, tax3Amount = 0, discAmt = 0;
                        if (taxAmountPercentage > 0)
                        {
                            // The divisor is built as text: for 12%, 12/100 gives 0.12, "0." is
                            // removed to leave "12", and "1.12" is parsed. An amount of 112 then
                            // gives 112/1.12 = 100 and a tax of 12. Each tax is taken from the
                            // full amount on its own, not one after another.
                            taxAmount = amount - ((taxAmountPercentage) > 0 ? (amount / decimal.Parse("1." + ((taxAmountPercentage) / new decimal(100)).ToString().Replace("0.", string.Empty))) : 0);
                        }
                        if (tax2AmountPercentage > 0)
                        {
                            tax2Amount = amount - ((tax2AmountPercentage) > 0 ? (amount / decimal.Parse("1." + ((tax2AmountPercentage) / new decimal(100)).ToString().Replace("0.", string.Empty))) : 0);
                        }
                        if (tax3AmountPercentage > 0)
                        {
                            tax3Amount = amount - ((tax3AmountPercentage) > 0 ? (amount / decimal.Parse("1." + ((tax3AmountPercentage) / new decimal(100)).ToString().Replace("0.", string.Empty))) : 0);
                        }
                        // The first tax is not taken off for the Vat5Type2 tax type, which the row
                        // info recorded when the product was chosen.
                        amount -= (purchaseGridAdditionalInfo.SelectedTaxTypeId == Enums.ProductTaxTypeEnum.Vat5Type2) ? 0 : taxAmount;
                        amount -= tax2Amount;
                        amount -= tax3Amount;
                        // The discount is added back the same way as in the assess value case. For
                        // example, 112 with 12% tax, no discount and a quantity of 2 gives a rate
                        // of 50.
                        if (discPerAmount > 0)
                        {
                            discAmt = amount - (amount / (1 - (discPerAmount / 100)));
                        }
                        amount -= discAmt;

                        // A quantity of 0 gives a rate of 0. The rate is stored unformatted in
                        // ActualValue and shown in the amount format.
                        purRate = qty > 0 ? (amount / qty) : 0;
                        txtPurRate.ActualValue = purRate;
                        txtPurRate.Text = purRate.ToString(Settings.SettingVariables.Business.AmountFormat);
                        this.CalculateLineItemTotal(activeCell.RowIndex);
                        this.CalculatePurchaseNetAmount();
                    }

                }
            }
        }

        /// <summary>
        /// Handles the excise popup's save. A Yes answer stores the entered details on the row and
        /// hides the popup, and any other answer only hides it.
        /// </summary>
        private void purchaseProductExciseDetailControl_SaveEvent(object sender, EventArguments.SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.Yes)
            {
                PurchaseItemExciseDetailEntity purchaseItemExciseDetailEntity = (PurchaseItemExciseDetailEntity)e.AdditionalInfo;

                // The row is found through the RowIndex set on the entity when the popup was
                // opened.
                GridRow currentRow = this.grid.Rows[purchaseItemExciseDetailEntity.RowIndex];
                if (currentRow.AdditionalInfo == null)
                {
                    currentRow.AdditionalInfo = new PurchaseGridAdditionalInfo();
                }
                if (e.AdditionalInfo != null)
                {
                    ((PurchaseGridAdditionalInfo)currentRow.AdditionalInfo).ExciseDetailEntity = purchaseItemExciseDetailEntity;
                }
                (this.ParentForm as BaseWindow).HidePopup();


                // After the excise details are saved, focus moves to the sales rate when sales
                // rate entry is allowed, otherwise to the tax cell.
                if (Settings.SettingVariables.Purchase.AllowSalesRateEntry)
                    ((ctlGistTextBox)currentRow.Cells[SalesRateGridColumn].CellObject).SetFocus();
                else
                    ((ctlGistTextBox)currentRow.Cells[TaxGridColumn].CellObject).SetFocus();
            }
            else
            {
                (this.ParentForm as BaseWindow).HidePopup();
            }
        }
        #endregion
    }
}

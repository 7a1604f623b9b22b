/*
 * Loads a saved sale into the sales-entry control and handles scheme (promotion) selection for its
 * line items. LoadSales fetches the sale and fills the header fields, one grid row per line item,
 * and each row's saved scheme label. It then binds the expenses and recalculates the net total.
 * ApplyScheme stores the row index and matching schemes in fields and opens a selection popup. The
 * popup's handler reads those fields back, so ApplyScheme must run before a selection arrives. A
 * scheme is attached to a grid row through a named HintLabel whose Tag holds the row's
 * SalesSchemeAdditionalInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.EventArguments;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common.Settings;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Enums;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using System.Linq;
using RenneLia.CommonUserControls;
using RenneLia.Common;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.Common.Resources;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BusinessEntities;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.Common.DeleteOperations;
using RenneLia;

namespace InventoryControls.SalesControls
{
    public partial class ctlSales : InventoryControlBase
    {
        /// <summary>
        /// Fills the control from the stored sale with the given id. If GetSale returns null,
        /// nothing is cleared or changed, but the wait indicator is still shown and then hidden.
        /// </summary>
        public void LoadSales(Guid saleId)
        {
            // The try/finally makes sure HideWait runs even when loading throws, so the wait
            // indicator never stays on screen.
            try
            {
                ((BaseWindow)ParentForm).ShowWait();
                // The business-layer objects are built from the current user, business and year in
                // GlobalVariables, so lookups are scoped to that context.
                var saleOperations = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                SaleEntity saleEntity = saleOperations.GetSale(saleId);

                if (saleEntity != null)
                {
                    // ClearInput runs before any field is set, so values from an earlier voucher
                    // do not leak into this one. Id and oldAccountId are then set to the loaded
                    // sale and its customer.
                    ClearInput();
                    Id = saleId;
                    oldAccountId = saleEntity.CustomerId;

                    // The voucher type cannot be changed on a loaded sale. The typed value is also
                    // cast to VoucherTypeEnum, so its VoucherTypeId must match an enum member.
                    txtVoucherType.Enabled = false;
                    txtInvoiceNumber.Text = saleEntity.InvoiceNumber;
                    txtInvoiceDate.Text = saleEntity.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
                    txtVoucherType.Text = saleEntity.VoucherType.VoucherTypeName;
                    txtVoucherType.SelectedId = saleEntity.VoucherTypeId;
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)saleEntity.VoucherTypeId;
                    selectedVoucherTypeEntity = saleEntity.VoucherType;
                    txtBuyer.Text = saleEntity.Account.AccountName;
                    txtBuyer.SelectedId = saleEntity.CustomerId;
                    txtDoctorName.Text = saleEntity.DoctorName;
                    txtSalesAccount.Text = saleEntity.Account1.AccountName;
                    txtSalesAccount.SelectedId = saleEntity.SalesAccountId;
                    // A missing bill discount or round-off is shown as zero in the business amount
                    // format rather than left blank.
                    txtSalesDiscount.Text = (saleEntity.BillDiscount ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                    txtSalesRoundOff.Text = (saleEntity.RoundOffAmount ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                    txtNarration.Text = saleEntity.Narration;
                    salesAccountAddressEntity = saleEntity.SalesAccountAddress;
                    salesOtherDetailEntity = saleEntity.InvoiceOtherDetails;
                    // Keeps the batch ids of the loaded line items in lstOldBatchId. If the sale
                    // has no line items, the list is not reassigned here.
                    if (saleEntity.SalesLineItems != null)
                    {
                        lstOldBatchId = saleEntity.SalesLineItems.Select(w => w.ProductBatch.BatchId).ToList();
                    }
                    // The buyer discount worker is started and the grid is rebound before any rows
                    // are added, so rows are added to the freshly bound grid.
                    RunBuyerDiscountBackGroundWorker();
                    BindGrid(false);

                    SubBatchEntryOperationsBAL subBatchEntryOperations = null;
                    List<SubBatchEntryEntity> lstSubBatchEntries = null;
                    // Sub-batch entries are fetched only when bulk sales items are enabled.
                    // Otherwise both variables stay null and every row gets a null sub-batch list.
                    if (SettingVariables.Business.AllowBulkSalesItems)
                    {
                        subBatchEntryOperations = new SubBatchEntryOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                        lstSubBatchEntries = subBatchEntryOperations.GetSubBatchEntry(saleEntity.VoucherTypeId, saleEntity.VoucherId);
                    }

                    // Rebuilds the grid rows in UpdatedOn order, so items appear in the order they
                    // were last saved. It also sums their amounts into totalLineItemAmount for the
                    // expense binding below.
                    if (saleEntity.SalesLineItems != null)
                    {
                        // This local counter shadows the field of the same name. It only tracks
                        // which grid row the current item's scheme label goes to: the nth item
                        // maps to row n.
                        int schemeRowIndex = 0;
                        totalLineItemAmount = decimal.Zero;
                        List<SubBatchEntryEntity> lstLineItemSubBatchEntries = null;
                        foreach (SalesLineItemEntity salesLineItem in saleEntity.SalesLineItems.ToList().OrderBy(o => o.UpdatedOn))
                        {
                            // Each item gets a new row. The product cell holds the name as text,
                            // the product id as SelectedId and the batch id in Tag.
                            GridRow gridRow = AddGridEmptyRow();

                            gridRow.RowId = salesLineItem.Id;
                            ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).Text = salesLineItem.ProductBatch.ProductName;
                            ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).SelectedId = salesLineItem.ProductBatch.ProductId;
                            ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).Tag = salesLineItem.BatchId;
                            // Optional columns are written only when their setting is on, because
                            // the cells for hidden columns are not addressed here.
                            if (SettingVariables.Sales.ShowAdditionalProductDescription)
                            {
                                ((ctlGistTextBox)gridRow.Cells[AdditionalDescGridColumn].CellObject).Text = salesLineItem.AdditionalDescription;
                            }
                            ((ctlGistTextBox)gridRow.Cells[QuantityGridColumn].CellObject).Text = salesLineItem.Quantity.ToString(salesLineItem.ProductBatch.QuantityFormat);
                            if (SettingVariables.Product.IsDealAllowed)
                            {
                                ((ctlGistTextBox)gridRow.Cells[DealGridColumn].CellObject).Text = salesLineItem.Deal;
                            }

                            // Narrows the sub-batch entries to those whose LineItemId matches this
                            // item. The variable is declared outside the loop, but it is
                            // reassigned on every pass while the setting is on.
                            if (SettingVariables.Business.AllowBulkSalesItems && subBatchEntryOperations != null && lstSubBatchEntries != null)
                            {
                                lstLineItemSubBatchEntries = lstSubBatchEntries.Where(w => w.LineItemId == salesLineItem.Id).ToList();
                            }

                            // Rate, excise, discount-2, salesman and sub-batch details have no
                            // visible cells. They travel with the row in AdditionalInfo so they
                            // survive until the sale is saved again.
                            gridRow.AdditionalInfo = new BatchInfo.SelectedBatchAddionalInfo
                            {
                                GodownId = salesLineItem.GodownId,
                                BatchId = salesLineItem.BatchId,
                                PurchaseRate = salesLineItem.PurchaseRate,
                                SalesRate = salesLineItem.SalesRate,
                                MRP = salesLineItem.MRP,
                                SalesManId = salesLineItem.SalesManId,
                                Discount2 = salesLineItem.Discount2,
                                Discount2Amount = salesLineItem.Discount2Amount,
                                ExciseAmount = salesLineItem.ExciseAmount,
                                ExciseCess1Per = salesLineItem.ExciseCess1Per,
                                ExciseCess1Amount = salesLineItem.ExciseCess1Amount,
                                ExciseCess2Amount = salesLineItem.ExciseCess2Amount,
                                ExciseCess2Per = salesLineItem.ExciseCess2Per,
                                ExcisePer = salesLineItem.ExcisePer,
                                PurLineItemId = salesLineItem.ExcisePurLineItemId,
                                SubBatchEntryEntityEntities = lstLineItemSubBatchEntries
                            };
                            ((ctlGistTextBox)gridRow.Cells[SalesRateGridColumn].CellObject).Text = SettingVariables.Sales.BackCalculation ? salesLineItem.SalesRate.ToString("0.000") : salesLineItem.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                            // The discount cell shows the percentage and stores the amount in Tag
                            // as a formatted string. The tax cells below store their amount in Tag
                            // as a decimal, so readers of Tag must cast accordingly.
                            if (SettingVariables.Sales.ShowDiscountColumn)
                            {
                                ((ctlGistTextBox)gridRow.Cells[DiscountGridColumn].CellObject).Text = (salesLineItem.Discount1 ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                                ((ctlGistTextBox)gridRow.Cells[DiscountGridColumn].CellObject).Tag = (salesLineItem.Discount1Amount ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                            }

                            if (SettingVariables.Sales.ShowTaxColumn)
                            {
                                ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).Text = (salesLineItem.Tax ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                                ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).Tag = salesLineItem.TaxAmount ?? decimal.Zero;
                                // The tax account is set only when the line item has one.
                                // Otherwise SelectedId keeps whatever the new row started with.
                                if (salesLineItem.TaxAccountId.HasValue)
                                {
                                    ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).SelectedId = salesLineItem.TaxAccountId.Value;
                                }
                            }

                            if (SettingVariables.Sales.ShowTax2Column)
                            {
                                ((ctlGistTextBox)gridRow.Cells[Tax2GridColumn].CellObject).Text = (salesLineItem.Tax2 ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                                ((ctlGistTextBox)gridRow.Cells[Tax2GridColumn].CellObject).Tag = salesLineItem.Tax2Amount ?? decimal.Zero;
                                if (salesLineItem.Tax2AccountId.HasValue)
                                {
                                    ((ctlGistTextBox)gridRow.Cells[Tax2GridColumn].CellObject).SelectedId = salesLineItem.Tax2AccountId.Value;
                                }
                            }

                            ((ctlGistTextBox)gridRow.Cells[AmountGridColumn].CellObject).Text = salesLineItem.LineItemAmount.ToString(SettingVariables.Business.AmountFormat);
                            // The barcode setting wins. With barcodes allowed, the barcode cell is
                            // filled and the batch-number cell is not, even when batches are
                            // allowed.
                            if (SettingVariables.Product.IsBatchAllowed && !SettingVariables.Business.BarcodeAllowed)
                            {
                                ((ctlGistTextBox)gridRow.Cells[SettingVariables.Product.BatchCaption].CellObject).Text = salesLineItem.ProductBatch.BatchNumber;
                            }
                            else if (SettingVariables.Business.BarcodeAllowed)
                            {
                                ((ctlGistTextBox)gridRow.Cells[BarCodeColumn].CellObject).Text = salesLineItem.ProductBatch.BarCode;
                            }

                            // For example, items of 100.00 and 250.50 give a totalLineItemAmount
                            // of 350.50, which is passed to the expenses control.
                            totalLineItemAmount += salesLineItem.LineItemAmount;

                            // The saved scheme is passed through. BindSchemeLineItem does nothing
                            // for a null scheme, and the index still advances so later items map
                            // to their own rows.
                            BindSchemeLineItem(schemeRowIndex, salesLineItem.SalesSchemeLineItem);
                            schemeRowIndex++;
                        }
                    }
                    // Appends a trailing empty row after the loaded items so a new item can be
                    // typed in straight away.
                    AddGridEmptyRow();

                    var purchaseOperations = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    // The expenses come from the purchase business layer, keyed by voucher type
                    // and sale id. They are bound with the line-item total before the net amount
                    // is calculated, so the net amount includes them.
                    lstExpences = purchaseOperations.GetPurchaseExpences(saleEntity.VoucherTypeId, saleEntity.SalesId);

                    expencesEntryControl.BindExpences(lstExpences, totalLineItemAmount);
                    CalculateSalesNetAmount();

                    // Focus goes to the invoice date once loading finishes.
                    txtInvoiceDate.SetFocus();
                }
            }
            catch
            {
                // Rethrows unchanged, which keeps the original stack trace. The finally block
                // still hides the wait indicator.
                throw;
            }
            finally
            {
                ((BaseWindow)ParentForm).HideWait();
            }
        }

        #region Events
        private void lblCounterName_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Tells the host the control is closing, with a Cancel result and the current Id. Nothing
        /// happens when no handler is subscribed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Id = new RenneLia.IdValue { Id = Id }, Result = DialogResult.Cancel });
            }
        }
          #endregion

        #region Scheme
        /// <summary>
        /// Looks up schemes for the product on the invoice date and shows a selection popup. It
        /// returns true only when the popup was shown; with schemes disabled, no invoice date or no
        /// match it returns false. The selection handler later reads the row index and scheme list
        /// from the fields set here.
        /// </summary>
        private bool ApplyScheme(Control sourceControl, Guid productId, decimal amount, decimal quantity, int rowIndex)
        {
            bool schemeShownFlag = false;
            // Stored in the field so schemeSelectionControl_SelectSchemeEvent knows which row the
            // chosen scheme belongs to.
            schemeRowIndex = rowIndex;

            if (SettingVariables.Business.EnableScheme && txtInvoiceDate.TextBoxDate.HasValue)
            {
                // Any scheme already on the row is read first, so the popup can pre-select it.
                SalesSchemeAdditionalInfo salesSchemeAdditionalInfo = GetSchemeAdditionalInfo(rowIndex);
                DateTime lessThanThisDate = txtInvoiceDate.TextBoxDate.Value;

                var schemeOperations = new SchemeOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                               GlobalVariables.YearId);
                // The result stays in lstSchemes so the selection handler can find the chosen
                // scheme by id without another lookup.
                lstSchemes = schemeOperations.GetScheme(productId, lessThanThisDate, amount, quantity);

                if (lstSchemes != null && lstSchemes.Count > 0)
                {
                    // The popup control is created and subscribed to only once. Reusing it keeps
                    // SelectSchemeEvent from gaining a second handler and firing twice.
                    if (schemeSelectionControl == null)
                    {
                        schemeSelectionControl = new SchemeControls.ctlSchemeSelection();
                        schemeSelectionControl.SelectSchemeEvent += new EventHandler<SaveEventArgs>(schemeSelectionControl_SelectSchemeEvent);
                    }
                    schemeSelectionControl.Height = 500;
                    schemeSelectionControl.Width = 700;
                    // Pre-selects the row's current scheme, or passes Guid.Empty when the row has
                    // none.
                    schemeSelectionControl.BindSchemes(lstSchemes, salesSchemeAdditionalInfo != null ? salesSchemeAdditionalInfo.SchemeId : Guid.Empty);
                    ((BaseWindow)ParentForm).ShowPopup(schemeSelectionControl, sourceControl);
                    schemeSelectionControl.Focus();
                    schemeShownFlag = true;
                }
            }
            return schemeShownFlag;
        }

        /// <summary>
        /// Resets every scheme field in place on the shared object. When a row switches scheme
        /// type, values from the previous type do not remain alongside the new ones.
        /// </summary>
        private void ClearScheme(SalesSchemeAdditionalInfo salesSchemeAdditionalInfo)
        {
            salesSchemeAdditionalInfo.OnAmount = decimal.Zero;
            salesSchemeAdditionalInfo.BuyXXQuantity1 = decimal.Zero;
            salesSchemeAdditionalInfo.BuyXXQuantity2 = decimal.Zero;
            salesSchemeAdditionalInfo.BuyXXQuantity3 = decimal.Zero;
            salesSchemeAdditionalInfo.FlatDiscountAmount = decimal.Zero;
            salesSchemeAdditionalInfo.FlatDiscountPercentage = decimal.Zero;
            salesSchemeAdditionalInfo.GetProductId = null;
            salesSchemeAdditionalInfo.GetXDiscount = decimal.Zero;
            salesSchemeAdditionalInfo.GetXQuantity1 = decimal.Zero;
            salesSchemeAdditionalInfo.GetXQuantity2 = decimal.Zero;
            salesSchemeAdditionalInfo.SchemeId = Guid.Empty;
        }

        /// <summary>
        /// Returns the row's scheme label, creating and adding it only if the row panel has no
        /// control with SchemeLabelName. This keeps at most one label per row.
        /// </summary>
        private HintLabel CreateSchemeLabel(int schemeRowIndex)
        {
            GridRow gridRow = grid.Rows[schemeRowIndex];
            HintLabel hintLabel = null;
            if (!gridRow.RowPanel.Controls.ContainsKey(SchemeLabelName))
            {
                var ctlGistTextBox =
                    ((ctlGistTextBox)(grid.Rows[schemeRowIndex].Cells[QuantityGridColumn].CellObject));
                // The label sits just below the quantity box (its bottom minus 4 pixels) and
                // starts 50 pixels to its left.
                hintLabel = new HintLabel
                {
                    Name = SchemeLabelName,
                    Top = ctlGistTextBox.Top + ctlGistTextBox.Height - 4,
                    AutoSize = true,
                    Left = ctlGistTextBox.Left - 50,
                    Visible = true
                };
                gridRow.RowPanel.Controls.Add(hintLabel);
            }
            else
            {
                hintLabel =
                    (HintLabel)gridRow.RowPanel.Controls[SchemeLabelName];
            }
            // BringToFront keeps the label above the row's cell controls, which it overlaps.
            hintLabel.BringToFront();
            return hintLabel;
        }

        /// <summary>
        /// Returns the scheme data held in the row's label Tag. The result is null when the row has
        /// no label, and also when a label exists with an empty Tag.
        /// </summary>
        private SalesSchemeAdditionalInfo GetSchemeAdditionalInfo(int rowIndex)
        {
            GridRow gridRow = grid.Rows[rowIndex];
            HintLabel hintLabel;
            SalesSchemeAdditionalInfo salesSchemeAdditionalInfo = null;
            if (gridRow.RowPanel.Controls.ContainsKey(SchemeLabelName))
            {
                hintLabel = (HintLabel)gridRow.RowPanel.Controls[SchemeLabelName];
                salesSchemeAdditionalInfo = (SalesSchemeAdditionalInfo)hintLabel.Tag;
            }
            return salesSchemeAdditionalInfo;
        }

        /// <summary>
        /// Attaches a saved scheme to a row by creating its label, storing the scheme in Tag and
        /// showing the scheme name. A null scheme leaves the row untouched.
        /// </summary>
        private void BindSchemeLineItem(int rowIndex, SalesSchemeAdditionalInfo salesSchemeAdditionalInfo)
        {
            if (salesSchemeAdditionalInfo != null)
            {
                HintLabel hintLabel = CreateSchemeLabel(rowIndex);
                hintLabel.Tag = salesSchemeAdditionalInfo;
                hintLabel.Text = salesSchemeAdditionalInfo.SchemeMaster.SchemeName;
            }
        }

        /// <summary>
        /// Handles the popup's result for the row stored in schemeRowIndex. It always rebuilds that
        /// row's scheme data, so cancelling or choosing nothing clears any scheme the row had.
        /// </summary>
        private void schemeSelectionControl_SelectSchemeEvent(object sender, SaveEventArgs e)
        {
            ((BaseWindow)ParentForm).HidePopup();

            ctlGistTextBox ctlGistTextBox;
            // Chooses where focus goes next. Without barcodes it goes to the row's discount cell,
            // else its tax cell, else the next row's product cell. With barcodes it goes to the
            // product cell of the last row.
            if (!SettingVariables.Business.BarcodeAllowed)
            {
                if (SettingVariables.Sales.ShowDiscountColumn)
                {
                    ctlGistTextBox = (ctlGistTextBox)grid.Rows[schemeRowIndex].Cells[DiscountGridColumn].CellObject;
                }
                else if (SettingVariables.Sales.ShowTaxColumn)
                {
                    ctlGistTextBox = (ctlGistTextBox)grid.Rows[schemeRowIndex].Cells[TaxGridColumn].CellObject;
                }
                else
                {
                    ctlGistTextBox = (ctlGistTextBox)grid.Rows[schemeRowIndex + 1].Cells[ProductNameGridColumn].CellObject;
                }
            }
            else
            {
                ctlGistTextBox = (ctlGistTextBox)grid.Rows[grid.Rows.Count - 1].Cells[ProductNameGridColumn].CellObject;
            }
            ctlGistTextBox.Focus();

            HintLabel hintLabel = CreateSchemeLabel(schemeRowIndex);
            // The existing scheme object is reused when the label has one and cleared in place. A
            // new object is created only when the Tag is empty.
            SalesSchemeAdditionalInfo salesSchemeAdditionalInfo = hintLabel.Tag != null ? (SalesSchemeAdditionalInfo)hintLabel.Tag : new SalesSchemeAdditionalInfo();
            ClearScheme(salesSchemeAdditionalInfo);

            hintLabel.Text = string.Empty;

            // A scheme is applied only when the popup returned an id with OK or Yes and a scheme
            // list is present. Otherwise the cleared data and empty label text are kept.
            if (e.Id != null && !string.IsNullOrEmpty(e.Id.ToString()) &&
                (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes) && lstSchemes != null)
            {
                // The chosen id arrives as an object, so it is parsed to a Guid and matched
                // against the schemes fetched in ApplyScheme.
                SchemeMasterEntity schemeMasterEntity = lstSchemes.Where(w => w.SchemeId == Guid.Parse(e.Id.ToString())).FirstOrDefault();
                if (schemeMasterEntity != null)
                {
                    var schemeType = (Enums.SchemeTypeEnum)schemeMasterEntity.SchemeTypeId;
                    salesSchemeAdditionalInfo.SchemeId = schemeMasterEntity.SchemeId;
                    hintLabel.Text = string.Format("{0}", schemeMasterEntity.SchemeName);

                    // Each scheme type copies only its own fields onto the cleared object. A type
                    // not listed here keeps just the scheme id and the label text.
                    switch (schemeType)
                    {
                        case Enums.SchemeTypeEnum.Discount:
                            salesSchemeAdditionalInfo.OnAmount = schemeMasterEntity.OnAmount;
                            salesSchemeAdditionalInfo.FlatDiscountAmount = schemeMasterEntity.FlatDiscountAmount;
                            break;

                        case Enums.SchemeTypeEnum.DiscountInPercentage:
                            salesSchemeAdditionalInfo.OnAmount = schemeMasterEntity.OnAmount;
                            salesSchemeAdditionalInfo.FlatDiscountPercentage = schemeMasterEntity.FlatDiscountPercent;
                            break;

                        case Enums.SchemeTypeEnum.BuyXGetX:
                            salesSchemeAdditionalInfo.BuyXXQuantity1 = schemeMasterEntity.BuyXXQuantity1;
                            salesSchemeAdditionalInfo.GetXQuantity1 = schemeMasterEntity.GetXQuantity;
                            break;

                        case Enums.SchemeTypeEnum.BuyXGetXDiscount:
                            salesSchemeAdditionalInfo.BuyXXQuantity2 = schemeMasterEntity.BuyXXQuantity2;
                            salesSchemeAdditionalInfo.GetXDiscount = schemeMasterEntity.GetXDiscount;
                            break;

                        case Enums.SchemeTypeEnum.BuyProductYGetProductXQuantity:
                            salesSchemeAdditionalInfo.BuyXXQuantity3 = schemeMasterEntity.BuyXXQuantity3;
                            salesSchemeAdditionalInfo.GetProductId = schemeMasterEntity.GetProductId;
                            salesSchemeAdditionalInfo.GetXQuantity2 = schemeMasterEntity.GetProductQuantity;

                            // The free-product row is added only with a product, a free quantity
                            // and a buy threshold above zero. The threshold is the divisor in
                            // AddFreeProductSchemeRow, so zero would fail there.
                            if (schemeMasterEntity.GetProductId != null && schemeMasterEntity.GetProductQuantity != null &&
                                schemeMasterEntity.BuyXXQuantity3 > decimal.Zero)
                            {
                                AddFreeProductSchemeRow(schemeRowIndex, schemeMasterEntity.GetProductId.Value,
                                                        schemeMasterEntity.BuyXXQuantity3,
                                                        schemeMasterEntity.GetProductQuantity.Value);
                            }

                            break;
                    }
                }
            }
            // The Tag is written back even when the label's Tag was empty before, so a newly
            // created scheme object is attached to the row.
            hintLabel.Tag = salesSchemeAdditionalInfo;

            // After the scheme changes, the row's additional-detail window opens against the rate
            // cell, and the row amount is recalculated.
            var ctlGistTextBoxRate = (ctlGistTextBox)grid.Rows[schemeRowIndex].Cells[SalesRateGridColumn].CellObject;
            ShowSalesItemAdditionalDetailWindow(schemeRowIndex, ctlGistTextBoxRate);
            CalculateItemAmount(schemeRowIndex);
        }

        /// <summary>
        /// Puts the free product into the first row with no product, or into a new row, with a
        /// quantity scaled from the paid row's quantity. The row's rate and amount are set to zero.
        /// </summary>
        private void AddFreeProductSchemeRow(int rowIndex, Guid productId, decimal onSalesQuantity, decimal freeQuantity)
        {
            int i = 0;
            GridRow gridBatchRow = null;
            ctlGistTextBox ctlGistTextBoxQty;
            var ctlGistTextBoxQuantity = (ctlGistTextBox)grid.Rows[rowIndex].Cells[QuantityGridColumn].CellObject;
            // If the row right after the paid row already holds the same product at a zero rate,
            // it is treated as an existing free row. The method shows a message and adds nothing.
            // Only that one following row is checked.
            if (grid.Rows.Count > rowIndex + 1)
            {
                var ctlGistTextBoxProduct =
                    (ctlGistTextBox)grid.Rows[rowIndex + 1].Cells[ProductNameGridColumn].CellObject;
                if (ctlGistTextBoxProduct.SelectedId != null &&
                    !string.IsNullOrEmpty(ctlGistTextBoxProduct.SelectedId.ToString()) &&
                    (Guid.Parse(ctlGistTextBoxProduct.SelectedId.ToString()) == productId))
                {
                    var ctlGistTextBoxRate =
                        (ctlGistTextBox)grid.Rows[rowIndex + 1].Cells[SalesRateGridColumn].CellObject;
                    if (ctlGistTextBoxRate.TextBoxDecimal == decimal.Zero)
                    {
                        ShowMessage(GistResource.SchemeAlreadyApplied);
                        return;
                    }
                }
            }

            // Finds the first row with no product. When one is found it is reused and a further
            // empty row is appended, so a blank row stays available at the bottom. The counter i
            // ends as that row's index.
            foreach (GridRow gridRow in grid.Rows)
            {
                var ctlGistTextBoxProduct =
                    (ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject;
                if (ctlGistTextBoxProduct.SelectedId == null || string.IsNullOrEmpty(ctlGistTextBoxProduct.SelectedId.ToString()))
                {
                    gridBatchRow = gridRow;
                    AddGridEmptyRow();
                    break;
                }
                i++;
            }

            // No empty row was found, so a new row is appended. In that case i equals the number
            // of rows before the append.
            if (gridBatchRow == null)
            {
                gridBatchRow = AddGridEmptyRow();
            }
            var productEntity = productOperations.GetProduct(productId);

            var ctlGistTextBoxProductName =
                    (ctlGistTextBox)gridBatchRow.Cells[ProductNameGridColumn].CellObject;
            ctlGistTextBoxQty =
                    (ctlGistTextBox)gridBatchRow.Cells[QuantityGridColumn].CellObject;
            var ctlGistTextBoxPrate =
                    (ctlGistTextBox)gridBatchRow.Cells[SalesRateGridColumn].CellObject;
            var ctlGistTextBoxAmount =
                    (ctlGistTextBox)gridBatchRow.Cells[AmountGridColumn].CellObject;

            ctlGistTextBoxProductName.Text = productEntity.ProductName;
            ctlGistTextBoxProductName.SelectedId = productEntity.ProductId;
            // The free quantity is the paid quantity divided by the buy threshold, times the free
            // quantity, with no rounding down before formatting. For example, 10 bought with buy 5
            // get 1 gives 2, and 7 bought gives 1.4.
            ctlGistTextBoxQty.Text =
                (((ctlGistTextBoxQuantity.TextBoxDecimal/onSalesQuantity)*freeQuantity).ToString(productEntity.ProductOption.QuantityFormat));
            // Rate and amount are set to zero after AfterSelectProduct, so any values that call
            // may have written to them are overwritten.
            AfterSelectProduct(i, ctlGistTextBoxProductName, true);
            ctlGistTextBoxPrate.TextBoxDecimal = decimal.Zero;
            ctlGistTextBoxAmount.TextBoxDecimal = decimal.Zero;
        }

        /// <summary>
        /// Applies a bill-level scheme for the current net total on the invoice date. Only the
        /// first scheme in the returned list is used. With no invoice date no lookup is made, and
        /// the "no scheme matched" message is shown.
        /// </summary>
        private void lblScheme_Click(object sender, EventArgs e)
        {
            var schemeOperations = new SchemeOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                           GlobalVariables.YearId);
            var lstBillSchemes = txtInvoiceDate.TextBoxDate.HasValue
                                     ? schemeOperations.GetOnBillSchemeList(txtInvoiceDate.TextBoxDate.Value, salesNetTotal)
                                     : null;

            if (lstBillSchemes != null && lstBillSchemes.Count > 0)
            {
                SchemeBillDiscountEntity schemeBillDiscountEntity = lstBillSchemes[0];
                decimal discountPercentage = schemeBillDiscountEntity.DiscountPercentage.Value;
                // The percentage applies to the current salesNetTotal. For example, a net total of
                // 2000 at 5% gives a bill discount of 100.00.
                decimal discountAmount = salesNetTotal * discountPercentage / 100;
                txtSalesDiscount.Text = discountAmount.ToString(SettingVariables.Business.AmountFormat);
                ShowMessage(string.Format("Scheme applied with {0}%", discountPercentage));
                // The net amount is recalculated after the discount text changes, so the total
                // reflects the new discount.
                CalculateSalesNetAmount();
                txtSalesDiscount.SetFocus();
            }
            else
            {
                ShowMessage(GistResource.NoSchemeMatched);
            }
        }
        #endregion
    }
}

/*
 * Fills the sales grid from saved line items and lets the user attach schemes to rows.
 * LoadSalesItems writes each saved item into a new grid row. Values without a visible column go
 * into the row's AdditionalInfo, and any saved scheme is attached through BindSchemeLineItem. A
 * row's scheme data lives in the Tag of a HintLabel kept in the row panel under SchemeLabelName.
 * ApplyScheme stores schemeRowIndex and lstSchemes, then opens a popup. The popup's
 * SelectSchemeEvent handler later reads those fields, so ApplyScheme must run first; it may add a
 * free-product row. lblScheme_Click turns the first on-bill scheme into a sales discount.
 */
using RenneLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.Common;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
        #region Grid Functions

        /// <summary>
        /// Load Sales Items on view mode
        /// </summary>
        private void LoadSalesItems(ICollection<SalesLineItemEntity> salesLineItems)
        {
            // A null collection skips the loop, but the trailing empty row at the end is still
            // added.
            if (salesLineItems != null)
            {
                // rowIndex counts from 0 and is used as the grid row index for unit names, hints
                // and schemes, so the grid is expected to be empty when loading starts.
                int rowIndex = 0;
                // Reset so reloading does not add to a previous total; items with LineItemAmount
                // 100 and 250 leave 350.
                totalLineItemAmount = 0;
                foreach (var item in salesLineItems)
                {
                    // Each saved item gets a freshly appended row, so rows follow the collection
                    // order.
                    GridRow row = AddGridEmptyRow(false);
                    // Set Batch Id
                    row.RowId = item.Id;
                    // Product
                    ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).Text = item.ProductBatch.ProductName;
                    ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId = item.ProductBatch.ProductId;
                    ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).Tag = item.BatchId;
                    // Each optional cell is written only when its setting is on, matching the
                    // columns the grid was built with.
                    if (SettingVariables.Sales.ShowAdditionalProductDescription)
                        ((ctlGistTextBox)row.Cells[AdditionalDescGridColumn].CellObject).Text = item.AdditionalDescription;
                    // Quantity
                    ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).Text = item.Quantity.ToString(item.ProductBatch.QuantityFormat);
                    // Deal
                    if (SettingVariables.Product.IsDealAllowed)
                        ((ctlGistTextBox)row.Cells[DealGridColumn].CellObject).Text = item.Deal;
                    // Selected Batch Additional Info
                    ctlGistTextBox txtSalesRate = (ctlGistTextBox)row.Cells[SalesRateGridColumn].CellObject;
                    // Rates, godown, salesman, excise, discounts, tax and serials are kept here so
                    // later calculations can read them even when their columns are hidden; the
                    // serials are copied into a new list.
                    row.AdditionalInfo = new SelectedBatchAddionalInfo
                    {
                        GodownId = item.GodownId,
                        BatchId = item.BatchId,
                        PurchaseRate = item.PurchaseRate,
                        SalesRate = item.SalesRate,
                        MRP = item.MRP,
                        SalesManId = item.SalesManId,
                        Discount2Percent = item.Discount2,
                        Discount2Amount = item.Discount2Amount,
                        ExciseCess1Per = item.ExciseCess1Per,
                        ExciseAmount = item.ExciseAmount,
                        ExciseCess1Amount = item.ExciseCess1Amount,
                        ExciseCess2Amount = item.ExciseCess2Amount,
                        ExciseCess2Per = item.ExciseCess2Per,
                        ExcisePer = item.ExcisePer,
                        PurLineItemId = item.ExcisePurLineItemId,
                        BulkPurchaseRate = item.BulkPurchaseRate,
                        BulkSalesRate = item.BulkSalesRate,
                        ChallanItemId = item.ChallanItemId,
                        PTR = item.PTR,
                        Discount1Percent = item.Discount1,
                        Discount1Amount = item.Discount1Amount,
                        TaxPercent = item.Tax,
                        TaxAmount = item.TaxAmount,
                        SerialNumbers = item.ProductBatchSerials != null ? item.ProductBatchSerials.ToList() : null
                    };
                    // Text shows the rounded amount while ActualValue keeps the full decimal, e.g.
                    // 12.3456 shows as 12.35 under a two-decimal format but 12.3456 is kept.
                    txtSalesRate.Text = item.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                    txtSalesRate.ActualValue = item.SalesRate;
                    grid.InitBalanceHintControl(txtSalesRate, rowIndex,item.ProductBatch.HSNCode);

                    // Bulk Quantity
                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        ((ctlGistTextBox)row.Cells[BulkQuantityGridColumn].CellObject).Text = item.BulkQuantity.ToString(item.ProductBatch.QuantityFormat);
                        ((ctlGistTextBox)row.Cells[BulkSalesRateGridColumn].CellObject).Text = item.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
                    }
                    // Discount1
                    if (SettingVariables.Sales.ShowDiscountColumn)
                    {
                        ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Text = (item.Discount1 ?? 0).ToString(SettingVariables.Business.AmountFormat);
                        ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag = (item.Discount1Amount ?? 0).ToString(SettingVariables.Business.AmountFormat);
                    }

                    // Discount2 lands in one column. With discount column, four-step formula and
                    // MRP, it goes to the amount column if enabled and present, else to the
                    // disc-on-MRP column. Otherwise it goes only to the amount column. ContainsKey
                    // skips absent cells.
                    if (SettingVariables.Sales.ShowDiscountColumn && salesFormulaEnum == SalesFormulaTypeEnum.FourStep && SettingVariables.Business.ShowMRP)
                    {
                        // Checked before the MRP column so the amount column wins when both could
                        // hold the value.
                        if (SettingVariables.Sales.EnableDiscount2AsAmount && row.Cells.ContainsKey(Discount2AmountGridColumn))
                            ((ctlGistTextBox)row.Cells[Discount2AmountGridColumn].CellObject).Text = (item.Discount2 ?? 0).ToString(SettingVariables.Business.AmountFormat);
                        else if (row.Cells.ContainsKey(DiscOnMRPGridColumn))
                            ((ctlGistTextBox)row.Cells[DiscOnMRPGridColumn].CellObject).Text = (item.Discount2 ?? 0).ToString(SettingVariables.Business.AmountFormat);
                    }
                    else if (SettingVariables.Sales.EnableDiscount2AsAmount && row.Cells.ContainsKey(Discount2AmountGridColumn))
                        ((ctlGistTextBox)row.Cells[Discount2AmountGridColumn].CellObject).Text = (item.Discount2 ?? 0).ToString(SettingVariables.Business.AmountFormat);

                    // Set after the initializer because the tax type comes from the batch, not the
                    // line. When the tax column is hidden, the else branch overwrites TaxPercent
                    // and TaxAmount with null turned into 0.
                    var productTaxType = (ProductTaxTypeEnum)item.ProductBatch.SalesTaxTypeId;
                    ((SelectedBatchAddionalInfo)row.AdditionalInfo).SelectedTaxTypeId = productTaxType;

                    // Tax 1
                    if (SettingVariables.Sales.ShowTaxColumn)
                    {
                        ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).Text = (item.Tax ?? 0).ToString(SettingVariables.Business.AmountFormat); ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).Tag = item.TaxAmount ?? 0;
                        // The account is set only when one was saved; the tax cell is then
                        // editable only for Inclusive or VAT products.
                        if (item.TaxAccountId.HasValue)
                            ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).SelectedId = item.TaxAccountId.Value;
                        ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).ReadOnly = productTaxType != ProductTaxTypeEnum.Inclusive && productTaxType != ProductTaxTypeEnum.VAT;
                    }
                    else
                    {
                        ((SelectedBatchAddionalInfo)row.AdditionalInfo).TaxPercent = item.Tax ?? 0;
                        ((SelectedBatchAddionalInfo)row.AdditionalInfo).TaxAmount = item.TaxAmount ?? 0;
                    }
                    // Tax 2
                    if (SettingVariables.Sales.ShowTax2Column)
                    {
                        ((ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject).Text = (item.Tax2 ?? 0).ToString(SettingVariables.Business.AmountFormat);
                        ((ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject).Tag = item.Tax2Amount ?? 0;
                        // Same pattern as tax 1 but without the read-only rule.
                        if (item.Tax2AccountId.HasValue)
                            ((ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject).SelectedId = item.Tax2AccountId.Value;
                    }
                    // Tax 3
                    if (SettingVariables.Sales.ShowTax3Column)
                    {
                        ((ctlGistTextBox)row.Cells[Tax3GridColumn].CellObject).Text = (item.Tax3 ?? 0).ToString(SettingVariables.Business.AmountFormat);
                        ((ctlGistTextBox)row.Cells[Tax3GridColumn].CellObject).Tag = item.Tax3Amount ?? 0;
                        if (item.Tax3AccountId.HasValue)
                            ((ctlGistTextBox)row.Cells[Tax3GridColumn].CellObject).SelectedId = item.Tax3AccountId.Value;
                    }

                    // Amount
                    ((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).Text = item.LineItemAmount.ToString(SettingVariables.Business.AmountFormat);
                    ((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).Tag = item.TaxableValue;
                    // The batch cell is keyed by the configurable caption rather than a fixed
                    // column name.
                    if (SettingVariables.Product.IsBatchAllowed)
                        ((ctlGistTextBox)row.Cells[SettingVariables.Product.BatchCaption].CellObject).Text = item.ProductBatch.BatchNumber;

                    // Guarded by ContainsKey as well, so a missing barcode cell is simply skipped.
                    if (SettingVariables.Business.BarcodeAllowed && row.Cells.ContainsKey(BarCodeColumn))
                        ((ctlGistTextBox)row.Cells[BarCodeColumn].CellObject).Text = item.ProductBatch.BarCode;

                    // MRP
                    if (SettingVariables.Business.ShowMRP)
                    {
                        ((ctlGistTextBox)row.Cells[MRPGridColumn].CellObject).Text = item.MRP.ToString(SettingVariables.Business.AmountFormat);
                    }
                    // PTR
                    if (SettingVariables.Product.EnablePTR)
                    {
                        ((ctlGistTextBox)row.Cells[PTRGridColumn].CellObject).Text = item.PTR.ToString(SettingVariables.Business.AmountFormat);
                    }

                    // Charge Per Quantity
                    if (SettingVariables.Sales.EnableItemChargePerQty)
                    {
                        ((ctlGistTextBox)row.Cells[ChargePerQtyGridColumn].CellObject).Text = item.ChargePerQty.ToString(SettingVariables.Business.AmountFormat);
                        ((ctlGistTextBox)row.Cells[ChargePerQtyGridColumn].CellObject).Tag = item.ChargePerQtyAmount;
                    }
                    // Fix Charge
                    if (SettingVariables.Sales.EnableItemChargeFixAmount)
                        ((ctlGistTextBox)row.Cells[FixChargeGridColumn].CellObject).Text = item.FixChargeAmount.ToString(SettingVariables.Business.AmountFormat);
                    // Purchase and sales unit names are both passed so the row can show its units.
                    SetUnitName(rowIndex, item.ProductBatch.PurchaseUnitName, item.ProductBatch.SalesUnitName);
                    // Running total of saved line amounts, read outside this method.
                    totalLineItemAmount += item.LineItemAmount;
                    //Load Scheme
                    BindSchemeLineItem(rowIndex, item.SalesSchemeLineItem);
                    // Incremented only after the scheme is bound so the label attaches to the row
                    // just filled.
                    rowIndex++;
                }
            }
            // Leaves a blank row at the end for new entry.
            AddGridEmptyRow(false);
        }
        #endregion

        #region Scheme Functions

        /// <summary>
        /// Raises ControlCloseEvent with Cancel and this control's Id; with no subscriber nothing
        /// happens.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Id = new IdValue { Id = Id }, Result = DialogResult.Cancel });
            }
        }

        /// <summary>
        /// Returns true only when schemes are enabled, an invoice date is set and at least one
        /// scheme matches; true means the popup was shown.
        /// </summary>
        private bool ApplyScheme(Control sourceControl, Guid productId, decimal amount, decimal quantity, int rowIndex)
        {
            bool isSchemeApplied = false;
            // Stored before any check because the popup handler runs later and needs the row; it
            // is updated even when false is returned.
            schemeRowIndex = rowIndex;

            if (SettingVariables.Business.EnableScheme)
            {
                Control control = sourceControl;
                if (txtInvoiceDate.TextBoxDate.HasValue)
                {
                    // The row's current scheme id is preselected in the popup, or Guid.Empty when
                    // the row has none.
                    SalesSchemeAdditionalInfo existingAdditionalInfo = GetSchemeAdditionalInfo(rowIndex);
                    DateTime invoiceDate = txtInvoiceDate.TextBoxDate.Value;
                    var schemeOperationBAL = new SchemeOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    // Kept in a field because the selection handler looks up the chosen scheme in
                    // this list.
                    lstSchemes = schemeOperationBAL.GetScheme(productId, invoiceDate, amount, quantity);
                    if (lstSchemes != null && lstSchemes.Count > 0)
                    {
                        // The popup is created once and reused; subscribing only here keeps the
                        // handler from being attached twice.
                        if (schemeSelectionControl == null)
                        {
                            schemeSelectionControl = new InventoryControls.SchemeControls.ctlSchemeSelection();
                            schemeSelectionControl.SelectSchemeEvent += schemeSelectionControl_SelectSchemeEvent;
                        }
                        // Size is reset on every show.
                        schemeSelectionControl.Height = 500;
                        schemeSelectionControl.Width = 700;
                        schemeSelectionControl.BindSchemes(lstSchemes, existingAdditionalInfo != null ? existingAdditionalInfo.SchemeId : Guid.Empty);
                        ((BaseWindow)ParentForm).ShowPopup(schemeSelectionControl, control);
                        schemeSelectionControl.Focus();
                        isSchemeApplied = true;
                    }
                }
            }
            return isSchemeApplied;
        }

        /// <summary>
        /// Clears the scheme fields in place, so the caller keeps the same object on the label.
        /// SchemeMaster is not touched.
        /// </summary>
        private void ClearScheme(SalesSchemeAdditionalInfo salesSchemeAdditionalInfo)
        {
            salesSchemeAdditionalInfo.OnAmount = 0;

            salesSchemeAdditionalInfo.BuyXXQuantity1 = 0;
            salesSchemeAdditionalInfo.BuyXXQuantity2 = 0;
            salesSchemeAdditionalInfo.BuyXXQuantity3 = 0;
            salesSchemeAdditionalInfo.FlatDiscountAmount = 0;
            salesSchemeAdditionalInfo.FlatDiscountPercentage = 0;
            salesSchemeAdditionalInfo.GetProductId = null;
            salesSchemeAdditionalInfo.GetXDiscount = 0;
            salesSchemeAdditionalInfo.GetXQuantity1 = 0;
            salesSchemeAdditionalInfo.GetXQuantity2 = 0;
            salesSchemeAdditionalInfo.SchemeId = Guid.Empty;
        }

        /// <summary>
        /// Returns the row's one scheme label, creating it on first use. A new label sits under the
        /// quantity box, overlapping it by 4 pixels, and starts 50 pixels to its left. With a
        /// quantity box at Top 2, Height 20, Left 100, the label is at Top 18, Left 50.
        /// </summary>
        private HintLabel CreateSchemeLabel(int schemeRowIndex)
        {
            var gridRow = grid.Rows[schemeRowIndex];
            HintLabel lblScheme;
            if (gridRow.RowPanel.Controls.ContainsKey(SchemeLabelName))
                lblScheme = (HintLabel)gridRow.RowPanel.Controls[SchemeLabelName];
            else
            {
                ctlGistTextBox txtFreeQuantity = (ctlGistTextBox)grid.Rows[schemeRowIndex].Cells[QuantityGridColumn].CellObject;
                lblScheme = new HintLabel
                {
                    Name = SchemeLabelName,
                    Top = txtFreeQuantity.Top + txtFreeQuantity.Height - 4,
                    AutoSize = true,
                    Left = txtFreeQuantity.Left - 50,
                    Visible = true
                };
                gridRow.RowPanel.Controls.Add(lblScheme);
            }
            // Keeps the label drawn above the row's cells.
            lblScheme.BringToFront();
            return lblScheme;
        }

        /// <summary>
        /// Returns null when the row has no scheme label; a label with an empty Tag also gives
        /// null.
        /// </summary>
        private SalesSchemeAdditionalInfo GetSchemeAdditionalInfo(int rowIndex)
        {
            var gridRow = grid.Rows[rowIndex];
            SalesSchemeAdditionalInfo salesSchemeAdditionalInfor = null;
            if (gridRow.RowPanel.Controls.ContainsKey(SchemeLabelName))
                salesSchemeAdditionalInfor = (SalesSchemeAdditionalInfo)((HintLabel)gridRow.RowPanel.Controls[SchemeLabelName]).Tag;
            return salesSchemeAdditionalInfor;
        }

        /// <summary>
        /// Rows without a saved scheme master get no label.
        /// </summary>
        private void BindSchemeLineItem(int rowIndex, SalesSchemeAdditionalInfo salesSchemeAdditionalInfo)
        {
            if (salesSchemeAdditionalInfo != null && salesSchemeAdditionalInfo.SchemeMaster != null)
            {
                Control lblScheme = CreateSchemeLabel(rowIndex);
                lblScheme.Tag = salesSchemeAdditionalInfo;
                lblScheme.Text = salesSchemeAdditionalInfo.SchemeMaster.SchemeName;
            }
        }

        /// <summary>
        /// Handles the popup's choice for the row in schemeRowIndex. Focus moves to the discount
        /// cell, else the tax cell, else the next row's product cell. The row's scheme is cleared
        /// first, so Cancel or an empty id removes any existing scheme.
        /// </summary>
        private void schemeSelectionControl_SelectSchemeEvent(object sender, SaveEventArgs e)
        {
            ((BaseWindow)ParentForm).HidePopup();
            ctlGistTextBox txtSelectedProduct;
            if (SettingVariables.Sales.ShowDiscountColumn)
                txtSelectedProduct = (ctlGistTextBox)grid.Rows[schemeRowIndex].Cells[DiscountGridColumn].CellObject;
            else if (SettingVariables.Sales.ShowTaxColumn)
                txtSelectedProduct = (ctlGistTextBox)grid.Rows[schemeRowIndex].Cells[TaxGridColumn].CellObject;
            else
                txtSelectedProduct = (ctlGistTextBox)grid.Rows[schemeRowIndex + 1].Cells[ProductNameGridColumn].CellObject;
            txtSelectedProduct.Focus();
            Control lblScheme = CreateSchemeLabel(schemeRowIndex);
            // Reuses the label's existing info object so clearing and refilling update it in
            // place.
            SalesSchemeAdditionalInfo salesSchemeAdditionalInfo = lblScheme.Tag != null ? (SalesSchemeAdditionalInfo)lblScheme.Tag : new SalesSchemeAdditionalInfo();
            ClearScheme(salesSchemeAdditionalInfo);
            lblScheme.Text = string.Empty;
            // Only OK or Yes with a non-empty id applies a scheme; the id must parse as a Guid.
            if (e.Id != null && !string.IsNullOrEmpty(e.Id.ToString()))
            {
                if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
                {
                    if (lstSchemes != null)
                    {
                        // Looks the id up in the list fetched by the last ApplyScheme call.
                        var schemeEntity = lstSchemes.Where(w => w.SchemeId == Guid.Parse(e.Id.ToString())).FirstOrDefault();
                        if (schemeEntity != null)
                        {
                            SchemeTypeEnum schemeType = (SchemeTypeEnum)schemeEntity.SchemeTypeId;
                            salesSchemeAdditionalInfo.SchemeId = schemeEntity.SchemeId;
                            lblScheme.Text = string.Format("{0}", schemeEntity.SchemeName);
                            // Each scheme type copies only its own fields; the rest stay zero from
                            // ClearScheme.
                            switch (schemeType)
                            {
                                case SchemeTypeEnum.CrossCategoryFlatDiscount:
                                    salesSchemeAdditionalInfo.OnAmount = schemeEntity.OnAmount;
                                    salesSchemeAdditionalInfo.FlatDiscountAmount = schemeEntity.FlatDiscountAmount;
                                    break;
                                case SchemeTypeEnum.CrossCategoryFlatDiscountPercentage:
                                    salesSchemeAdditionalInfo.OnAmount = schemeEntity.OnAmount;
                                    salesSchemeAdditionalInfo.FlatDiscountPercentage = schemeEntity.FlatDiscountPercent;
                                    break;
                                case SchemeTypeEnum.QuantityToFreeQuantity:
                                    salesSchemeAdditionalInfo.BuyXXQuantity1 = schemeEntity.BuyXXQuantity1;
                                    salesSchemeAdditionalInfo.GetXQuantity1 = schemeEntity.GetXQuantity;
                                    break;
                                case SchemeTypeEnum.ProductToFreeProduct:
                                    salesSchemeAdditionalInfo.BuyXXQuantity2 = schemeEntity.BuyXXQuantity2;
                                    salesSchemeAdditionalInfo.GetXDiscount = schemeEntity.GetXDiscount;
                                    break;
                                case SchemeTypeEnum.ProductToFreeProductOnVariousQuantityRange:
                                    salesSchemeAdditionalInfo.BuyXXQuantity3 = schemeEntity.BuyXXQuantity3;
                                    salesSchemeAdditionalInfo.GetProductId = schemeEntity.GetProductId;
                                    salesSchemeAdditionalInfo.GetXQuantity2 = schemeEntity.GetProductQuantity;
                                    // A free row is added only with a product, a quantity and a
                                    // positive BuyXXQuantity3, which is the divisor in
                                    // AddFreeProductSchemeRow.
                                    if (schemeEntity.GetProductId.HasValue)
                                    {
                                        if (schemeEntity.GetProductQuantity.HasValue && schemeEntity.BuyXXQuantity3 > 0)
                                            AddFreeProductSchemeRow(schemeRowIndex, schemeEntity.GetProductId.Value, schemeEntity.BuyXXQuantity3, schemeEntity.GetProductQuantity.Value);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            // Needed when a new info object was created above, so the label always carries the
            // current scheme.
            lblScheme.Tag = salesSchemeAdditionalInfo;

            // The detail window opens for the row before its amount is recalculated with the new
            // scheme values.
            ctlGistTextBox txtSalesRate = (ctlGistTextBox)grid.Rows[schemeRowIndex].Cells[SalesRateGridColumn].CellObject;
            ShowSalesItemAdditionalDetailWindow(schemeRowIndex, txtSalesRate);
            CalculateItemAmount(schemeRowIndex);
        }

        /// <summary>
        /// Adds the free product for a scheme row. If the next row already holds that product at
        /// zero rate, it shows a message and stops. Otherwise it fills the first row without a
        /// product and appends a new empty row; if none exists it appends one. Free quantity is
        /// sold quantity / onSalesQuantity * freeQuantity: selling 10 with buy 5 get 1 gives 2. It
        /// is not rounded, so 7 sold gives 1.4.
        /// </summary>
        private void AddFreeProductSchemeRow(int rowIndex, Guid productId, decimal onSalesQuantity, decimal freeQuantity)
        {
            // Check Scheme is already applied
            int currentGridIndex = 0;
            GridRow newRow = null;
            ctlGistTextBox txtOnPurchaseQuantity = (ctlGistTextBox)grid.Rows[rowIndex].Cells[QuantityGridColumn].CellObject;
            ctlGistTextBox txtProduct, txtSalesRate, txtAmount;
            if (grid.Rows.Count > rowIndex + 1)
            {
                txtProduct = (ctlGistTextBox)grid.Rows[rowIndex + 1].Cells[ProductNameGridColumn].CellObject;
                if (txtProduct.SelectedId != null && !string.IsNullOrEmpty(txtProduct.SelectedId.ToString()))
                {
                    txtSalesRate = (ctlGistTextBox)grid.Rows[rowIndex + 1].Cells[SalesRateGridColumn].CellObject;
                    // A zero rate marks a free row, which is how an earlier free row is
                    // recognised.
                    if (Guid.Parse(txtProduct.SelectedId.ToString()) == productId && txtSalesRate.TextBoxDecimal == 0)
                    {
                        base.ShowMessage(GistResource.SchemeAlreadyApplied);
                        return;
                    }
                }
            }
            // Get Product
            foreach (GridRow row in grid.Rows)
            {
                txtProduct = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;
                if (txtProduct.SelectedId == null || string.IsNullOrEmpty(txtProduct.SelectedId.ToString()))
                {
                    newRow = row;
                    AddGridEmptyRow(true);
                    break;
                }
                // Counts rows before the first empty one so AfterSelectProduct gets that row's
                // index.
                currentGridIndex++;
            }
            if (newRow == null)
                newRow = AddGridEmptyRow(true);
            ProductEntity freeProductEntity = productSqlHelperBAL.GetProduct(productId);
            txtProduct = (ctlGistTextBox)newRow.Cells[ProductNameGridColumn].CellObject;
            var txtQuantity = (ctlGistTextBox)newRow.Cells[QuantityGridColumn].CellObject;
            txtSalesRate = (ctlGistTextBox)newRow.Cells[SalesRateGridColumn].CellObject;
            txtAmount = (ctlGistTextBox)newRow.Cells[AmountGridColumn].CellObject;
            txtProduct.Text = freeProductEntity.ProductName;
            txtProduct.SelectedId = freeProductEntity.ProductId;
            // Uses the quantity typed in the scheme row and formats with the free product's
            // quantity format.
            txtQuantity.Text = ((txtOnPurchaseQuantity.TextBoxDecimal / onSalesQuantity) * freeQuantity).ToString(freeProductEntity.ProductOption.QuantityFormat);
            AfterSelectProduct(currentGridIndex, txtProduct, true);
            // Zeroed after AfterSelectProduct so they override any rate it fills in; the zero rate
            // is also the marker checked above.
            txtSalesRate.TextBoxDecimal = 0;
            txtAmount.TextBoxDecimal = 0;
        }

        /// <summary>
        /// Apply Scheme if Available
        /// </summary>
        private void lblScheme_Click(object sender, EventArgs e)
        {
            // Looks up on-bill schemes by invoice date and current net total; without a date none
            // are looked up and the no-match message shows.
            var schemeOperationsBAL = new SchemeOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var scheme = txtInvoiceDate.TextBoxDate.HasValue
                             ? schemeOperationsBAL.GetOnBillSchemeList(txtInvoiceDate.TextBoxDate.Value, salesNetTotal)
                             : null;
            if (scheme != null && scheme.Count > 0)
            {
                // The old discount is zeroed and the net amount recalculated before salesNetTotal
                // is read for the percentage.
                txtSalesDiscount.TextBoxDecimal = 0;
                CalculateSalesNetAmount();
                // Only the first returned scheme is used; a net total of 2000 at 5% gives a
                // discount of 100.
                decimal discountpercentage = scheme[0].DiscountPercentage.Value;
                decimal discountAmount = (salesNetTotal * discountpercentage) / 100;
                txtSalesDiscount.Text = discountAmount.ToString(SettingVariables.Business.AmountFormat);
                base.ShowMessage(string.Format("Scheme applied with {0}%", discountpercentage));
                // Recalculated again so the new discount is reflected in the net amount.
                CalculateSalesNetAmount();
                txtSalesDiscount.SetFocus();
            }
            else
            {
                base.ShowMessage(GistResource.NoSchemeMatched);
            }
        }

        #endregion
    }
}

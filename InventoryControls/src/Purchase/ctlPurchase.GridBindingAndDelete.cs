/*
 * Builds and fills the purchase line-item grid, deletes the current purchase, applies settings
 * when the control is entered, and prepares expense rows for tax posting. BindGrid chooses the
 * columns from the settings and clears every row. AddGridEmptyRow then creates rows whose Cells
 * dictionary has one entry per column, keyed by header name. LoadPurchaseItem rebinds the grid,
 * adds one row per stored line item and a trailing blank row, and keeps purchaseLineItemTotal as
 * it goes. The Enter handler binds the grid only on the first entry, then restores data saved
 * part-way through an earlier entry, which AddGridEmptyRow can also trigger.
 */
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.Core.CustomControls;
using RenneLia.CoreControls.CoreControls;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CustomControls;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum;
using RenneLia.Enums;

namespace InventoryControls.Purchase
{
    public partial class ctlPurchase: InventoryControlBase
    {
        /// <summary>
        /// Rebuilds the grid from stored line items. A null list leaves the grid and the total
        /// untouched. An empty list still clears the grid, sets the total to zero and leaves a
        /// single blank row.
        /// </summary>
        private void LoadPurchaseItem(ICollection<PurchaseLineItemEntity> lstPurchaseItems)
        {
            if (lstPurchaseItems != null)
            {
                // Passing false leaves the grid with columns but no rows, so each row added below
                // sits at the index held by serialIndex.
                BindGrid(false);
                // The total restarts at zero and adds each item's Amount; for example, items of
                // 100 and 250.50 leave 350.50.
                purchaseLineItemTotal = decimal.Zero;
                GridRow rw;
                PurchaseGridAdditionalInfo additionalInfo;
                // serialIndex equals the grid row index of the current item, because the grid was
                // emptied above and one row is added per item. SetUnitName and
                // InitBalanceHintControl rely on that index.
                int serialIndex = 0;

                // Rows follow SerialNumber order, whatever order the collection arrives in.
                foreach (var item in lstPurchaseItems.OrderBy(o => o.SerialNumber))
                {
                    rw = AddGridEmptyRow();
                    // RowId ties the grid row back to the stored line-item id.
                    rw.RowId = item.PurLineItemId;

                    // Values that are kept per row but have no visible column go into
                    // AdditionalInfo. A null ProductBatchSerials leaves SerialNumbers null rather
                    // than an empty list.
                    additionalInfo = new PurchaseGridAdditionalInfo
                    {
                        SerialNumbers = item.ProductBatchSerials?.ToList()
                    };

                    additionalInfo.BatchId = item.BatchId;
                    // GodownId is set only when the item has one, so otherwise the AdditionalInfo
                    // default stays.
                    if (item.GodownId != null)
                        additionalInfo.GodownId = item.GodownId.Value;

                    // Each nullable discount, excise and tax amount is stored as zero when
                    // missing, so later arithmetic needs no null checks.
                    additionalInfo.Discount1Amount = item.Discount1Amount == null ? decimal.Zero : item.Discount1Amount.Value;
                    additionalInfo.Discount2Amount = item.Discount2Amount == null ? decimal.Zero : item.Discount2Amount.Value;
                    additionalInfo.Discount3Amount = item.Discount3Amount == null ? decimal.Zero : item.Discount3Amount.Value;

                    // Discount1 is not stored here; it goes into the visible discount cell further
                    // down.
                    additionalInfo.Discount2 = item.Discount2 == null ? decimal.Zero : item.Discount2.Value;
                    additionalInfo.Discount3 = item.Discount3 == null ? decimal.Zero : item.Discount3.Value;

                    additionalInfo.ExcisePer = item.ExcisePer == null ? decimal.Zero : item.ExcisePer.Value;
                    additionalInfo.ExciseCess1Per = item.ExciseCess1Per == null ? decimal.Zero : item.ExciseCess1Per.Value;
                    additionalInfo.ExciseCess2Per = item.ExciseCess2Per == null ? decimal.Zero : item.ExciseCess2Per.Value;
                    additionalInfo.ExciseAmount = item.ExciseAmount == null ? decimal.Zero : item.ExciseAmount.Value;
                    additionalInfo.ExciseCess1Amount = item.ExciseCess1Amount == null ? decimal.Zero : item.ExciseCess1Amount.Value;
                    additionalInfo.ExciseCess2Amount = item.ExciseCess2Amount == null ? decimal.Zero : item.ExciseCess2Amount.Value;
                    additionalInfo.Rack = item.Rack;
                    additionalInfo.TaxAmount = item.TaxAmount == null ? decimal.Zero : item.TaxAmount.Value;

                    additionalInfo.Tax2Amount = item.Tax2Amount == null ? decimal.Zero: item.Tax2Amount.Value;
                    additionalInfo.Tax3Amount = item.Tax3Amount == null ? decimal.Zero : item.Tax3Amount.Value;

                    // The excise detail entity is attached by reference together with the other
                    // hidden values.
                    additionalInfo.ExciseDetailEntity = item.PurchaseItemExciseDetail;
                    rw.AdditionalInfo = additionalInfo;

                    // The product cell shows the batch's product name and carries the product id
                    // as its selected id.
                    rw.Cells[ProductNameGridColumn].CellObject.Text = item.ProductBatch.ProductName;
                    rw.Cells[ProductNameGridColumn].CellObject.SelectedId = item.ProductBatch.ProductId;

                    // Each optional cell is written under the same setting that adds its column in
                    // BindGrid. Cells only has keys for bound columns, so indexing a missing key
                    // would throw KeyNotFoundException.
                    if (SettingVariables.Purchase.ShowAdditionalProductDescription)
                        rw.Cells[AdditionalDescGridColumn].CellObject.Text = item.AdditionalDescription;

                    // Quantities use the batch's own QuantityFormat, while rates and amounts use
                    // the business AmountFormat.
                    rw.Cells[QuantityGridColumn].CellObject.Text = item.Quantity.ToString(item.ProductBatch.QuantityFormat);

                    if (SettingVariables.Product.IsDealAllowed)
                        rw.Cells[DealGridColumn].CellObject.Text = item.Deal;

                    // Text shows the formatted rate and ActualValue keeps the exact one. For
                    // example, 12.3456 with a two-decimal format displays as 12.35, but 12.3456 is
                    // retained.
                    ctlGistTextBox purchaseRateColumn = (ctlGistTextBox)rw.Cells[PurRateGridColumn].CellObject;
                    purchaseRateColumn.Text = item.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                    purchaseRateColumn.ActualValue = item.PurchaseRate;
                    // The balance hint is set up for this row index with the batch's HSN code.
                    grid.InitBalanceHintControl(purchaseRateColumn, serialIndex, item.ProductBatch.HSNCode);
                    if (SettingVariables.Business.ShowMRP)
                        rw.Cells[MRPGridColumn].CellObject.Text = item.MRP.ToString(SettingVariables.Business.AmountFormat);

                    if (SettingVariables.Purchase.AllowSalesRateEntry)
                        rw.Cells[SalesRateGridColumn].CellObject.Text = item.SalesRate.ToString(SettingVariables.Business.AmountFormat);

                    // Bulk columns exist only when unit conversion is on. The bulk sales rate also
                    // requires sales-rate entry, matching how BindGrid nests these columns.
                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        rw.Cells[BulkPurRateGridColumn].CellObject.Text = item.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                        rw.Cells[BulkQuantityGridColumn].CellObject.Text = item.BulkQuantity.ToString(item.ProductBatch.QuantityFormat);
                        if (SettingVariables.Purchase.AllowSalesRateEntry)
                        {
                            rw.Cells[BulkSalesRateGridColumn].CellObject.Text = item.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
                        }
                    }

                    ((ctlGistTextBox)rw.Cells[DiscountGridColumn].CellObject).TextBoxDecimal = item.Discount1 == null ? decimal.Zero : item.Discount1.Value;

                    ((ctlGistTextBox)rw.Cells[TaxGridColumn].CellObject).TextBoxDecimal = item.Tax == null ? decimal.Zero : item.Tax.Value;
                    // The tax account is set only when the item has one; otherwise the cell's
                    // selected id is left unchanged.
                    if (item.TaxAccountId != null)
                    {
                        ((ctlGistTextBox)rw.Cells[TaxGridColumn].CellObject).SelectedId = item.TaxAccountId.Value;
                    }

                    // The stored purchase tax type id is cast to the enum. The tax cell stays
                    // editable only for GST inclusive or GST exclusive, and every other type makes
                    // it read-only. The type is also kept on the row for later use.
                    ProductTaxTypeEnum taxType = (ProductTaxTypeEnum)item.ProductBatch.PurchaseTaxTypeId;
                    ((ctlGistTextBox)rw.Cells[TaxGridColumn].CellObject).ReadOnly = !((taxType == ProductTaxTypeEnum.GSTInclusive || taxType == ProductTaxTypeEnum.GSTExclusive));
                    ((PurchaseGridAdditionalInfo)rw.AdditionalInfo).SelectedTaxTypeId = taxType;

                    // The Tax2 amount comes from the item, but its account always comes from the
                    // purchase settings; the same applies to Tax3 below.
                    if (SettingVariables.Purchase.ShowTax2Column)
                    {
                        rw.Cells[Tax2GridColumn].CellObject.TextBoxDecimal = item.Tax2 == null ? decimal.Zero : item.Tax2.Value;
                        ((ctlGistTextBox)rw.Cells[Tax2GridColumn].CellObject).SelectedId = SettingVariables.Purchase.Tax2AccountId;
                    }

                    if (SettingVariables.Purchase.ShowTax3Column)
                    {
                        rw.Cells[Tax3GridColumn].CellObject.TextBoxDecimal = item.Tax3 == null ? decimal.Zero : item.Tax3.Value;
                        ((ctlGistTextBox)rw.Cells[Tax3GridColumn].CellObject).SelectedId = SettingVariables.Purchase.Tax3AccountId;
                    }

                    // The assess-value cell holds the item's TaxableValue both as its exact
                    // ActualValue and as formatted text.
                    if (SettingVariables.Purchase.ShowAssessValue)
                    {
                        ctlGistTextBox assessValueColumn = (ctlGistTextBox)rw.Cells[AssessValueGridColumn].CellObject;
                        assessValueColumn.ActualValue = item.TaxableValue;
                        assessValueColumn.Text = item.TaxableValue.ToString(SettingVariables.Business.AmountFormat);
                    }

                    // The amount cell displays Amount, while its Tag carries the taxable value.
                    rw.Cells[AmountGridColumn].CellObject.Text = item.Amount.ToString(SettingVariables.Business.AmountFormat);
                    rw.Cells[AmountGridColumn].CellObject.Tag = item.TaxableValue;

                    // The batch column is keyed by the configurable BatchCaption, the same string
                    // BindGrid uses as that column's header.
                    if (SettingVariables.Product.IsBatchAllowed)
                        rw.Cells[SettingVariables.Product.BatchCaption].CellObject.Text = item.ProductBatch.BatchNumber;

                    if (SettingVariables.Purchase.EnableItemChargePerQty)
                    {
                        // Text shows the per-quantity charge rate, and Tag keeps the resulting
                        // charge amount.
                        rw.Cells[ChargePerQtyGridColumn].CellObject.Text = item.ChargePerQty.ToString(SettingVariables.Business.AmountFormat);
                        rw.Cells[ChargePerQtyGridColumn].CellObject.Tag = item.ChargePerQtyAmount;
                    }
                    if (SettingVariables.Purchase.EnableItemChargeFixAmount)
                        rw.Cells[FixChargeGridColumn].CellObject.Text = item.FixChargeAmount.ToString(SettingVariables.Business.AmountFormat);

                    // Unit names are applied by row index, using the batch's purchase and sales
                    // units.
                    SetUnitName(serialIndex, item.ProductBatch.PurchaseUnitName, item.ProductBatch.SalesUnitName);

                    purchaseLineItemTotal += item.Amount;
                    serialIndex++;
                }
                // A final blank row is added without autoSave, so loading a purchase never
                // triggers an intermediate save here.
                AddGridEmptyRow();
            }
        }

        /// <summary>
        /// Hides the product selection list and sends a Tab keystroke so focus moves on to the next
        /// input.
        /// </summary>
        public void SetProduct(Guid productId, string productName)
        {
            listViewProductSelect.Visible = false;
            SendKeys.Send(@"{Tab}");
        }

        /// <summary>
        /// BeforeTransactionDelete runs even when there is no Id, but nothing else happens without
        /// one. Guid.Parse throws FormatException if the Id's string form is not a GUID.
        /// </summary>
        public override void Delete()
        {
            BeforeTransactionDelete();
            if (Id != null)
            {
                Guid id = Guid.Parse(Convert.ToString(Id));
                DeleteResult deleteResult = purchaseOperations.DeletePurchase(id);
                // Input is cleared only on a successful delete; otherwise the returned message is
                // shown. base.Delete receives the result in both cases.
                if (deleteResult.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    ClearInput();
                }
                else
                {
                    ShowMessage(deleteResult.Message);
                }
                base.Delete(deleteResult);
            }
        }

        /// <summary>
        /// Settings-driven visibility and enabled states are reapplied on every entry, so setting
        /// changes take effect the next time the control is entered.
        /// </summary>
        private void ctlPurchase_Enter(object sender, EventArgs e)
        {
            txtPurchaseAccount.Enabled = SettingVariables.Purchase.EnablePurchaseAccountSelection;
            lblPurchaseOrder.Visible = SettingVariables.Business.ShowOrder;
            lblTotalCharges.Visible = SettingVariables.Purchase.EnableItemChargeFixAmount || SettingVariables.Purchase.EnableItemChargePerQty;
            txtPurchaseRoundOff.Enabled = !SettingVariables.Purchase.AutoRoundOff;
            txtTaxRoundOff.Visible = SettingVariables.Purchase.AllowTaxRoundOff;
            txtRCM.Visible = SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.TaxableSales;
            // When purchase-account selection is disabled, focus skips from the supplier field
            // straight to txtFormula.
            if (!txtPurchaseAccount.Enabled)
            {
                txtSupplier.NextFocusControl = txtFormula;
            }
            // The flag is cleared first, so later entries neither rebuild the grid nor wipe rows
            // already typed. Saved data is loaded after binding because rows need the columns to
            // exist.
            if (firstTimeLoaded)
            {
                firstTimeLoaded = false;
                BindGrid(true);
                LoadIntermediateSavedData();
            }
        }

        /// <summary>
        /// Creates one cell per current column, keyed by header name, with empty Text and Value.
        /// Columns must be bound first; otherwise the row gets no cells.
        /// </summary>
        private GridRow AddGridEmptyRow(bool autoSave = false)
        {
            GridRow row = new GridRow();
            row.Cells = new Dictionary<string, GridCellValue>();
            foreach (GridColumn column in grid.Columns)
            {
                row.Cells.Add(column.HeaderName, new GridCellValue()
                {
                    Text = string.Empty,
                    Value = string.Empty,
                    CellObject = null
                });
            }
            grid.AddRow(row);
            // The count is taken after the row is added. With autoSave, a save happens at odd
            // counts above three; for example, 5, 7 and 9 save, while 3, 4 and 6 do not.
            if (autoSave && grid.Rows.Count > 3 && grid.Rows.Count % 2 > 0)
                SaveIntermediateData();
            return row;
        }

        /// <summary>
        /// Rebuilds the columns from the current settings and removes all rows, which discards any
        /// entered lines. The column order follows the order of the Add calls below.
        /// </summary>
        private void BindGrid(bool addEmptyRow)
        {
            // With unit conversion on, several columns lose two percent of the grid width to make
            // room for the bulk columns. For example, on a 1000-pixel grid the quantity column
            // shrinks from 80 to 60 because of integer percent maths.
            int productColumnOffset = SettingVariables.Product.ShowUnitConversation ? 2 : 0;
            grid.ClearRows();
            grid.ClearColumns();
            List<GridColumn> columns = new List<GridColumn>();

            // The product column gets no width here; its width is set from the space left over
            // once every other column is chosen.
            GridColumn productNameColumn = new GridColumn
            {
                RequiredField = true,
                IsFirstObject = true,
                HeaderName = ProductNameGridColumn,
                ReplacementValueOfSpaceKey = "%%",
                DoNotClearListItem = true,
                F2TypeEnum = F2TypeEnum.PurProduct,
                ListDataHeaders = new List<ListDataSourceHeader>()
            };
            // This column is created in every case but added only when additional descriptions are
            // shown.
            GridColumn additionalDescriptionColumn = new GridColumn
            {
                RequiredField = false,
                HeaderName = AdditionalDescGridColumn,
                ValueType = GridColumn.DataType.Text,
                TextAlignment = GridColumn.TextAlign.Left,
                ColumnWidth = grid.Width * 10 / 100
            };
            GridColumn unitConversationQtyColumn = new GridColumn
            {
                RequiredField = true,
                HeaderName = BulkQuantityGridColumn,
                ValueType = GridColumn.DataType.Decimal,
                TextAlignment = GridColumn.TextAlign.Right,
                ColumnWidth = grid.Width * 6 / 100
            };
            GridColumn quantityColumn = new GridColumn
            {
                RequiredField = true,
                HeaderName = QuantityGridColumn,
                ValueType = GridColumn.DataType.Decimal,
                TextAlignment = GridColumn.TextAlign.Right,
                ColumnWidth = grid.Width * (8 - productColumnOffset) / 100
            };
            GridColumn unitPurRateColumn = new GridColumn
            {
                RequiredField = true,
                HeaderName = BulkPurRateGridColumn,
                TextAlignment = GridColumn.TextAlign.Right,
                ValueType = GridColumn.DataType.Decimal,
                ColumnWidth = grid.Width * 8 / 100
            };
            GridColumn purRateColumn = new GridColumn
            {
                RequiredField = true,
                HeaderName = PurRateGridColumn,
                TextAlignment = GridColumn.TextAlign.Right,
                ValueType = GridColumn.DataType.Decimal,
                ColumnWidth = grid.Width * (9 - productColumnOffset) / 100
            };
            GridColumn discountColumn = new GridColumn
            {
                RequiredField = false,
                HeaderName = DiscountGridColumn,
                TextAlignment = GridColumn.TextAlign.Right,
                ValueType = GridColumn.DataType.Decimal,
                ColumnWidth = grid.Width * (7 - productColumnOffset) / 100
            };

            GridColumn taxColumn = new GridColumn
            {
                RequiredField = false,
                HeaderName = TaxGridColumn,
                TextAlignment = GridColumn.TextAlign.Right,
                ValueType = GridColumn.DataType.Decimal,
                IsLastColumn = true,
                ColumnWidth = grid.Width * 5 / 100
            };

            // The assess-value and amount columns accept input only when back-calculation is
            // enabled.
            GridColumn assessValueColumn = new GridColumn
            {
                IsDisabled = !SettingVariables.Purchase.EnableBackCalculation,
                HeaderName = AssessValueGridColumn,
                ValueType = GridColumn.DataType.Decimal,
                TextAlignment = GridColumn.TextAlign.Right,
                ColumnWidth = grid.Width * 8 / 100,
                IsLastColumn = true
            };

            GridColumn amountColumn = new GridColumn
            {
                IsDisabled = !SettingVariables.Purchase.EnableBackCalculation,
                HeaderName = AmountGridColumn,

                ValueType = GridColumn.DataType.Decimal,
                TextAlignment = GridColumn.TextAlign.Right,
                ColumnWidth = grid.Width * 9 / 100,
                IsLastColumn = true
            };

            // The sales-rate columns stay null unless sales-rate entry is allowed, because they
            // are only created inside that branch.
            GridColumn salesRateColumn = null;
            GridColumn unitSalesRateColumn = null;

            columns.Add(productNameColumn);

            if (SettingVariables.Purchase.ShowAdditionalProductDescription)
                columns.Add(additionalDescriptionColumn);
            if (SettingVariables.Product.ShowUnitConversation)
                columns.Add(unitConversationQtyColumn);

            columns.Add(quantityColumn);

            // The deal column is left-aligned text and not required.
            if (SettingVariables.Product.IsDealAllowed)
                columns.Add(new GridColumn { TextAlignment = GridColumn.TextAlign.Left, HeaderName = DealGridColumn, RequiredField = false, ColumnWidth = grid.Width * 5 / 100 });

            if (SettingVariables.Product.ShowUnitConversation)
                columns.Add(unitPurRateColumn);

            columns.Add(purRateColumn);

            if (SettingVariables.Purchase.AllowSalesRateEntry)
            {
                unitSalesRateColumn = new GridColumn
                {
                    RequiredField = true,
                    HeaderName = BulkSalesRateGridColumn,
                    TextAlignment = GridColumn.TextAlign.Right,
                    ValueType = GridColumn.DataType.Decimal,
                    ColumnWidth = grid.Width * 9 / 100
                };

                salesRateColumn = new GridColumn
                {
                    RequiredField = true,
                    HeaderName = SalesRateGridColumn,
                    TextAlignment = GridColumn.TextAlign.Right,
                    ValueType = GridColumn.DataType.Decimal,
                    ColumnWidth = grid.Width * (9 - productColumnOffset) / 100
                };
                if (SettingVariables.Product.ShowUnitConversation)
                    columns.Add(unitSalesRateColumn);
                columns.Add(salesRateColumn);
            }

            if (SettingVariables.Business.ShowMRP)
            {
                GridColumn mrpColumn = new GridColumn
                {
                    RequiredField = true,
                    HeaderName = MRPGridColumn,
                    TextAlignment = GridColumn.TextAlign.Right,
                    ValueType = GridColumn.DataType.Decimal,
                    ColumnWidth = grid.Width * 10 / 100
                };
                columns.Add(mrpColumn);
            }

            columns.Add(discountColumn);


            // Both charge columns accept negative values and use the offset-adjusted width.
            GridColumn chargePerQtyColumn = null, fixChargeColumn = null;
            if (SettingVariables.Purchase.EnableItemChargePerQty)
            {
                chargePerQtyColumn = new GridColumn
                {
                    HeaderName = ChargePerQtyGridColumn,
                    ValueType = GridColumn.DataType.Decimal,
                    RequiredField = false,
                    IsAllowNegativeValue = true,
                    ColumnWidth = grid.Width * (8 - productColumnOffset) / 100
                };
                columns.Add(chargePerQtyColumn);
            }
            if (SettingVariables.Purchase.EnableItemChargeFixAmount)
            {
                fixChargeColumn = new GridColumn
                {
                    HeaderName = FixChargeGridColumn,
                    ValueType = GridColumn.DataType.Decimal,
                    RequiredField = false,
                    IsAllowNegativeValue = true,
                    ColumnWidth = grid.Width * (8 - productColumnOffset) / 100
                };
                columns.Add(fixChargeColumn);
            }

            // The tax column is always added. Tax3 is added before Tax2, so Tax3 appears first in
            // the grid.
            columns.Add(taxColumn);

            if (SettingVariables.Purchase.ShowTax3Column)
            {
                GridColumn tax3Column = new GridColumn
                {
                    RequiredField = false,
                    HeaderName = Tax3GridColumn,
                    TextAlignment = GridColumn.TextAlign.Right,
                    ValueType = GridColumn.DataType.Decimal,
                    IsLastColumn = true,
                    ColumnWidth = grid.Width * 5 / 100
                };
                columns.Add(tax3Column);
            }

            if (SettingVariables.Purchase.ShowTax2Column)
            {
                GridColumn tax2Column = new GridColumn
                {
                    RequiredField = false,
                    HeaderName = Tax2GridColumn,
                    TextAlignment = GridColumn.TextAlign.Right,
                    ValueType = GridColumn.DataType.Decimal,
                    IsLastColumn = true,
                    ColumnWidth = grid.Width * 5 / 100
                };
                columns.Add(tax2Column);
            }

            // Assess value, amount and batch are added in that order, which makes amount come
            // after the taxable value.
            if (SettingVariables.Purchase.ShowAssessValue)
                columns.Add(assessValueColumn);

            columns.Add(amountColumn);

            if (SettingVariables.Product.IsBatchAllowed)
            {
                GridColumn batchColumn = new GridColumn
                {
                    TextAlignment = GridColumn.TextAlign.Left,
                    HeaderName = SettingVariables.Product.BatchCaption,
                    RequiredField = false,
                    IsDisabled = true,
                    IsLastColumn = true,
                    ColumnWidth = grid.Width * 9 / 100
                };
                columns.Add(batchColumn);
            }

            // The product column takes ninety percent of the width left after all other columns.
            // For example, if a 1000-pixel grid has 700 in other columns, the remaining 300 gives
            // the product column 270.
            int totalColumnWidth = grid.Width - columns.Sum(s => s.ColumnWidth);
            productNameColumn.ColumnWidth = totalColumnWidth - (totalColumnWidth * 10 / 100);
            // Columns are assigned only after every width is final. The optional blank row is
            // added afterwards so its cells match the new columns.
            grid.Columns = columns;
            if (addEmptyRow)
                AddGridEmptyRow();
        }

        /// <summary>
        /// Returns the same list object as lstExpences, after updating its entries in place, so
        /// callers and the field see the same changes. It returns null when the field is null.
        /// </summary>
        List<PurchaseSalesExpenceEntity> Expenses
        {
            get
            {
                List<PurchaseSalesExpenceEntity> lstTaxExpense = lstExpences;

                if (lstTaxExpense != null)
                {
                    foreach (var item in lstTaxExpense)
                    {
                        // Only taxable entries with a non-zero tax amount get accounts. Any other
                        // entry keeps whatever account ids it already had.
                        if (item.IsTaxable && item.TaxAmount != decimal.Zero)
                        {
                            // An interstate purchase posts all tax to IGST and clears CGST and
                            // SGST. Otherwise tax goes to CGST and SGST and IGST is cleared, so
                            // exactly one scheme is set on each entry.
                            if (isInterstatePurchase)
                            {
                                item.IGSTAccountId = SettingVariables.Business.BusinessTax.IGSTAccountId;
                                item.CGSTAccountId = null;
                                item.SGSTAccountId = null;
                            }
                            else
                            {
                                item.CGSTAccountId = SettingVariables.Business.BusinessTax.CGSTAccountId;
                                item.SGSTAccountId = SettingVariables.Business.BusinessTax.SGSTAccountId;
                                item.IGSTAccountId = null;
                            }
                        }
                    }
                }

                return lstTaxExpense;
            }
        }
    }
}

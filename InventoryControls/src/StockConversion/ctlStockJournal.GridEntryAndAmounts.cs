/*
 * Handles line entry on the source and destination grids of the stock journal. It builds the
 * source grid's columns and blank rows, loads product pick lists from the first typed letter, and
 * fills rate, batch and godown when a product or batch is chosen. Each row's state lives in its
 * GridRow.AdditionalInfo: the selection handlers fill it, and GetSourceItems later reads it to
 * build StkJournalConsumedGoodEntity records. Every rate or quantity change goes through
 * CalculateSourceItemAmount or CalculateDestItemAmount, which write the row Amount and then re-sum
 * the whole grid. Bulk Qty, Bulk Rate, batch and Godown cells exist only when their settings are
 * on, so each access to them is guarded by the same setting.
 */
using RenneLia.CoreControls.BindItems;
using RenneLia;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.CoreControls;
using RenneLia.CoreControls.CoreControls;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace InventoryControls.StockConversion
{
    public partial class ctlStockJournal : InventoryControlBase
    {
        /// <summary>
        /// Applies a batch chosen for a source row. The chosen batch carries its row id in
        /// SelectedBatchAddionalInfo, so the handler can update that row even if focus has moved.
        /// It acts only on an OK or Yes answer; any other answer, or AdditionalInfo of another
        /// type, leaves the row untouched and the popup open.
        /// </summary>
        void sourceLineItemControl_SelectBatchEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                SelectedBatchAddionalInfo additionalInfo = e.AdditionalInfo as SelectedBatchAddionalInfo;

                // The 'as' cast yields null for a different info type, and this check turns that
                // case into a no-op.
                if (additionalInfo != null)
                {
                    ((BaseWindow)ParentForm).HidePopup();

                    ctlGistTextBox txtProductName = (ctlGistTextBox)sourceGrid.Rows[additionalInfo.RowId].Cells["Product Name"].CellObject;

                    ctlGistTextBox txtQuantity = (ctlGistTextBox)sourceGrid.Rows[additionalInfo.RowId].Cells["Quantity"].CellObject;

                    ctlGistTextBox txtRate = (ctlGistTextBox)sourceGrid.Rows[additionalInfo.RowId].Cells["Rate"].CellObject;

                    // The batch column's header is the configurable BatchCaption, not a fixed
                    // name, so the cell is looked up by that setting.
                    if (SettingVariables.Product.IsBatchAllowed)
                    {
                        ((ctlGistTextBox)sourceGrid.Rows[additionalInfo.RowId].Cells[SettingVariables.Product.BatchCaption].CellObject).Text = additionalInfo.BatchNumber;
                    }

                    if (SettingVariables.Business.MultipleGodownAllowed)
                    {
                        ctlGistTextBox txtGodown = (ctlGistTextBox)sourceGrid.Rows[additionalInfo.RowId].Cells["Godown"].CellObject;
                        txtGodown.SelectedId = additionalInfo.GodownId;
                        txtGodown.Text = additionalInfo.GodownName;
                    }

                    // Storing the info on the row is what later makes GetSourceItems include this
                    // row and read its BatchId, GodownId and Rack.
                    sourceGrid.Rows[additionalInfo.RowId].AdditionalInfo = additionalInfo;

                    // The row rate always comes from the batch's purchase rate, which overwrites
                    // any rate typed earlier.
                    txtRate.TextBoxDecimal = additionalInfo.PurchaseRate;

                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        ctlGistTextBox txtBulkQuantity = (ctlGistTextBox)sourceGrid.Rows[additionalInfo.RowId].Cells["Bulk Qty"].CellObject;
                        ((ctlGistTextBox)sourceGrid.Rows[additionalInfo.RowId].Cells["Bulk Rate"].CellObject).TextBoxDecimal = additionalInfo.BulkPurchaseRate;

                        // An empty quantity is set to "0" before focus jumps past it to Bulk Qty,
                        // so the Quantity cell holds a number even if the user only enters a bulk
                        // quantity.
                        if (string.IsNullOrEmpty(txtQuantity.Text))
                        {
                            txtQuantity.Text = "0";
                        }

                        txtBulkQuantity.SetFocus();
                    }
                    else
                    {
                        txtQuantity.SetFocus();
                    }

                    // Recomputed last, after both rates are written, so the amount reflects the
                    // batch's rates.
                    CalculateSourceItemAmount(additionalInfo.RowId);
                }
            }

        }

        /// <summary>
        /// Row amount is bulk part plus loose part. For example, Bulk Qty 2 at Bulk Rate 50 plus
        /// Quantity 3 at Rate 10 gives 100 + 30 = 130. Without unit conversion the bulk terms stay
        /// 0, so the amount is just Quantity × Rate.
        /// </summary>
        private void CalculateSourceItemAmount(int rowId)
        {
            decimal quantity = ((ctlGistTextBox)sourceGrid.Rows[rowId].Cells["Quantity"].CellObject).TextBoxDecimal;

            decimal rate = ((ctlGistTextBox)sourceGrid.Rows[rowId].Cells["Rate"].CellObject).TextBoxDecimal;

            decimal bulkQty = 0, bulkRate = 0;

            if (SettingVariables.Product.ShowUnitConversation)
            {
                bulkQty = ((ctlGistTextBox)sourceGrid.Rows[rowId].Cells["Bulk Qty"].CellObject).TextBoxDecimal;

                bulkRate = ((ctlGistTextBox)sourceGrid.Rows[rowId].Cells["Bulk Rate"].CellObject).TextBoxDecimal;
            }

            decimal amount = bulkQty * bulkRate + quantity * rate;

            ((ctlGistTextBox)sourceGrid.Rows[rowId].Cells["Amount"].CellObject).Text = amount.ToString(SettingVariables.Business.AmountFormat);

            // Every single-row change refreshes the grid-wide total, so the total label never lags
            // behind a row amount.
            CalculateSourceNetAmount();

        }

        /// <summary>
        /// Re-sums the whole source grid on each call rather than adjusting by a difference. A row
        /// counts only if it is not deleted and its product cell has a SelectedId. A row with only
        /// typed text and no chosen product therefore adds nothing, even if its Amount cell shows a
        /// value.
        /// </summary>
        private void CalculateSourceNetAmount()
        {
            int validRowCount = 0;

            decimal sourceTotalAmount = 0;

            foreach (GridRow gr in sourceGrid.Rows)
            {
                if (!gr.IsDeleted && ((ctlGistTextBox)gr.Cells["Product Name"].CellObject).SelectedId != null)
                {
                    validRowCount = validRowCount + 1;

                    sourceTotalAmount = sourceTotalAmount + ((ctlGistTextBox)gr.Cells["Amount"].CellObject).TextBoxDecimal;
                }
            }

            this.lblSourceTotalAmount.Text = string.Format("Total: {0}", sourceTotalAmount.ToString(SettingVariables.Business.AmountFormat));

            // The total is kept in the sourceNetTotal field as well as in the label text.
            sourceNetTotal = sourceTotalAmount;

            // The count shown is the number of rows counted. For example, three rows with
            // products display "Item Count: 3".
            this.lblSourceItemCount.Text = string.Format("Item Count: {0}", validRowCount);

        }

        /// <summary>
        /// Sets the unit hint shown beside the quantity cells. With unit conversion, Bulk Qty is
        /// labelled with the purchase unit and Quantity with the sales unit. Without it, the single
        /// Quantity cell is labelled with the purchase unit.
        /// </summary>
        private void SetSourceGridUnitName(int rowId, string purchaseUnitName, string salesUnitName)
        {
            if (SettingVariables.Product.ShowUnitConversation)
            {
                ctlGistTextBox bulkQuantity = (ctlGistTextBox)sourceGrid.Rows[rowId].Cells["Bulk Qty"].CellObject;
                (sourceGrid).InitBalanceHintControl(bulkQuantity, rowId, purchaseUnitName);


                ctlGistTextBox quantity = (ctlGistTextBox)sourceGrid.Rows[rowId].Cells["Quantity"].CellObject;
                (sourceGrid).InitBalanceHintControl(quantity, rowId, salesUnitName);

            }
            else
            {
                ctlGistTextBox quantity = (ctlGistTextBox)sourceGrid.Rows[rowId].Cells["Quantity"].CellObject;
                (sourceGrid).InitBalanceHintControl(quantity, rowId, purchaseUnitName);
            }
        }

        /// <summary>
        /// Same unit-hint rule as SetSourceGridUnitName, applied to destGrid rows.
        /// </summary>
        private void SetDestGridUnitName(int rowId, string purchaseUnitName, string salesUnitName)
        {
            if (SettingVariables.Product.ShowUnitConversation)
            {
                ctlGistTextBox bulkQuantity = (ctlGistTextBox)destGrid.Rows[rowId].Cells["Bulk Qty"].CellObject;
                (destGrid).InitBalanceHintControl(bulkQuantity, rowId, purchaseUnitName);


                ctlGistTextBox quantity = (ctlGistTextBox)destGrid.Rows[rowId].Cells["Quantity"].CellObject;
                (destGrid).InitBalanceHintControl(quantity, rowId, salesUnitName);
            }
            else
            {
                ctlGistTextBox quantity = (ctlGistTextBox)destGrid.Rows[rowId].Cells["Quantity"].CellObject;
                (destGrid).InitBalanceHintControl(quantity, rowId, purchaseUnitName);
            }
        }

        /// <summary>
        /// Runs when an item is picked from a source-grid list. Only the Product Name column is
        /// handled here. Selecting the end-of-list entry instead ends source entry and moves focus
        /// to the destination grid.
        /// </summary>
        private void sourceGrid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // A null Id, or one whose string form is empty, means nothing was really picked, so
            // the handler does nothing.
            if (e.Id != null && !string.IsNullOrEmpty(e.Id.ToString()))
            {
                ctlGistTextBox txtBox = (ctlGistTextBox)e.Control;
                if (string.Compare(e.Text, GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    ((ctlGistTextBox)sender).NextFocusControl = null;
                    destGrid.Focus();
                }
                else
                {
                    if (txtBox.ColumnName == "Product Name")
                    {


                        GridRow currentRow = sourceGrid.Rows[txtBox.RowIndex];

                        // Resetting the remembered first letter means the next one-character entry
                        // in any source row reloads the product list, even if it is the same
                        // letter as before.
                        oldSourceProductName = string.Empty;


                        ctlGistTextBox txtProductName = (ctlGistTextBox)currentRow.Cells["Product Name"].CellObject;

                        // Guards the Guid.Parse below, which would throw on an empty id.
                        if (txtProductName.SelectedId == null || string.IsNullOrEmpty(txtProductName.SelectedId.ToString()))
                        {
                            return;
                        }

                        Guid productId = Guid.Parse(txtProductName.SelectedId.ToString());

                        ProductEntity productEntity = productOperationsBAL.GetProduct(productId);

                        // The cell text is replaced with the product's stored name, so partial
                        // typing is normalised to the full name.
                        txtProductName.Text = productEntity.ProductName;

                        SelectedBatchAddionalInfo addionalInfo;

                        // An existing info object is reused rather than replaced, so a batch,
                        // godown or rate already chosen for this row keeps its BatchId. The
                        // default-batch check below compares against that BatchId.
                        if (sourceGrid.Rows[e.RowId].AdditionalInfo == null)
                        {
                            addionalInfo = new SelectedBatchAddionalInfo();
                        }
                        else
                        {
                            addionalInfo = (SelectedBatchAddionalInfo)sourceGrid.Rows[e.RowId].AdditionalInfo;
                        }

                        ctlGistTextBox txtQuantity = (ctlGistTextBox)sourceGrid.Rows[e.RowId].Cells["Quantity"].CellObject;

                        // Unit hints are set before either branch so they show whether or not the
                        // batch popup opens.
                        SetSourceGridUnitName(e.RowId, productEntity.PurchaseUnitName, productEntity.SalesUnitName);

                        sourceGrid.Rows[e.RowId].AdditionalInfo = addionalInfo;

                        // The batch popup opens in either of two cases. The first is when multiple
                        // godowns are allowed but no From godown is chosen in the header. The
                        // second is when the product tracks batch, colour or size and the matching
                        // setting is on. Otherwise the default batch is applied directly.
                        if (
                            (SettingVariables.Business.MultipleGodownAllowed && txtFromGodown.SelectedId == null)

                            ||

                            (((SettingVariables.Product.IsBatchAllowed && productEntity.ProductOption.MaintainBatch)

                            ||

                            (SettingVariables.Product.IsColorAllowed && productEntity.ProductOption.MaintainColor) ||
                               (SettingVariables.Product.IsSizeAllowed && productEntity.ProductOption.MaintainSize)))
                            )
                        {

                            // The rate is not filled on this path.
                            // sourceLineItemControl_SelectBatchEvent fills batch, godown and rate
                            // from a SelectedBatchAddionalInfo carrying this row id.
                            sourceBatchSelectControl.LoadBatch(productEntity, e.RowId, addionalInfo, false);

                            ((BaseWindow)ParentForm).ShowPopup(sourceBatchSelectControl, txtBox);

                            sourceBatchSelectControl.Dock = System.Windows.Forms.DockStyle.Fill;
                            sourceBatchSelectControl.Focus();

                        }
                        else
                        {

                            ProductSqlHelperBAL productHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);

                            ProductBatchEntity productBatchEntity = productHelperBAL.GetProductDefaultBatch(Guid.Parse(txtProductName.SelectedId.ToString()));

                            // Rates are overwritten only when a default batch exists and differs
                            // from the batch already recorded on the row. Reselecting the same
                            // product with the same batch therefore keeps a rate the user has
                            // typed.
                            if (productBatchEntity != null && productBatchEntity.BatchId != addionalInfo.BatchId)
                            {
                                ((ctlGistTextBox)sourceGrid.Rows[e.RowId].Cells["Rate"].CellObject).Text = productBatchEntity.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);

                                addionalInfo.PurchaseRate = productBatchEntity.PurchaseRate;
                                addionalInfo.BulkPurchaseRate = productBatchEntity.BulkPurchaseRate;
                                addionalInfo.SalesRate = productBatchEntity.SalesRate;
                                addionalInfo.BulkSalesRate = productBatchEntity.BulkSalesRate;
                                addionalInfo.BatchId = productBatchEntity.BatchId;

                                if (SettingVariables.Product.ShowUnitConversation)
                                {
                                    ((ctlGistTextBox)sourceGrid.Rows[e.RowId].Cells["Bulk Rate"].CellObject).Text = productBatchEntity.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat);

                                    if (string.IsNullOrEmpty(txtQuantity.Text))
                                    {
                                        txtQuantity.Text = "0";
                                    }
                                }

                            }

                            // Without a From godown in the header, the row takes the business's
                            // default godown. Otherwise every row uses the header's godown.
                            if (txtFromGodown.SelectedId == null)
                            {
                                RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL godownOperationsBAL = new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

                                GodownEntity godownEntity = godownOperationsBAL.GetDefaultGodown();

                                addionalInfo.GodownId = godownEntity.GodownId;
                            }
                            else
                            {
                                addionalInfo.GodownId = Guid.Parse(txtFromGodown.SelectedId.ToString());
                            }
                            // Only the direct path recomputes here; the popup path recomputes once
                            // a batch is confirmed.
                            CalculateSourceItemAmount(e.RowId);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Fills the source pick list with products whose name (or code, per SearchByProductCode)
        /// starts with the given text. For the AddProduct type only raw materials are offered as
        /// consumed goods; any other type offers every active product. A null result leaves the
        /// list hidden and unchanged.
        /// </summary>
        private void BindSourceProductSelectList(string productNameStartWith)
        {
            // short.Parse expects txtType to hold a selected type id.
            if (short.Parse(txtType.SelectedId.ToString()) == (short)Enums.BillOfMaterialTypeEnum.AddProduct)
            {
                sourceProductList = productOperationsBAL.GetActiveRawMaterialList(productNameStartWith, SettingVariables.Product.SearchByProductCode);

                if (sourceProductList != null)
                {
                    BindListItems.BindProduct(listviewSourceProduct, sourceProductList, true, false, true);
                    listviewSourceProduct.BringToFront();
                    listviewSourceProduct.Visible = true;
                }
            }
            else
            {
                
                // For a null result the list is left as it was, and the field keeps null.
                sourceProductList = productOperationsBAL.GetActiveProductNameStartWith(productNameStartWith, SettingVariables.Product.SearchByProductCode);

                if (sourceProductList != null)
                {
                    BindListItems.BindProduct(listviewSourceProduct, sourceProductList, true, false, true);
                    listviewSourceProduct.BringToFront();
                    listviewSourceProduct.Visible = true;
                }
            }
        }

        /// <summary>
        /// Reloads the product list only when the Product Name text becomes a single character
        /// different from the last one loaded. For example, typing "S" loads products starting with
        /// "S", and typing "Sa" makes no new query, so the list filters locally. Clearing the cell
        /// resets the memory, so typing "S" again reloads.
        /// </summary>
        private void sourceGrid_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            if (e.ColumnName == "Product Name" && string.IsNullOrEmpty(e.TextBoxControl.Text))
            {
                oldSourceProductName = string.Empty;
            }

            if (e.ColumnName == "Product Name" && e.TextBoxControl.Text.Length == 1 && e.TextBoxControl.Text != oldSourceProductName)
            {
                oldSourceProductName = e.TextBoxControl.Text;

                // The textbox is pointed at the shared source listview before binding, so the
                // freshly loaded items appear under this cell.
                e.TextBoxControl.ListviewControl = listviewSourceProduct;

                BindSourceProductSelectList(e.TextBoxControl.Text);
            }
        }
        /// <summary>
        /// When the list is shown for a Product Name cell that already has text, it is reloaded
        /// from the first letter only. FindListItemByText then selects the entry matching the full
        /// text. This mirrors the one-letter query key used while typing.
        /// </summary>
        private void sourceGrid_ListAfterShow(object sender, ListAfterShowEventArgs e)
        {
            if (e.TextBox.ColumnName == "Product Name")
            {
                if (e.TextBox != null)
                {
                    if (!string.IsNullOrEmpty(e.TextBox.Text))
                    {

                        BindSourceProductSelectList(e.TextBox.Text.Substring(0, 1));

                        e.TextBox.FindListItemByText();
                    }
                }
            }
        }
        /// <summary>
        /// Adds a blank row with one empty cell for each current column, keyed by header name. Cell
        /// lookups by names such as "Bulk Qty" work only for columns that exist, so this must run
        /// after the columns are set.
        /// </summary>
        private GridRow AddSourceGridEmptyRow()
        {
            GridRow row = new GridRow();
            row.Cells = new Dictionary<string, GridCellValue>();

            foreach (GridColumn column in sourceGrid.Columns)
            {
                row.Cells.Add(column.HeaderName,
                    new GridCellValue { Text = string.Empty, Value = string.Empty, CellObject = null });
            }

            sourceGrid.AddRow(row);

            return row;
        }

        /// <summary>
        /// Rebuilds the source grid from scratch, dropping all rows and columns, and leaves one
        /// blank row. Column order is Product Name, optional Bulk Qty, Quantity, optional Bulk
        /// Rate, Rate and Amount, then optional batch and Godown. The optional columns depend on
        /// the unit-conversion, batch and multiple-godown settings.
        /// </summary>
        private void BindSourceGrid()
        {
            sourceGrid.ClearRows();
            sourceGrid.ClearColumns();

            sourceGrid.BringToFront();

            List<GridColumn> column = new List<GridColumn>();

            GridColumn productNameColumn = new GridColumn();
            productNameColumn.HeaderName = "Product Name";
            productNameColumn.ValueType = GridColumn.DataType.AlphaNumericWithDotAndSpace;
            productNameColumn.RequiredField = true;
            productNameColumn.DoNotClearListItem = true;
            productNameColumn.IsFirstObject = true;
            productNameColumn.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.PRODUCT_LIST;
            productNameColumn.ListDataHeaders = new List<ListDataSourceHeader>();
            column.Add(productNameColumn);

            if (SettingVariables.Product.ShowUnitConversation)
            {
                GridColumn bulkQuantity = new GridColumn();
                bulkQuantity.HeaderName = "Bulk Qty";
                bulkQuantity.ValueType = GridColumn.DataType.Currency;
                bulkQuantity.RequiredField = true;
                // Fixed columns take a tenth of destGrid's width with integer division; for
                // example, a width of 1234 gives 12340 / 100 = 123.
                bulkQuantity.ColumnWidth = destGrid.Width * 10 / 100;
                column.Add(bulkQuantity);
            }
            GridColumn quantity = new GridColumn();
            quantity.HeaderName = "Quantity";
            quantity.ValueType = GridColumn.DataType.Currency;
            quantity.RequiredField = true;
            quantity.ColumnWidth = destGrid.Width * 10 / 100;
            column.Add(quantity);
            if (SettingVariables.Product.ShowUnitConversation)
            {
                GridColumn bulkRate = new GridColumn();
                bulkRate.HeaderName = "Bulk Rate";
                bulkRate.ValueType = GridColumn.DataType.Currency;
                bulkRate.RequiredField = true;
                bulkRate.IsLastColumn = true;
                bulkRate.ColumnWidth = destGrid.Width * 10 / 100;
                column.Add(bulkRate);
            }
            GridColumn rate = new GridColumn();
            rate.HeaderName = "Rate";
            rate.ValueType = GridColumn.DataType.Currency;
            rate.RequiredField = true;
            rate.IsLastColumn = true;
            rate.ColumnWidth = destGrid.Width * 10 / 100;
            column.Add(rate);


            GridColumn totalColumn = new GridColumn();
            totalColumn.HeaderName = "Amount";
            totalColumn.ValueType = GridColumn.DataType.Currency;
            // Amount is disabled because it is only ever written by CalculateSourceItemAmount.
            totalColumn.IsDisabled = true;
            totalColumn.IsLastColumn = true;
            totalColumn.ColumnWidth = destGrid.Width * 10 / 100;
            column.Add(totalColumn);

            if (SettingVariables.Product.IsBatchAllowed)
            {
                GridColumn batchColumn = new GridColumn();
                batchColumn.HeaderName = SettingVariables.Product.BatchCaption;
                batchColumn.ValueType = GridColumn.DataType.AlphaNumericWithDotAndSpace;
                batchColumn.IsDisabled = true;
                batchColumn.TextAlignment = GridColumn.TextAlign.Right;
                batchColumn.ColumnWidth = destGrid.Width * 10 / 100;
                column.Add(batchColumn);
            }


            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                GridColumn colGodown = new GridColumn();
                colGodown.HeaderName = "Godown";
                colGodown.ValueType = GridColumn.DataType.AlphaNumericWithDotAndSpace;
                colGodown.IsDisabled = true;
                colGodown.ColumnWidth = destGrid.Width * 10 / 100;
                column.Add(colGodown);
            }

            // The product column gets whatever the other columns leave, less a tenth of that; a
            // remainder of 600 gives 600 - 60 = 540.
            int totalWidth = sourceGrid.Width - column.Sum(s => s.ColumnWidth);

            productNameColumn.ColumnWidth = totalWidth - totalWidth * 10 / 100;
            sourceGrid.Columns = column;
            // The blank row is added after Columns is assigned, so it gets a cell for each final
            // column.
            AddSourceGridEmptyRow();
        }

        /// <summary>
        /// Builds consumed-goods records from the source grid. A row is included only if it is not
        /// deleted and has AdditionalInfo, which is set when a product or batch is selected. Batch,
        /// godown and rack come from that info; product, quantities, rates and amount come from the
        /// cell controls.
        /// </summary>
        private List<StkJournalConsumedGoodEntity> GetSourceItems()
        {
            List<StkJournalConsumedGoodEntity> entities = new List<StkJournalConsumedGoodEntity>();

            foreach (GridRow gr in sourceGrid.Rows)
            {
                if (!gr.IsDeleted && gr.AdditionalInfo != null)
                {
                    StkJournalConsumedGoodEntity entity = new StkJournalConsumedGoodEntity();
                    SelectedBatchAddionalInfo additionalInfo = (SelectedBatchAddionalInfo)gr.AdditionalInfo;

                    ctlGistTextBox txtProductName = (ctlGistTextBox)gr.Cells["Product Name"].CellObject;
                    ctlGistTextBox txtQuantity = (ctlGistTextBox)gr.Cells["Quantity"].CellObject;
                    ctlGistTextBox txtRate = (ctlGistTextBox)gr.Cells["Rate"].CellObject;

                    // Bulk fields are set only when unit conversion is on; otherwise they keep the
                    // entity's own default.
                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        ctlGistTextBox txtBulkQty = (ctlGistTextBox)gr.Cells["Bulk Qty"].CellObject;
                        ctlGistTextBox txtBulkRate = (ctlGistTextBox)gr.Cells["Bulk Rate"].CellObject;
                        entity.BulkQuantity = txtBulkQty.TextBoxDecimal;
                        entity.BulkRate = txtBulkRate.TextBoxDecimal;
                    }

                    ctlGistTextBox txtAmount = (ctlGistTextBox)gr.Cells["Amount"].CellObject;

                    // The grid's RowId is carried into the entity's Id.
                    entity.Id = gr.RowId;
                    entity.ProductId = Guid.Parse(txtProductName.SelectedId.ToString());
                    entity.BatchId = additionalInfo.BatchId;
                    entity.GodownId = additionalInfo.GodownId;
                    entity.Quantity = txtQuantity.TextBoxDecimal;
                    entity.Rate = txtRate.TextBoxDecimal;
                    entity.Rack = additionalInfo.Rack;
                    entity.Amount = txtAmount.TextBoxDecimal;
                    entities.Add(entity);
                }
            }
            return entities;
        }



        /// <summary>
        /// Destination counterpart of BindSourceProductSelectList. For the AddProduct type only
        /// finished goods are offered as produced items; any other type offers every active
        /// product. The result is bound without a null check.
        /// </summary>
        private void BindDestProductSelectList(string productNameStartWith)
        {
            if (short.Parse(txtType.SelectedId.ToString()) == (short)Enums.BillOfMaterialTypeEnum.AddProduct)
            {
                destProductList = productOperationsBAL.GetActiveFinishedGoodsList(productNameStartWith, SettingVariables.Product.SearchByProductCode);

                BindListItems.BindProduct(listviewDestProduct, destProductList, true, false, true);
                listviewDestProduct.BringToFront();
                listviewDestProduct.Visible = true;
            }
            else
            {
                destProductList = productOperationsBAL.GetActiveProductNameStartWith(productNameStartWith, SettingVariables.Product.SearchByProductCode);

                BindListItems.BindProduct(listviewDestProduct, destProductList, true, false, true);
                listviewDestProduct.BringToFront();
                listviewDestProduct.Visible = true;

            }
        }

        /// <summary>
        /// After any validated edit, the row amount and totals are recomputed. If the edited row is
        /// the last one, a blank row is appended; for example, editing index 2 of 3 rows gives
        /// Count 3 == 2 + 1, so a fourth row is added.
        /// </summary>
        private void destGrid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            CalculateDestItemAmount(e.RowIndex);

            if (destGrid.Rows.Count == e.RowIndex + 1)
            {
                AddDestGridEmptyRow();
            }
        }

        /// <summary>
        /// Same formula as CalculateSourceItemAmount on destGrid: Bulk Qty × Bulk Rate + Quantity ×
        /// Rate, written to Amount in the business amount format, followed by a full re-sum.
        /// </summary>
        private void CalculateDestItemAmount(int rowId)
        {
            decimal quantity = ((ctlGistTextBox)destGrid.Rows[rowId].Cells["Quantity"].CellObject).TextBoxDecimal;

            decimal rate = ((ctlGistTextBox)destGrid.Rows[rowId].Cells["Rate"].CellObject).TextBoxDecimal;

            decimal bulkQty = 0, bulkRate = 0;

            if (SettingVariables.Product.ShowUnitConversation)
            {
                bulkQty = ((ctlGistTextBox)destGrid.Rows[rowId].Cells["Bulk Qty"].CellObject).TextBoxDecimal;

                bulkRate = ((ctlGistTextBox)destGrid.Rows[rowId].Cells["Bulk Rate"].CellObject).TextBoxDecimal;
            }

            decimal amount = bulkQty * bulkRate + quantity * rate;

            ((ctlGistTextBox)destGrid.Rows[rowId].Cells["Amount"].CellObject).Text = amount.ToString(SettingVariables.Business.AmountFormat);

            CalculateDestNetAmount();
        }

        /// <summary>
        /// This mirrors CalculateSourceNetAmount for the destination grid, including how the
        /// count is shown.
        /// </summary>
        private void CalculateDestNetAmount()
        {
            int validRowCount = 0;

            // Despite its name, this variable holds the destination total, which is stored in
            // destNetTotal below.
            decimal sourceTotalAmount = 0;

            foreach (GridRow gr in destGrid.Rows)
            {
                if (!gr.IsDeleted && ((ctlGistTextBox)gr.Cells["Product Name"].CellObject).SelectedId != null)
                {
                    validRowCount = validRowCount + 1;

                    sourceTotalAmount = sourceTotalAmount + ((ctlGistTextBox)gr.Cells["Amount"].CellObject).TextBoxDecimal;
                }
            }

            this.lblDestTotalAmount.Text = string.Format("Total: {0}", sourceTotalAmount.ToString(SettingVariables.Business.AmountFormat));

            destNetTotal = sourceTotalAmount;

            this.lblDestItemCount.Text = string.Format("Item Count: {0}", validRowCount);

        }

        /// <summary>
        /// Applies product details returned for a destination row. The returned info is always
        /// attached to the row, but rate, MRP, batch, godown and bulk rate are refilled only when
        /// the product differs from OldSelectedProductId. Saving again with the same product
        /// therefore keeps values the user has edited.
        /// </summary>
        private void destLineItemControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            StockJournalDestGridAdditionalInfo entity = (StockJournalDestGridAdditionalInfo)e.AdditionalInfo;

            destGrid.Rows[entity.RowIndex].AdditionalInfo = entity;

            ctlGistTextBox quantity = (ctlGistTextBox)destGrid.Rows[entity.RowIndex].Cells["Quantity"].CellObject;

            if (entity.OldSelectedProductId != entity.ProductId)
            {
                ctlGistTextBox rate = (ctlGistTextBox)destGrid.Rows[entity.RowIndex].Cells["Rate"].CellObject;

                // With no type selected, the journal is treated as StockConversion.
                Enums.StockJournalTypeEnum stkType = txtType.SelectedId == null || string.IsNullOrEmpty(txtType.SelectedId.ToString())
                    ? Enums.StockJournalTypeEnum.StockConversion
                    : (Enums.StockJournalTypeEnum)short.Parse(txtType.SelectedId.ToString());

                // Production rows are priced at the purchase rate; every other journal type uses
                // the sales rate. The bulk rate below follows the same choice.
                rate.Text = stkType == Enums.StockJournalTypeEnum.Production
                    ? entity.PurchaseRate.ToString(SettingVariables.Business.AmountFormat)
                    : entity.SalesRate.ToString(SettingVariables.Business.AmountFormat);

                if (SettingVariables.Business.ShowMRP)
                {
                    ((ctlGistTextBox)destGrid.Rows[entity.RowIndex].Cells[MRPDestGridColumn].CellObject).Text = entity.MRP.ToString(SettingVariables.Business.AmountFormat);
                }

                // Updating the remembered product makes the next save for this row skip the refill
                // unless the product changes again.
                entity.OldSelectedProductId = entity.ProductId;

                if (SettingVariables.Product.IsBatchAllowed)
                {
                    ((ctlGistTextBox)destGrid.Rows[entity.RowIndex].Cells[SettingVariables.Product.BatchCaption].CellObject).Text = entity.BatchNumber;
                }

                if (SettingVariables.Business.MultipleGodownAllowed)
                {
                    ctlGistTextBox txtGodown = (ctlGistTextBox)destGrid.Rows[entity.RowIndex].Cells["Godown"].CellObject;

                    txtGodown.Text = entity.GodownName;

                    txtGodown.SelectedId = entity.GodownId;
                }



                if (SettingVariables.Product.ShowUnitConversation)
                {
                    ((ctlGistTextBox)destGrid.Rows[entity.RowIndex].Cells["Bulk Rate"].CellObject).Text = stkType == Enums.StockJournalTypeEnum.Production
                        ? entity.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat)
                        : entity.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat);

                    // An empty quantity is set to "0" because focus goes to Bulk Qty next.
                    if (string.IsNullOrEmpty(quantity.Text))
                    {
                        quantity.Text = "0";
                    }

                }
            }

            // Focus lands on the first quantity cell of the row in either case, even when the
            // product did not change.
            if (SettingVariables.Product.ShowUnitConversation)
            {
                ((ctlGistTextBox)destGrid.Rows[entity.RowIndex].Cells["Bulk Qty"].CellObject).SetFocus();
            }
            else
            {
                quantity.SetFocus();
            }
        }
    }




}

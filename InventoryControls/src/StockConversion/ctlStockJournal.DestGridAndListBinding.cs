/*
 * Drives the finished-goods side of a stock journal screen and fills its header pick lists.
 * BindDestGrid builds the destination grid's columns from the settings and adds one empty row.
 * Typing the first letter of a product name fills the product list. Picking a product stores the
 * product, batch, rates and godown in the row's AdditionalInfo, either through the batch popup or
 * from the product's default batch. GetDestinationItems later turns the grid cells and that info
 * into entities, looking every cell up by the column header names set in BindDestGrid. The
 * product-list handlers share oldDestProductName, the first letter the list was last bound for.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.Common;
using InventoryControls.StockVoucherControls;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common.Settings;
using RenneLia.Common.Resources;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.BAL.SqlHelper;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using Gist = RenneLia;
using CustomControls = RenneLia.CustomControls;
using CoreControls = RenneLia.CoreControls;
using CommonUserControls = RenneLia.CommonUserControls;


namespace InventoryControls.StockConversion
{
    public partial class ctlStockJournal : InventoryControlBase
    {
        #region GistGridEvents
        /// <summary>
        /// Grid After Select Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void destGrid_AfterSelect(object sender, RenneLia.EventArguments.ListAfterSelectEventArgs e)
        {
            // Only a selection that carries a non-empty id is handled; a selection without an id
            // is ignored.
            if (e.Id != null && !string.IsNullOrEmpty(e.Id.ToString()))
            {
                //Type Convertion
                var textBox = (CustomControls.ctlGistTextBox)e.Control;

                //To Close the Popup
                if (string.Compare(e.Text, RenneLia.CoreControls.UserControls.GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    ((CustomControls.ctlGistTextBox)sender).NextFocusControl = null;
                    // The "end of list" entry ends grid entry. The sender's NextFocusControl was
                    // cleared just above so the textbox does not move focus into another cell.
                    // Focus then goes to the narration box and the handler stops.
                    txtNarration.SetFocus();
                    return;
                }

                // Only the Product Name column loads product data here; a selection in any other
                // column does nothing more.
                if (textBox.ColumnName == "Product Name")
                {
                    //Selected Grid Row
                    var gridRow = destGrid.Rows[textBox.RowIndex];
                    // Clearing the remembered letter lets destGrid_TextBoxValueChanged rebind the
                    // product list on the next first letter typed, even if it is the same letter
                    // as before.
                    oldDestProductName = string.Empty;

                    // The id is read from the row's Product Name cell, not from e.Id.
                    Guid productId;
                    var productTextBox = (CustomControls.ctlGistTextBox)gridRow.Cells["Product Name"].CellObject;

                    // Without a selected product there is nothing to load, so the row and its
                    // AdditionalInfo are left unchanged.
                    if (productTextBox.SelectedId == null || string.IsNullOrEmpty(productTextBox.SelectedId.ToString()))
                    {
                        return;
                    }
                    else
                    {
                        // Guid.Parse throws if the selected id text is not in GUID form.
                        productId = Guid.Parse(productTextBox.SelectedId.ToString());
                    }

                    //Get Product
                    var product = productOperationsBAL.GetProduct(productId);
                    // Replaces whatever the user typed with the product's stored name.
                    productTextBox.Text = product.ProductName;

                    //Set Batch for Product
                    StockJournalDestGridAdditionalInfo additionalInfo;
                    // Existing info is reused so the batch id already stored on the row is still
                    // there for the default-batch comparison below.
                    if (gridRow.AdditionalInfo != null)
                    {
                        additionalInfo = (StockJournalDestGridAdditionalInfo)gridRow.AdditionalInfo;
                    }
                    else
                    {
                        additionalInfo = new StockJournalDestGridAdditionalInfo();
                    }

                    // Sets the row's unit names from the product's purchase and sales units.
                    SetDestGridUnitName(e.RowId, product.PurchaseUnitName, product.SalesUnitName);
                    additionalInfo.ProductMaster = product;
                    additionalInfo.RowId = gridRow.RowId;
                    additionalInfo.RowIndex = destGrid.CurrentRowId.Value;
                    additionalInfo.ProductId = productId;
                    // The info is stored back on the row before the popup opens or the amount is
                    // calculated, so both of them work on the populated object.
                    destGrid.Rows[e.RowId].AdditionalInfo = additionalInfo;

                    // The popup opens if any one of four cases holds: several godowns are allowed
                    // and no To godown is chosen, or batch, colour or size tracking is on both in
                    // the settings and on the product. For example, with batches allowed and a
                    // product that keeps batches, the popup opens even when a To godown is
                    // selected.
                    if (((SettingVariables.Business.MultipleGodownAllowed && txtToGodown.SelectedId == null) ||
                        (SettingVariables.Product.IsBatchAllowed && product.ProductOption.MaintainBatch) ||
                        (SettingVariables.Product.IsColorAllowed && product.ProductOption.MaintainColor) ||
                        (SettingVariables.Product.IsSizeAllowed && product.ProductOption.MaintainSize)))
                    {
                        // The popup is sized 670 by 350 and handed the row's info object, so it
                        // has the product and row details.
                        stockJournalDestBatch.Width = 670;
                        stockJournalDestBatch.Height = 350;
                        stockJournalDestBatch.AdditionalInfo = additionalInfo;
                        stockJournalDestBatch.SetVisibility();
                        ((RenneLia.BaseWindow)ParentForm).ShowPopup(stockJournalDestBatch, textBox);
                        stockJournalDestBatch.Focus();
                    }
                    else
                    {
                        // Without the popup, the product's default batch supplies the rate and
                        // batch with no prompt.
                        var productSqlHelperBal = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
                        ProductBatchEntity entity = productSqlHelperBal.GetProductDefaultBatch(Guid.Parse(productTextBox.SelectedId.ToString()));

                        // Rates are copied only when a default batch exists and it differs from
                        // the batch already on the row. Picking the same product again keeps the
                        // rates already on the row, and a null result changes nothing.
                        if (entity != null && entity.BatchId != additionalInfo.BatchId)
                        {
                            ((CustomControls.ctlGistTextBox)destGrid.Rows[e.RowId].Cells["Rate"].CellObject).Text = entity.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                            // The Rate cell shows the purchase rate in the business amount format.
                            // The purchase rate, MRP and sales rate are also kept on the info.
                            additionalInfo.PurchaseRate = entity.PurchaseRate;
                            additionalInfo.MRP = entity.MRP;
                            additionalInfo.SalesRate = entity.SalesRate;
                            additionalInfo.BatchId = entity.BatchId;

                            // The Bulk Rate cell exists only under this same setting (see
                            // BindDestGrid), so this guard must match the column creation.
                            if (SettingVariables.Product.ShowUnitConversation)
                            {
                                ((CustomControls.ctlGistTextBox)destGrid.Rows[e.RowId].Cells["Bulk Rate"].CellObject).Text = entity.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                            }
                        }

                        //Set Destination Godown to Additional Info
                        if (txtToGodown.SelectedId == null)
                        {
                            // With no To godown chosen, the business's default godown is used.
                            // Otherwise the selected godown id is parsed.
                            var godown = (new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).GetDefaultGodown();
                            additionalInfo.GodownId = godown.GodownId;
                        }
                        else
                        {
                            additionalInfo.GodownId = Guid.Parse(txtToGodown.SelectedId.ToString());
                        }

                        // Recalculates the row amount after the rate is set. The popup path above
                        // does not call this here.
                        CalculateDestItemAmount(e.RowId);
                    }
                }
            }
        }

        /// <summary>
        /// Text Box Value Changed Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void destGrid_TextBoxValueChanged(object sender, RenneLia.EventArguments.TextValueChangedEventArgs e)
        {
            // An empty product box resets the remembered letter, so the next letter typed rebinds
            // the list.
            if (e.ColumnName == "Product Name" && string.IsNullOrEmpty(e.TextBoxControl.Text))
            {
                oldDestProductName = string.Empty;
            }

            // The list is rebound only when the text is one character long and differs from the
            // last letter bound. For example, typing "b" binds the list for "b", and "br" does not
            // rebind. After the box is cleared, typing "b" binds again because of the reset above.
            if (e.ColumnName == "Product Name" && e.TextBoxControl.Text.Length == 1 && e.TextBoxControl.Text != oldDestProductName)
            {
                oldDestProductName = e.TextBoxControl.Text;
                // Attaches the destination product list to this cell's textbox before the list is
                // filled for the letter.
                e.TextBoxControl.ListviewControl = listviewDestProduct;
                BindDestProductSelectList(e.TextBoxControl.Text);
            }
        }

        /// <summary>
        /// ListView Show Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void destGrid_ListAfterShow(object sender, RenneLia.EventArguments.ListAfterShowEventArgs e)
        {
            // When the list opens over text already in the box, it is rebound by the first
            // character and the item matching the full text is selected.
            if (e.TextBox.ColumnName == "Product Name" && e.TextBox != null && !string.IsNullOrEmpty(e.TextBox.Text))
            {
                BindDestProductSelectList(e.TextBox.Text.Substring(0, 1));
                e.TextBox.FindListItemByText();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Add Destination Grid Empty Row
        /// </summary>
        /// <returns></returns>
        CustomControls.GridRow AddDestGridEmptyRow()
        {
            // Builds a row with one blank cell per current column, keyed by header name, with no
            // cell object yet.
            var emptyRow = new CustomControls.GridRow();
            emptyRow.Cells = new Dictionary<string, CustomControls.GridCellValue>();

            foreach (CustomControls.GridColumn gridColumn in destGrid.Columns)
            {
                emptyRow.Cells.Add(gridColumn.HeaderName, new CustomControls.GridCellValue
                {
                    Text = string.Empty,
                    Value = string.Empty,
                    CellObject = null
                });
            }

            //Add Row
            destGrid.AddRow(emptyRow);
            // Returns the same row that was just added to the grid.
            return emptyRow;
        }

        /// <summary>
        /// Bind Destination Grid Columns
        /// </summary>
        void BindDestGrid()
        {
            // Clears rows and columns so that each call rebuilds the grid from the current
            // settings rather than adding to it.
            destGrid.ClearRows();
            destGrid.ClearColumns();

            destGrid.BringToFront();

            //Create Grid Columns
            var columns = new List<CustomControls.GridColumn>();

            //Add Grid Columns to the List
            var destinationProduct = new CustomControls.GridColumn();
            // Header names are the keys later used in Rows[...].Cells[...] lookups, such as
            // "Product Name", "Quantity", "Rate" and "Amount". Renaming one here breaks those
            // lookups.
            destinationProduct.HeaderName = "Product Name";
            destinationProduct.ValueType = CustomControls.GridColumn.DataType.Text;
            destinationProduct.RequiredField = true;
            destinationProduct.DoNotClearListItem = true;
            destinationProduct.IsFirstObject = true;
            // The product cell opens a list view for selection.
            destinationProduct.F2TypeEnum = CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;

            //Data Source
            destinationProduct.ListDataHeaders = new List<CustomControls.ListDataSourceHeader>();
            columns.Add(destinationProduct);

            // Bulk Qty and Bulk Rate exist only when unit conversion is shown. GetDestinationItems
            // and destGrid_AfterSelect read them under the same setting.
            if (SettingVariables.Product.ShowUnitConversation)
            {
                var destinationBulkQuantity = new CustomControls.GridColumn();
                destinationBulkQuantity.HeaderName = "Bulk Qty";
                destinationBulkQuantity.ValueType = CustomControls.GridColumn.DataType.Amount;
                destinationBulkQuantity.RequiredField = true;
                // Each non-product column takes 10% of the grid width, using integer division. A
                // 1000-pixel grid gives 100-pixel columns, and a 995-pixel grid gives 99.
                destinationBulkQuantity.ColumnWidth = (destGrid.Width * 10) / 100;
                columns.Add(destinationBulkQuantity);
            }

            var destinationQuantity = new CustomControls.GridColumn();
            destinationQuantity.HeaderName = "Quantity";
            destinationQuantity.ValueType = CustomControls.GridColumn.DataType.Amount;
            destinationQuantity.RequiredField = true;
            destinationQuantity.ColumnWidth = (destGrid.Width * 10) / 100;
            columns.Add(destinationQuantity);

            if (SettingVariables.Product.ShowUnitConversation)
            {
                var destinationBulkRate = new CustomControls.GridColumn();
                destinationBulkRate.HeaderName = "Bulk Rate";
                destinationBulkRate.ValueType = CustomControls.GridColumn.DataType.Amount;
                destinationBulkRate.RequiredField = true;
                destinationBulkRate.IsLastColumn = true;
                destinationBulkRate.ColumnWidth = (destGrid.Width * 10) / 100;
                columns.Add(destinationBulkRate);
            }

            var destinationRate = new CustomControls.GridColumn();
            destinationRate.HeaderName = "Rate";
            destinationRate.ValueType = CustomControls.GridColumn.DataType.Amount;
            destinationRate.RequiredField = true;
            destinationRate.IsLastColumn = true;
            destinationRate.ColumnWidth = (destGrid.Width * 10) / 100;
            columns.Add(destinationRate);

            if (SettingVariables.Business.ShowMRP)
            {
                var destinationMrp = new CustomControls.GridColumn();
                // The MRP header comes from MRPDestGridColumn, the same key GetDestinationItems
                // uses to read the MRP cell.
                destinationMrp.HeaderName = MRPDestGridColumn;
                destinationMrp.ValueType = CustomControls.GridColumn.DataType.Amount;
                destinationMrp.RequiredField = true;
                destinationMrp.IsLastColumn = true;
                destinationMrp.ColumnWidth = (destGrid.Width * 10) / 100;
                columns.Add(destinationMrp);
            }

            var destinationAmount = new CustomControls.GridColumn();
            destinationAmount.HeaderName = "Amount";
            destinationAmount.ValueType = CustomControls.GridColumn.DataType.Amount;
            // Amount is disabled for typing; its value comes from the amount calculation.
            destinationAmount.IsDisabled = true;
            destinationAmount.IsLastColumn = true;
            destinationAmount.ColumnWidth = (destGrid.Width * 10) / 100;
            columns.Add(destinationAmount);

            if (SettingVariables.Product.IsBatchAllowed)
            {
                var destinationBatch = new CustomControls.GridColumn();
                // The batch column header uses the configured batch caption, so its name depends
                // on the settings.
                destinationBatch.HeaderName = SettingVariables.Product.BatchCaption;
                destinationBatch.ValueType = CustomControls.GridColumn.DataType.Text;
                destinationBatch.TextAlignment = CustomControls.GridColumn.TextAlign.Center;
                destinationBatch.IsDisabled = true;
                destinationBatch.ColumnWidth = (destGrid.Width * 10) / 100;
                columns.Add(destinationBatch);
            }

            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                var destinationGodown = new CustomControls.GridColumn();
                destinationGodown.HeaderName = "Godown";
                destinationGodown.ValueType = CustomControls.GridColumn.DataType.Text;
                destinationGodown.IsDisabled = true;
                destinationGodown.ColumnWidth = (destGrid.Width * 10) / 100;
                columns.Add(destinationGodown);
            }

            //Calculate Product Column Width
            int lastColumnWidth = destGrid.Width - columns.Sum(s => s.ColumnWidth);
            destinationProduct.ColumnWidth = lastColumnWidth - ((lastColumnWidth * 10) / 100);

            //Add Columns to Destination Grid
            destGrid.Columns = columns;

            //Add Empty Row
            AddDestGridEmptyRow();
        }

        /// <summary>
        /// Returns the destination lines to save. Any type id other than 1 reads the destination
        /// grid and then appends the manufactured item. Type id 1 copies the source grid's rows
        /// instead, each placed in the To godown.
        /// </summary>
        List<StkJournalFinishedGoodsEntity> GetDestinationItems()
        {
            var destinationEntity = new List<StkJournalFinishedGoodsEntity>();
            // A type must already be selected; short.Parse fails on a missing or non-numeric id.
            var stockType = short.Parse(txtType.SelectedId.ToString());
            StkJournalFinishedGoodsEntity destinationItem;

            if (stockType != 1)
            {
                var serialNumber = 0;
                foreach (CustomControls.GridRow gridRow in destGrid.Rows)
                {
                    // Deleted rows and rows without info are skipped, and the info is only set
                    // once a product is picked. Serial numbers count only the rows kept: if rows 1
                    // and 3 are kept, they get 1 and 2.
                    if (!gridRow.IsDeleted && gridRow.AdditionalInfo != null)
                    {
                        serialNumber++;
                        destinationItem = new StkJournalFinishedGoodsEntity();
                        var addInfo = (StockJournalDestGridAdditionalInfo)gridRow.AdditionalInfo;
                        var txtProduct = (CustomControls.ctlGistTextBox)gridRow.Cells["Product Name"].CellObject;
                        var txtQty = (CustomControls.ctlGistTextBox)gridRow.Cells["Quantity"].CellObject;
                        var txtAmount = (CustomControls.ctlGistTextBox)gridRow.Cells["Amount"].CellObject;
                        var txtRate = (CustomControls.ctlGistTextBox)gridRow.Cells["Rate"].CellObject;

                        if (SettingVariables.Business.ShowMRP)
                        {
                            var txtMRP = (CustomControls.ctlGistTextBox)gridRow.Cells[MRPDestGridColumn].CellObject;
                            // MRP is read only when its column was created.
                            destinationItem.MRP = txtMRP.TextBoxDecimal;
                        }

                        if (SettingVariables.Product.ShowUnitConversation)
                        {
                            var txtBulkQty = (CustomControls.ctlGistTextBox)gridRow.Cells["Bulk Qty"].CellObject;
                            var txtBulkRate = (CustomControls.ctlGistTextBox)gridRow.Cells["Bulk Rate"].CellObject;
                            destinationItem.BulkQuantity = txtBulkQty.TextBoxDecimal;
                            destinationItem.BulkCostPrice = txtBulkRate.TextBoxDecimal;
                            // The single Bulk Rate cell supplies both the bulk cost price and the
                            // bulk sales rate.
                            destinationItem.BulkSalesRate = txtBulkRate.TextBoxDecimal;
                        }

                        destinationItem.Id = gridRow.RowId;
                        destinationItem.SerialNumber = serialNumber;
                        destinationItem.ProductId = Guid.Parse(txtProduct.SelectedId.ToString());
                        destinationItem.BatchId = addInfo.BatchId;
                        destinationItem.GodownId = addInfo.GodownId;
                        destinationItem.Quantity = txtQty.TextBoxDecimal;
                        destinationItem.CostPrice = txtRate.TextBoxDecimal;
                        // The single Rate cell likewise supplies both the cost price and the sales
                        // rate.
                        destinationItem.SalesRate = txtRate.TextBoxDecimal;
                        // Rack comes only from the row info. The default-batch path in
                        // destGrid_AfterSelect does not set it.
                        destinationItem.Rack = addInfo.Rack;
                        destinationItem.Amount = txtAmount.TextBoxDecimal;
                        destinationEntity.Add(destinationItem);
                    }
                }

                //Add item that user is manufacturing
                if (lblFinishedGoodName.Tag != null && Guid.Parse(lblFinishedGoodName.Tag.ToString()) != Guid.Empty)
                {
                    // A serial number of -1 marks the manufactured item apart from the numbered
                    // grid lines. Its amount is quantity times sales rate: 10 units at 25 gives
                    // 250. With no To godown selected, the production batch's godown is used.
                    var stockManufacturing = new StkJournalFinishedGoodsEntity
                    {
                        SerialNumber = -1,
                        Id = productionbatchEntity.RowId,
                        ProductId = Guid.Parse(lblFinishedGoodName.Tag.ToString()),
                        GodownId = txtToGodown.SelectedId != null ? Guid.Parse(txtToGodown.SelectedId.ToString()) : productionbatchEntity.GodownId,
                        BatchId = productionbatchEntity.BatchId,
                        Quantity = txtStockToProduce.TextBoxDecimal,
                        SalesRate = productionbatchEntity.SalesRate,
                        Amount = txtStockToProduce.TextBoxDecimal * productionbatchEntity.SalesRate,
                        Rack = productionbatchEntity.Rack
                    };

                    // The manufactured item is appended after all grid lines, so it is always last
                    // in the list.
                    destinationEntity.Add(stockManufacturing);
                }
            }
            else
            {
                // For type 1, rows come from the source grid and its info is a
                // SelectedBatchAddionalInfo. No serial number or MRP is set on these items.
                foreach (CustomControls.GridRow gridRow in sourceGrid.Rows)
                {
                    if (!gridRow.IsDeleted && gridRow.AdditionalInfo != null)
                    {
                        destinationItem = new StkJournalFinishedGoodsEntity();
                        var addInfo = (CommonUserControls.SelectedBatchAddionalInfo)gridRow.AdditionalInfo;
                        var txtProduct = (CustomControls.ctlGistTextBox)gridRow.Cells["Product Name"].CellObject;
                        var txtQty = (CustomControls.ctlGistTextBox)gridRow.Cells["Quantity"].CellObject;
                        var txtAmount = (CustomControls.ctlGistTextBox)gridRow.Cells["Amount"].CellObject;
                        var txtRate = (CustomControls.ctlGistTextBox)gridRow.Cells["Rate"].CellObject;

                        if (SettingVariables.Product.ShowUnitConversation)
                        {
                            var txtBulkQty = (CustomControls.ctlGistTextBox)gridRow.Cells["Bulk Qty"].CellObject;
                            var txtBulkRate = (CustomControls.ctlGistTextBox)gridRow.Cells["Bulk Rate"].CellObject;
                            destinationItem.BulkQuantity = txtBulkQty.TextBoxDecimal;
                            destinationItem.BulkCostPrice = txtBulkRate.TextBoxDecimal;
                            destinationItem.BulkSalesRate = txtBulkRate.TextBoxDecimal;
                        }

                        destinationItem.Id = gridRow.RowId;
                        destinationItem.ProductId = Guid.Parse(txtProduct.SelectedId.ToString());
                        destinationItem.BatchId = addInfo.BatchId;
                        // Each copied row is placed in the selected To godown, which is parsed
                        // here without any fallback.
                        destinationItem.GodownId = Guid.Parse(txtToGodown.SelectedId.ToString());
                        destinationItem.Quantity = txtQty.TextBoxDecimal;
                        destinationItem.CostPrice = txtRate.TextBoxDecimal;
                        destinationItem.SalesRate = txtRate.TextBoxDecimal;
                        destinationItem.Rack = addInfo.Rack;
                        destinationItem.Amount = txtAmount.TextBoxDecimal;
                        destinationEntity.Add(destinationItem);
                    }
                }
            }

            // The list may be empty when no row has info and no finished good is set.
            return destinationEntity;
        }

        /// <summary>
        /// Voucher Type Preivew Key Down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVoucherType_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter or Tab moves focus to the source grid only once a voucher type is selected.
            if (txtVoucherType.SelectedId != null && !string.IsNullOrEmpty(txtVoucherType.SelectedId.ToString()))
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    sourceGrid.Focus();
                }
            }
        }

        private void txtRefNumber_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Bind Voucher Types
        /// </summary>
        void BindVoucherType()
        {
            var systemBAL = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Voucher types are fetched under the parent voucher type of this screen.
            var voucherTypGroup = systemBAL.GetVoucherTypes(ParentVoucherTypeEnum);

            if (voucherTypGroup != null)
            {
                // With several types, the list is enabled and the first type is preselected. With
                // exactly one type, it is filled in and the box is locked. A null or empty result
                // leaves the box as it was.
                if (voucherTypGroup.Count > 1)
                {
                    // The list is placed 50 pixels to the right of the voucher type box.
                    listviewVoucherType.Left = txtVoucherType.Left + txtVoucherType.Width + 50;
                    txtVoucherType.ListviewControl = listviewVoucherType;
                    txtVoucherType.Enabled = true;
                    txtVoucherType.BindVoucherType(voucherTypGroup);
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)voucherTypGroup[0].VoucherTypeId;
                    txtVoucherType.SelectedId = voucherTypGroup[0].VoucherTypeId;
                }
                else if (voucherTypGroup.Count == 1)
                {
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)voucherTypGroup[0].VoucherTypeId;
                    txtVoucherType.SelectedId = voucherTypGroup[0].VoucherTypeId;
                    txtVoucherType.Text = voucherTypGroup[0].VoucherTypeName;
                    txtVoucherType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bind Stock Transfer Type
        /// </summary>
        void BindType()
        {
            var systemBAL = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var stockTransferType = systemBAL.GetStockJournalTypes();
            txtType.ListviewControl = customListViewType;
            txtType.DoNotClearListViewItems = true;
            txtType.ListviewOnFocus = true;
            txtType.ShowListviewActualSize = true;
            //Show List Beside TextBox
            customListViewType.Left = txtType.Left + txtType.Width + pnlHeader.Left;
            // The list is placed just right of the type box. The header panel's offset is added to
            // the box's position.
            customListViewType.Top = txtType.Top + pnlHeader.Top;
            // The list is 200 wide, and its single column is 180.
            customListViewType.Width = 200;
            customListViewType.Columns.Clear();
            customListViewType.BringToFront();
            customListViewType.Items.Clear();
            customListViewType.Columns.Add("Type", 180);
            if (stockTransferType != null)
            {
                foreach (StockTransferTypeEntity stockTransfer in stockTransferType)
                {
                    var lviItem = new ListViewItem();
                    lviItem.Text = stockTransfer.TypeName;
                    // The item text shows the type name and the Tag carries the type id.
                    lviItem.Tag = stockTransfer.TypeId;
                    customListViewType.Items.Add(lviItem);
                }
            }
        }

        /// <summary>
        /// Bind Godown
        /// </summary>
        void BindGodowns()
        {
            // Godown lists are attached only when multiple godowns are allowed; otherwise neither
            // godown box gets a list.
            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                //From Godown ListView
                listviewFromGodown.Width = txtFromGodown.Width;
                listviewFromGodown.Left = txtFromGodown.Left +
                                          txtFromGodown.Width;
                listviewFromGodown.Top = txtFromGodown.Top + 50;
                listviewFromGodown.Height = 500;
                txtFromGodown.ListviewControl = listviewFromGodown;
                txtFromGodown.ShowListviewActualSize = true;
                // Both the From and To boxes bind the same godownList with the same false flag.
                txtFromGodown.BindGodown(godownList, false);

                listviewToGodown.Width = txtToGodown.Width;
                // The To list is placed 150 pixels left of the To box's right edge, while the From
                // list starts at the From box's right edge.
                listviewToGodown.Left = txtToGodown.Left +
                                        txtToGodown.Width - 150;
                listviewToGodown.Top = txtToGodown.Top + 50;
                listviewToGodown.Height = 500;
                txtToGodown.ListviewControl = listviewToGodown;
                txtToGodown.ShowListviewActualSize = true;
                txtToGodown.BindGodown(godownList, false);
            }
        }

        /// <summary>
        /// Bind BOMs
        /// </summary>
        void BindBOMs()
        {
            listviewBOM.Width = 500;
            // The BOM list is 500 wide and sits 10 pixels from the right edge of the primary
            // screen's working area. It runs from the top to 10 pixels short of the working area's
            // height.
            listviewBOM.Left = Screen.PrimaryScreen.WorkingArea.Width - listviewBOM.Width - 10;
            listviewBOM.Top = 0;
            listviewBOM.Height = Screen.PrimaryScreen.WorkingArea.Height - 10;
            txtBOMName.ListviewControl = listviewBOM;
            txtBOMName.DoNotClearListViewItems = true;
            txtBOMName.ShowListviewActualSize = true;
            listviewBOM.Columns.Clear();
            listviewBOM.Items.Clear();
            listviewBOM.Columns.Add("BOM Name", 200);
            listviewBOM.Columns.Add("Product", 250);
            // The Quantity column has zero width, so each item carries the BOM quantity without
            // showing it.
            listviewBOM.Columns.Add("Quantity", 0);

            // bomList must already be loaded; each item's Tag is the BOM id and the product
            // sub-item's Tag is the finished product id.
            foreach (BOMMasterEntity entity in bomList)
            {
                var lvItemBOM = new ListViewItem
                {
                    Text = entity.BOMName,
                    Tag = entity.BOMId
                };
                lvItemBOM.SubItems.Add(new ListViewItem.ListViewSubItem
                {
                    Text = entity.FinishProductName,
                    Tag = entity.FinishProductId
                });
                lvItemBOM.SubItems.Add(new ListViewItem.ListViewSubItem
                {
                    Text = entity.Quantity.ToString(),
                });

                listviewBOM.Items.Add(lvItemBOM);
            }
        }

        /// <summary>
        /// Voucher Type After Select Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVoucherType_AfterSelect(object sender, RenneLia.EventArguments.ListAfterSelectEventArgs e)
        {
            if (e.Id != null && !string.IsNullOrEmpty(e.Id.ToString()))
            {
                // The selected id is parsed as a short and cast to the voucher type enum; a
                // non-numeric id throws.
                SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)short.Parse(e.Id.ToString());
            }
        }

        /// <summary>
        /// Check Whether Reference is Already Used
        /// </summary>
        /// <returns></returns>
        private bool IsDuplicateRefNumber()
        {
            StockJournalOperationsBAL stkJournalBAL = new StockJournalOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // A record with no Id is checked with Guid.Empty.
            Guid id = Id != null && !string.IsNullOrEmpty(Id.ToString()) ? Guid.Parse(Id.ToString()) : Guid.Empty;
            // The check uses the parent voucher type and the reference text as typed.
            var isDuplicate = stkJournalBAL.IsDuplicate(id, (short)ParentVoucherTypeEnum, txtRefNumber.Text);

            if (isDuplicate)
            {
                // A duplicate is reported both as a tooltip on the reference box and as a message,
                // and true is returned.
                string message = string.Format(GistResource.DuplicateRecordMessage, txtRefNumber.Text);
                txtRefNumber.ShowToolTip(message);
                ShowMessage(message);
            }

            return isDuplicate;
        }

        /// <summary>
        /// Save Button Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The click only calls Save.
            Save();
        }
        #endregion
    }
}

/*
 * Connects the sales entry control to its popup windows and fills grid rows from sales orders,
 * challans and barcode or serial scans. Most popups are built on first click, subscribed once,
 * reused afterwards and shown through the parent BaseWindow anchored to a text box. Their handlers
 * hide the popup, keep the result in a field such as counterId, advanceAdjustmentListEntity or
 * salesOtherDetailEntity, and move focus on. Grid rows carry a SelectedBatchAddionalInfo in
 * AdditionalInfo holding batch, godown, rates and serials. Filling a row is followed by
 * CalculateItemAmount for that row and, where totals change, CalculateSalesNetAmount.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.CommonUserControls;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Enums;
using RenneLia.CustomControls;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.EventArguments;
using RenneLia;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
        /// <summary>
        /// Resolves the voucher type chosen in txtVoucherType into selectedVoucherTypeEntity and
        /// then refreshes the POS state. When no id is selected nothing runs, so the previous
        /// entity stays in place.
        /// </summary>
        private void SetVoucherTypeEntity()
        {
            if (txtVoucherType.SelectedId != null && !string.IsNullOrEmpty(txtVoucherType.SelectedId.ToString()))
            {
                SystemOperationsSqlHelperBAL systemOperationsSqlHelperBAL = new SystemOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                // SelectedId is converted to its string form and parsed as a short, and
                // short.Parse throws on a non-numeric id. SetPOSVisibility and SetCashAccountPOS
                // run after this assignment because both read the new entity.
                selectedVoucherTypeEntity = systemOperationsSqlHelperBAL.GetVoucherType(short.Parse(txtVoucherType.SelectedId.ToString()));
                SetPOSVisibility();
                SetCashAccountPOS();
            }
        }

        /// <summary>
        /// Creates the POS payment panel at most once, and only when both the voucher type and the
        /// business are POS-enabled. Later calls just toggle its visibility, so switching voucher
        /// types never adds a second panel or duplicate event subscriptions.
        /// </summary>
        private void SetPOSVisibility()
        {
            if (selectedVoucherTypeEntity != null && selectedVoucherTypeEntity.IsPOS && SettingVariables.Business.IsPOS
                && salesPOSControl == null)
            {
                salesPOSControl = new ctlSalesPOSPayment();
                salesPOSControl.Dock = DockStyle.Fill;
                salesPOSControl.FinishPOSAccountSelection += new EventHandler<EventArguments.SaveEventArgs>(SalesPOSControl_FinishPOSAccountSelection);
                salesPOSControl.OnFocusPOS += new EventHandler<EventArguments.TextBoxOnFocusEventArgs>(SalesPOSControl_OnFocusPOS);
                pnlExpencesAndPOS.Controls.Add(salesPOSControl);
                salesPOSControl.NextFocusControl = txtSalesDiscount;
                salesPOSControl.BringToFront();
            }
            if (salesPOSControl != null)
            {
                // Visibility uses the same two conditions as creation, so the panel hides when a
                // non-POS voucher type is chosen later.
                salesPOSControl.Visible = selectedVoucherTypeEntity != null && selectedVoucherTypeEntity.IsPOS
                    && SettingVariables.Business.IsPOS;
            }
        }

        /// <summary>
        /// Each time the POS panel gains focus it is given the current salesNetTotal, so the bill
        /// amount it works with reflects grid edits made since it was last shown.
        /// </summary>
        void SalesPOSControl_OnFocusPOS(object sender, EventArguments.TextBoxOnFocusEventArgs e)
        {
            salesPOSControl.BillAmount = salesNetTotal;
        }

        void SalesPOSControl_FinishPOSAccountSelection(object sender, EventArguments.SaveEventArgs e)
        {
            // AdditionalInfo is unboxed as a decimal tender amount. Null or zero leaves
            // tenderAmount as it was and skips recalculation, while a tender of 500 is stored and
            // the net amount recomputed. Focus moves to the discount box in every case.
            if (e.AdditionalInfo != null && (decimal)e.AdditionalInfo != decimal.Zero)
            {
                tenderAmount = (decimal)e.AdditionalInfo;
                CalculateSalesNetAmount();
            }
            txtSalesDiscount.SetFocus();
        }

        /// <summary>
        /// Opens the customer's sales orders and challans popup. Without a selected customer the
        /// click only moves focus to the customer box. The popup is created and subscribed once and
        /// reused on later clicks.
        /// </summary>
        private void lblSalesOrder_Click(object sender, EventArgs e)
        {
            if (txtCustomer.SelectedId == null)
            {
                txtCustomer.SetFocus();
                return;
            }
            if (customerSalesOrdersChallanControl == null)
            {
                customerSalesOrdersChallanControl = new ctlCustomerSalesOrderChallans();
                customerSalesOrdersChallanControl.SaveEvent += new EventHandler<EventArguments.SaveEventArgs>(BuyerSalesOrdersChallanControl_SaveEvent);
                customerSalesOrdersChallanControl.CloseEvent += new EventHandler<EventArguments.WindowCloseEventArgs>(BuyerSalesOrdersChallanControl_CloseEvent);
                this.Controls.Add(customerSalesOrdersChallanControl);
            }
            ((BaseWindow)ParentForm).ShowPopup(customerSalesOrdersChallanControl, txtCustomer);
            // Binding happens after ShowPopup, with the customer id parsed as a Guid from
            // SelectedId; Guid.Parse throws if that value is not a GUID string.
            customerSalesOrdersChallanControl.BindSalesOrders(Guid.Parse(txtCustomer.SelectedId.ToString()), txtCustomer.Text);
            customerSalesOrdersChallanControl.Focus();
        }

        /// <summary>
        /// Closing the orders popup without saving adds no rows and returns focus to the customer
        /// box.
        /// </summary>
        private void BuyerSalesOrdersChallanControl_CloseEvent(object sender, EventArguments.WindowCloseEventArgs e)
        {
            ((BaseWindow)ParentForm).HidePopup();
            txtCustomer.SetFocus();
        }

        /// <summary>
        /// On OK or Yes, the list in AdditionalInfo is written into the grid one item per row. Each
        /// item fills the current last row and then appends a fresh empty row for the next one. For
        /// any other answer no rows are added, but totals are still recalculated, the popup hidden
        /// and focus returned to the customer box.
        /// </summary>
        private void BuyerSalesOrdersChallanControl_SaveEvent(object sender, EventArguments.SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                // The default godown is fetched once before the loop and used for every item that
                // has no godown of its own.
                Guid godownId = new GodownOperationsSqlHelperBAL(GlobalVariables.UserId,
                GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
                foreach (var detailEntity in (List<SalesOrderChallanItemEntity>)e.AdditionalInfo)
                {
                    // A null or empty GodownId falls back to the default. An item with GodownId
                    // null gets godownId, while one with a real id keeps its own.
                    Guid salesGodownId = (detailEntity.GodownId ?? Guid.Empty) == Guid.Empty ? godownId : detailEntity.GodownId.Value;
                    // This is always the last row, left empty by AddGridEmptyRow at the end of the
                    // previous iteration.
                    GridRow gridRow = grid.Rows[grid.Rows.Count - 1];
                    ctlGistTextBox ctlTextBoxControl = (ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject;
                    ctlTextBoxControl.Text = detailEntity.ProductName;
                    ctlTextBoxControl.SelectedId = detailEntity.ProductId;
                    ProductBatchEntity productBatchEntity = null;
                    // Without a batch id the product's default batch is used; otherwise that exact
                    // batch is loaded.
                    if ((detailEntity.BatchId ?? Guid.Empty) == Guid.Empty)
                    {
                        productBatchEntity = productSqlHelperBAL.GetProductDefaultBatch(detailEntity.ProductId);
                    }
                    else
                    {
                        productBatchEntity = productSqlHelperBAL.GetProductBatch(detailEntity.BatchId.Value);
                    }
                    SelectedBatchAddionalInfo selectedBatchAddionalInfo = new SelectedBatchAddionalInfo
                    {
                        BatchId = productBatchEntity.BatchId,
                        ProductId = productBatchEntity.ProductId,
                        BatchNumber = productBatchEntity.BatchNumber,
                        GodownId = salesGodownId
                    };
                    // The row holds this same instance, so setting ChallanItemId afterwards still
                    // reaches the row.
                    gridRow.AdditionalInfo = selectedBatchAddionalInfo;
                    if (detailEntity.IsChallan)
                    {
                        // Only challan items get a ChallanItemId; items that are not challans
                        // leave it unset.
                        selectedBatchAddionalInfo.ChallanItemId = detailEntity.Id;
                    }
                    ((ctlGistTextBox)gridRow.Cells[QuantityGridColumn].CellObject).Text = detailEntity.Quantity.ToString(SettingVariables.Business.AmountFormat);
                    ((ctlGistTextBox)gridRow.Cells[SalesRateGridColumn].CellObject).Text = detailEntity.Rate.ToString(SettingVariables.Business.AmountFormat);
                    if (SettingVariables.Sales.ShowDiscountColumn)
                    {
                        ((ctlGistTextBox)gridRow.Cells[DiscountGridColumn].CellObject).Text = detailEntity.DiscountPercentage.ToString(SettingVariables.Business.AmountFormat);
                    }
                    if (SettingVariables.Sales.ShowTaxColumn)
                    {
                        ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).Text = detailEntity.TaxPercentage.ToString(SettingVariables.Business.AmountFormat);
                    }
                    ((ctlGistTextBox)gridRow.Cells[AmountGridColumn].CellObject).Text = detailEntity.Amount.ToString(SettingVariables.Business.AmountFormat);
                    // The row amount is recalculated from the values just written, before the new
                    // empty row is added, so the calculation targets this row.
                    CalculateItemAmount(grid.Rows.Count - 1);
                    AddGridEmptyRow(false);
                }
            }
            CalculateSalesNetAmount();
            ((BaseWindow)ParentForm).HidePopup();
            txtCustomer.SetFocus();
        }

        /// <summary>
        /// Bind Selected or New Counter
        /// </summary>
        private void lblCounterName_Click(object sender, EventArgs e)
        {
            if (selectCounterControl == null)
            {
                selectCounterControl = new CommonUserControls.ctlSelectCounter();
                selectCounterControl.SelectCounterEvent += new EventHandler<EventArguments.SaveEventArgs>(SelectCounterControl_SelectCounterEvent);
                this.Controls.Add(selectCounterControl);
            }
            // Each opening marks the current counterId as the selected counter.
            selectCounterControl.SetSelected(counterId, false);
            ((BaseWindow)this.ParentForm).ShowPopup(selectCounterControl, txtInvoiceDate);
            selectCounterControl.Focus();
        }

        private void SelectCounterControl_SelectCounterEvent(object sender, EventArguments.SaveEventArgs e)
        {
            // Only an OK answer changes anything. The chosen counter id is parsed from e.Id, its
            // name is displayed and the popup is closed. The counter record is then updated with
            // the current time, user and this machine's host name. With any other answer the popup
            // stays shown.
            if (e.DialogAnswer == DialogResult.OK)
            {
                string machineName = System.Net.Dns.GetHostName();
                this.counterId = Guid.Parse(e.Id.ToString());
                this.SetCounterName(e.Text);
                ((BaseWindow)this.ParentForm).HidePopup();
                counterOperationsBAL.UpdateCounterOtherDetails(this.counterId, DateTime.Now, GlobalVariables.UserId, string.Empty, machineName);
                SetDefaultFocus();
            }
        }

        /// <summary>
        /// Shows inter or intra-state
        /// </summary>
        private void lblLocalOrInterstateSales_Click(object sender, EventArgs e)
        {
            // Both labels open the same address popup.
            lblStateAndTaxNumber_Click(sender, e);
        }

        /// <summary>
        /// Shows popup to edit the state
        /// </summary>
        private void lblStateAndTaxNumber_Click(object sender, EventArgs e)
        {
            // Reloads the selected customer's account on every click and passes it to
            // ShowAddressPopup. With no customer selected, or no account found, the click does
            // nothing.
            if (txtCustomer.SelectedId != null && !string.IsNullOrEmpty(txtCustomer.SelectedId.ToString()))
            {
                Guid customerId = Guid.Parse(Convert.ToString(txtCustomer.SelectedId));
                AccountEntity account = accountOperationsSqlHelperBAL.GetAccount(customerId, false, false);
                if (account != null)
                {
                    ShowAddressPopup(account);
                }
            }
        }

        private void pnlFooter_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblItemCessTotal_Click(object sender, EventArgs e)
        {

        }

        private void pnlProducts_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblBalanceOfTender_Click(object sender, EventArgs e)
        {

        }

        private void lblAdvanceAdjustment_Click(object sender, EventArgs e)
        {
            // Advance adjustment needs a customer; without one a message is shown and focus goes
            // back to the customer box.
            if (txtCustomer.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(txtCustomer.SelectedId)))
            {
                ShowMessage("Select Buyer/Customer before to Advance adjustment");
                txtCustomer.SetFocus();
                return;
            }
            if (taxAdvanceAdjustmentControl == null)
            {
                taxAdvanceAdjustmentControl = new CommonUserControls.ctlTaxAdvanceAdjustment();
                taxAdvanceAdjustmentControl.ControlCloseEvent += new EventHandler<EventArguments.WindowCloseEventArgs>(TaxAdvanceAdjustmentControl_ControlCloseEvent);
                taxAdvanceAdjustmentControl.SaveAccountEvent += new EventHandler<EventArguments.SaveEventArgs>(TaxAdvanceAdjustmentControl_SaveAccountEvent);
                this.Controls.Add(taxAdvanceAdjustmentControl);
            }
            ((BaseWindow)this.ParentForm).ShowPopup(taxAdvanceAdjustmentControl, txtNarration);
            // Each opening binds the popup to the voucher type, invoice number, date and customer,
            // and passes in the adjustments already held in advanceAdjustmentListEntity.
            taxAdvanceAdjustmentControl.BindAdvanceAdjustment(this.ParentVoucherTypeEnum, txtInvoiceNumber.Text, txtInvoiceDate.TextBoxDate, Guid.Parse(Convert.ToString(txtCustomer.SelectedId)), txtCustomer.Text, 0, advanceAdjustmentListEntity);
            taxAdvanceAdjustmentControl.Focus();
        }

        /// <summary>
        /// Closing without saving hides the popup and returns focus to the narration box, leaving
        /// advanceAdjustmentListEntity as it was.
        /// </summary>
        private void TaxAdvanceAdjustmentControl_ControlCloseEvent(object sender, EventArguments.WindowCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
            txtNarration.Focus();
        }

        /// <summary>
        /// The popup is hidden and the grid focused whatever the answer. Only OK replaces
        /// advanceAdjustmentListEntity with the control's current adjustments, so any other answer
        /// keeps the previous list.
        /// </summary>
        private void TaxAdvanceAdjustmentControl_SaveAccountEvent(object sender, EventArguments.SaveEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
            grid.Focus();
            if (e.DialogAnswer == DialogResult.OK)
            {
                advanceAdjustmentListEntity = taxAdvanceAdjustmentControl.GetAdvanceAdjustment();
            }
        }

        /// <summary>
        /// Puts a set of scanned serial numbers onto one grid row. The first serial picks the row
        /// through SelectBarCode, and if that returns -1 nothing changes. The row's serial list is
        /// then cleared and rebuilt from every entry, each marked IsOut. Finally the quantity is
        /// set before the row and invoice totals are recalculated.
        /// </summary>
        public void SetSerialNumbers(List<SerialNumberSearchEntity> serialsEntity, int quantity)
        {
            if (serialsEntity != null && serialsEntity.Count > 0)
            {
                SerialNumberSearchEntity serialNumberSearchEntity = serialsEntity[0];
                // SelectBarCode may itself fill the row, add a serial and append a following empty
                // row before the list is replaced here.
                int index = SelectBarCode(serialNumberSearchEntity);
                if (index != -1)
                {
                    GridRow row = grid.Rows[index];
                    SelectedBatchAddionalInfo selectedBatchAddionalInfo = row.AdditionalInfo == null ? new SelectedBatchAddionalInfo() : row.AdditionalInfo as SelectedBatchAddionalInfo;
                    if (selectedBatchAddionalInfo.SerialNumbers == null)
                        selectedBatchAddionalInfo.SerialNumbers = new List<ProductBatchSerialEntity>();
                    selectedBatchAddionalInfo.SerialNumbers.Clear();
                    foreach (SerialNumberSearchEntity serial in serialsEntity)
                    {
                        ProductBatchSerialEntity productBatchSerialEntity = new ProductBatchSerialEntity
                        {
                            BusinessId = SettingVariables.Business.BusinessId,
                            SerialNumber = serial.SerialNumber,
                            BatchId = serial.BatchId,
                            IsOut = true,
                            ProductId = serial.ProductId,
                            SerialId = serial.SerialId
                        };
                        selectedBatchAddionalInfo.SerialNumbers.Add(productBatchSerialEntity);
                    }
                    ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal = quantity;
                    CalculateItemAmount(index);
                    this.CalculateSalesNetAmount();
                }
            }
        }
        /// <summary>
        /// Selects the product based on the scanned barcode
        /// </summary>
        public int SelectBarCode(SerialNumberSearchEntity serialNumberSearchEntity)
        {
            // Returns -1 when no search entity is given, or when neither barcodes nor serial
            // numbers are enabled. Because && binds tighter than ||, enabling either feature is
            // enough to continue.
            if (!SettingVariables.Business.BarcodeAllowed && !SettingVariables.Product.EnableSerialNumber || serialNumberSearchEntity == null)
            {
                return -1;
            }
            bool isBatchExists = false;
            int index = 0;
            if (string.IsNullOrEmpty(serialNumberSearchEntity.SerialNumber))// If Not Serial number based then batch exists or not need to be checked
            {
                // Rows are counted including deleted ones, so index stays aligned with grid.Rows.
                // The loop breaks before incrementing, which leaves index on the matching row.
                foreach (GridRow gridRow in grid.Rows)
                {
                    if (!gridRow.IsDeleted)
                    {
                        SelectedBatchAddionalInfo selectedBatchAddionalInfo = gridRow.AdditionalInfo as SelectedBatchAddionalInfo;
                        if (selectedBatchAddionalInfo != null && selectedBatchAddionalInfo.BatchId == serialNumberSearchEntity.BatchId)
                        {
                            isBatchExists = true;
                            break;
                        }
                    }
                    index++;
                }
            }
            // With four rows and a batch match in row 1, index stays 1 and that row's quantity
            // grows. With no match, index becomes 3, the last row. A scan carrying a serial number
            // skips the search, so it always goes to the last row.
            index = isBatchExists ? index : grid.Rows.Count - 1;
            ctlGistTextBox ctlTextBoxControl = (ctlGistTextBox)grid.Rows[index].Cells[ProductNameGridColumn].CellObject;
            // If that last row already holds a product, a new empty row is appended and used
            // instead, so an existing item is not overwritten.
            if (!string.IsNullOrEmpty(ctlTextBoxControl.Text) && !isBatchExists)
            {
                GridRow newGridRow = AddGridEmptyRow(true);
                index = grid.Rows.Count - 1;
                ctlTextBoxControl = (ctlGistTextBox)newGridRow.Cells[ProductNameGridColumn].CellObject;
            }
            // When the batch is not found or has an empty id, the row is left unfilled and the
            // chosen index is still returned.
            ProductBatchEntity productBatchEntity = productSqlHelperBAL.GetProductBatch(serialNumberSearchEntity.BatchId);
            if (productBatchEntity != null && productBatchEntity.BatchId != Guid.Empty)
            {
                // LoadBuyerDiscount runs only when buyer-wise discounts are enabled and a customer
                // is selected, and it runs before the discount cell is set further down.
                if (SettingVariables.Product.BuyerWiseProductDiscount && txtCustomer.SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(txtCustomer.SelectedId)))
                {
                    LoadBuyerDiscount(Guid.Parse(Convert.ToString(txtCustomer.SelectedId)), productBatchEntity.ProductId);
                }
                SelectedBatchAddionalInfo selectedBatchAddionalInfo = grid.Rows[index].AdditionalInfo == null ? new SelectedBatchAddionalInfo() : grid.Rows[index].AdditionalInfo as SelectedBatchAddionalInfo;
                // A serial scan replaces the row's serial list with just that one serial.
                if (!string.IsNullOrEmpty(serialNumberSearchEntity.SerialNumber))
                {
                    List<ProductBatchSerialEntity> productBatchSerialEntityList = new List<ProductBatchSerialEntity>();
                    productBatchSerialEntityList.Add(new ProductBatchSerialEntity { SerialNumber = serialNumberSearchEntity.SerialNumber, BatchId = serialNumberSearchEntity.BatchId, BusinessId = serialNumberSearchEntity.BusinessId, ProductId = serialNumberSearchEntity.ProductId, SerialId = serialNumberSearchEntity.SerialId });
                    selectedBatchAddionalInfo.SerialNumbers = productBatchSerialEntityList;
                }
                ctlTextBoxControl.Text = productBatchEntity.ProductName;
                ctlTextBoxControl.SelectedId = productBatchEntity.ProductId;
                ctlGistTextBox qtyCtlTextBox = (ctlGistTextBox)grid.Rows[index].Cells[QuantityGridColumn].CellObject;
                // Quantity is increased by the BarCodeDefaultQuantity app setting rather than
                // replaced: with 2 already in the cell and a setting of 1, the cell becomes 3. A
                // missing setting converts to zero and leaves the quantity unchanged. The text is
                // then reformatted with the batch's quantity format.
                qtyCtlTextBox.TextBoxDecimal = qtyCtlTextBox.TextBoxDecimal + Convert.ToDecimal(ConfigurationManager.AppSettings["BarCodeDefaultQuantity"]);
                qtyCtlTextBox.Text = qtyCtlTextBox.TextBoxDecimal.ToString(productBatchEntity.QuantityFormat);
                if (SettingVariables.Sales.ShowTaxColumn)
                {
                    ctlGistTextBox taxCtlTextBox = (ctlGistTextBox)grid.Rows[index].Cells[TaxGridColumn].CellObject;
                    // Batch tax and discount percentages are written only into cells that are
                    // zero, so values already on a matched row are kept.
                    if (taxCtlTextBox.TextBoxDecimal == decimal.Zero)
                    {
                        taxCtlTextBox.Text = productBatchEntity.SalesTaxPercentage.ToString(SettingVariables.Business.AmountFormat);
                    }
                }
                if (SettingVariables.Sales.ShowDiscountColumn)
                {
                    ctlGistTextBox discountCtlTextBox = (ctlGistTextBox)grid.Rows[index].Cells[DiscountGridColumn].CellObject;
                    if (discountCtlTextBox.TextBoxDecimal == decimal.Zero)
                    {
                        discountCtlTextBox.Text = productBatchEntity.DiscountPercentage.ToString(SettingVariables.Business.AmountFormat);
                    }
                }

                ctlGistTextBox salesRateCtlTextBox = (ctlGistTextBox)grid.Rows[index].Cells[SalesRateGridColumn].CellObject;
                // With unit conversion on, the bulk rate column gets the rate GetSalesRate picks
                // from the bulk, B and C rates, and the plain rate column takes SalesRate
                // directly. Otherwise GetSalesRate picks from SalesRate, B and C. The chosen rates
                // are also stored on the row's additional info.
                if (SettingVariables.Product.ShowUnitConversation)
                {
                    ctlGistTextBox bulkSalesRateCtlTextBox = (ctlGistTextBox)grid.Rows[index].Cells[BulkSalesRateGridColumn].CellObject;
                    decimal bulkSalesRate = GetSalesRate(productBatchEntity.BulkSalesRate, productBatchEntity.SalesRateB, productBatchEntity.SalesRateC);
                    bulkSalesRateCtlTextBox.Text = bulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
                    salesRateCtlTextBox.Text = productBatchEntity.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                    selectedBatchAddionalInfo.SalesRate = productBatchEntity.SalesRate;
                    selectedBatchAddionalInfo.BulkSalesRate = bulkSalesRate;
                }
                else
                {
                    decimal salesRate = GetSalesRate(productBatchEntity.SalesRate, productBatchEntity.SalesRateB, productBatchEntity.SalesRateC);
                    salesRateCtlTextBox.Text = salesRate.ToString(SettingVariables.Business.AmountFormat);
                    selectedBatchAddionalInfo.SalesRate = salesRate;
                }

                ctlGistTextBox discountTextBox = SettingVariables.Sales.ShowDiscountColumn ? (ctlGistTextBox)grid.Rows[index].Cells[DiscountGridColumn].CellObject : null;
                // A nonzero buyerProductDiscount takes precedence, then a positive discount from
                // buyerDiscountEntity. With neither, the batch discount written earlier stays.
                if (discountTextBox != null && buyerProductDiscount != decimal.Zero)
                {
                    discountTextBox.Text = buyerProductDiscount.ToString(SettingVariables.Business.AmountFormat);
                }
                else if (discountTextBox != null && buyerDiscountEntity != null && buyerDiscountEntity.Discount.HasValue)
                {
                    if (buyerDiscountEntity.Discount.Value > decimal.Zero)
                        discountTextBox.Text = buyerDiscountEntity.Discount.Value.ToString(SettingVariables.Business.AmountFormat);
                }
                // The barcode cell is filled only if the row has that column.
                if (grid.Rows[index].Cells.ContainsKey(BarCodeColumn))
                {
                    ((ctlGistTextBox)grid.Rows[index].Cells[BarCodeColumn].CellObject).Text = productBatchEntity.BarCode;
                }
                if (SettingVariables.Business.ShowMRP)
                {
                    ((ctlGistTextBox)grid.Rows[index].Cells[MRPGridColumn].CellObject).Text = productBatchEntity.MRP.ToString(SettingVariables.Business.AmountFormat);
                }
                // These values are stored on the row whether or not the MRP column is shown. The
                // godown is always the default one here, unlike order and challan items, which
                // keep their own.
                selectedBatchAddionalInfo.MRP = productBatchEntity.MRP;
                selectedBatchAddionalInfo.PurchaseRate = productBatchEntity.PurchaseRate;
                selectedBatchAddionalInfo.BulkPurchaseRate = productBatchEntity.BulkPurchaseRate;
                selectedBatchAddionalInfo.BatchId = productBatchEntity.BatchId;
                selectedBatchAddionalInfo.GodownId = new GodownOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
                grid.Rows[index].AdditionalInfo = selectedBatchAddionalInfo;
                ShowBatchStock(ctlTextBoxControl, index, productBatchEntity.BatchId);
                CalculateItemAmount(index);
                GridRow gridRow;
                // The row after the scanned one is reused when it exists; otherwise an empty row
                // is appended. For example, filling the last of five rows (index 4) appends a
                // sixth. That row's product name box is what ApplyScheme receives.
                if (grid.Rows.Count - 1 > index)
                {
                    gridRow = grid.Rows[index + 1];
                }
                else
                {
                    gridRow = AddGridEmptyRow(true);
                }
                bool showAdditonalDetail = true;
                // With schemes enabled, the row amount and quantity go to ApplyScheme, using bulk
                // quantity when unit conversion is on. If ApplyScheme returns true the additional
                // detail window is skipped. Otherwise, and always when schemes are off, the window
                // is shown for the scanned row.
                if (SettingVariables.Business.EnableScheme)
                {
                    decimal amount = new decimal();
                    decimal quantity = new decimal();
                    string tempGrdColumn;
                    amount = (((ctlGistTextBox)grid.Rows[index].Cells[AmountGridColumn].CellObject).TextBoxDecimal);
                    tempGrdColumn = SettingVariables.Product.ShowUnitConversation ? BulkQuantityGridColumn : QuantityGridColumn;
                    quantity = (((ctlGistTextBox)grid.Rows[index].Cells[tempGrdColumn].CellObject).TextBoxDecimal);
                    showAdditonalDetail = !ApplyScheme(((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject), Guid.Parse(productBatchEntity.ProductId.ToString()), amount, quantity, index);
                }
                if (showAdditonalDetail)
                {
                    ShowSalesItemAdditionalDetailWindow(index, ctlTextBoxControl);
                }
            }
            // Returns the filled row's index, or the fallback row's index when the batch lookup
            // failed.
            return index;
        }

        /// <summary>
        /// Opens the product search popup for a grid row and records that row in RowIndex, so the
        /// selection handler knows where to write. Text in the row's barcode cell, when barcodes
        /// are allowed, is used as the initial search text in place of the product name.
        /// </summary>
        private void ShowSearchProductWindow(ctlGistTextBox txtProductNameTextBox)
        {
            string barCode = string.Empty;
            if (productSearchControl == null)
            {
                productSearchControl = new CommonUserControls.ctlProductSelectSearch();
                productSearchControl.SelectBatchEvent += new EventHandler<EventArguments.SaveEventArgs>(productSearchControl_SelectBatchEvent);
                productSearchControl.ControlCloseEvent += new EventHandler<EventArguments.WindowCloseEventArgs>(productSearchControl_ControlCloseEvent);
            }
            productSearchControl.RowIndex = txtProductNameTextBox.RowIndex;
            productSearchControl.Width = 750;
            productSearchControl.Height = 450;
            if (SettingVariables.Business.BarcodeAllowed && grid.Rows[txtProductNameTextBox.RowIndex].Cells.ContainsKey(BarCodeColumn))
            {
                barCode = ((ctlGistTextBox)grid.Rows[txtProductNameTextBox.RowIndex].Cells[BarCodeColumn].CellObject).Text;
            }
            ((BaseWindow)ParentForm).ShowPopup(productSearchControl, txtProductNameTextBox);
            productSearchControl.SetSearchText(string.IsNullOrEmpty(barCode) ? txtProductNameTextBox.Text : barCode);
            productSearchControl.Focus();
        }

        /// <summary>
        /// Closing the search popup only hides it; the row keeps whatever was typed.
        /// </summary>
        private void productSearchControl_ControlCloseEvent(object sender, EventArguments.WindowCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
        }

        /// <summary>
        /// Selects product selected by the user
        /// </summary>
        private void productSearchControl_SelectBatchEvent(object sender, EventArguments.SaveEventArgs e)
        {
            // The chosen batch is loaded by id. When it is found, the list is cleared, the popup
            // hidden and the product selected through SelectData in the product name box of the
            // row recorded in RowIndex. An empty id or unknown batch leaves the popup shown.
            if (e.Id != null && !string.IsNullOrEmpty(e.Id.ToString()))
            {
                Guid batchId = Guid.Parse(e.Id.ToString());
                ProductBatchEntity productBatchEntity = productSqlHelperBAL.GetProductBatch(batchId);
                if (productBatchEntity != null)
                {
                    productSearchControl.ClearListItems();
                    ((BaseWindow)this.ParentForm).HidePopup();
                    ((ctlGistTextBox)grid.Rows[productSearchControl.RowIndex].Cells[ProductNameGridColumn].CellObject).SelectData(productBatchEntity.ProductId, productBatchEntity.ProductName);
                }
            }
        }

        /// <summary>
        /// Showspopup of other details
        /// </summary>
        private void lblOtherDetails_Click(object sender, EventArgs e)
        {
            // Created once and reused; each opening rebinds it with the currently held
            // salesOtherDetailEntity.
            if (salesOtherDetailsControl == null)
            {
                salesOtherDetailsControl = new CommonUserControls.ctlInvoiceOtherDetails();
                salesOtherDetailsControl.SaveEvent += new EventHandler<EventArguments.SaveEventArgs>(salesOtherDetailsControl_SaveEvent);
                this.Controls.Add(salesOtherDetailsControl);
            }

            salesOtherDetailsControl.BindDetails(salesOtherDetailEntity);
            ((BaseWindow)ParentForm).ShowPopup(salesOtherDetailsControl, txtNarration);
            salesOtherDetailsControl.Focus();
        }

        /// <summary>
        /// Bind Additional details to Invoice
        /// </summary>
        private void salesOtherDetailsControl_SaveEvent(object sender, EventArguments.SaveEventArgs e)
        {
            // Any answer other than Cancel takes AdditionalInfo as the new
            // InvoiceOtherDetailEntity. The popup is hidden and focus goes to the narration box in
            // every case.
            if (e.DialogAnswer != DialogResult.Cancel)
            {
                salesOtherDetailEntity = (InvoiceOtherDetailEntity)e.AdditionalInfo;
            }
            ((BaseWindow)this.ParentForm).HidePopup();
            txtNarration.SetFocus();
        }
    }
}

/*
 * Fills a sales grid row from a chosen product batch when barcode entry is enabled, and falls back
 * to a popup product search when no batch is given. Picking a batch in that popup loops back into
 * the same row-filling path, or just selects the product when barcodes are off. Filling a row sets
 * quantity, rate, discount, barcode and batch details, then recalculates the amount and moves
 * focus to the next empty row. It may also apply a scheme or open an item detail window. Other
 * handlers recompute the net amount after expenses change, show and save an other-details popup,
 * load the voucher type from the selected id, and release components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;

using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls;
using RenneLia.Core.CustomControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.CommonUserControls.Classes;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.Master.Account.Entities;
using RenneLia.BAL.SystemBAL;
using RenneLia.CommonEntities;
using RenneLia.BAL.Inventory.Vouchers;



namespace InventoryControls.SalesControls
{
    public partial class ctlSales : InventoryControls.InventoryControlBase
    {
        #region Common Methods for Barcode

        private void SelectBarCode(ctlGistTextBox normalTextBox, ProductBatchEntity prouductBatch)
        {
            // When barcodes are disabled nothing happens at all, not even the search fallback.
            if (!SettingVariables.Business.BarcodeAllowed)
                return;

            // A batch whose BatchId is Guid.Empty counts as no batch and goes to the product
            // search window.
            if (prouductBatch != null && prouductBatch.BatchId != Guid.Empty)
            {
                // Reuses the row's existing additional info so values set earlier on this row are
                // kept; a new object is made only when none exists.
                var additionalInfo = grid.Rows[normalTextBox.RowIndex].AdditionalInfo == null ? new BatchInfo.SelectedBatchAddionalInfo() : grid.Rows[normalTextBox.RowIndex].AdditionalInfo as BatchInfo.SelectedBatchAddionalInfo;

                normalTextBox.Text = prouductBatch.ProductName;
                normalTextBox.SelectedId = prouductBatch.ProductId;

                ctlGistTextBox Qty = (ctlGistTextBox)grid.Rows[normalTextBox.RowIndex].Cells["Quantity"].CellObject;
                // The configured default quantity is written only when the quantity is zero, so a
                // quantity the user already typed is kept.
                if (Qty.TextBoxDecimal == 0)
                {
                    Qty.Text = ConfigurationManager.AppSettings["BarCodeDefaultQuantity"];
                }

                ctlGistTextBox txtSalesRate = (ctlGistTextBox)grid.Rows[normalTextBox.RowIndex].Cells[SalesRateGridColumn].CellObject;

                // The rate picked from the batch's three rate values is both displayed and stored
                // in the row's additional info below.
                var salesRate = GetSalesRate(prouductBatch.SalesRate, prouductBatch.SalesRateB, prouductBatch.SalesRateC);
                txtSalesRate.Text = salesRate.ToString(SettingVariables.Business.AmountFormat);
                ctlGistTextBox txtDiscount = null;
                // The discount cell is looked up only when the discount column is shown; otherwise
                // txtDiscount stays null and the discount step is skipped.
                if (SettingVariables.Sales.ShowDiscountColumn)
                    txtDiscount = (ctlGistTextBox)grid.Rows[normalTextBox.RowIndex].Cells[DiscountGridColumn].CellObject;

                // The buyer discount is written only when it has a value above zero; otherwise the
                // cell keeps whatever it held.
                if (txtDiscount != null && buyerDiscountEntity != null && buyerDiscountEntity.Discount.HasValue && buyerDiscountEntity.Discount.Value > 0)
                {
                    txtDiscount.Text = buyerDiscountEntity.Discount.Value.ToString(SettingVariables.Business.AmountFormat);
                }

                ctlGistTextBox txtBarCOde = (ctlGistTextBox)grid.Rows[normalTextBox.RowIndex].Cells[BarCodeColumn].CellObject;
                txtBarCOde.Text = prouductBatch.BarCode;

                additionalInfo.MRP = prouductBatch.MRP;
                additionalInfo.PurchaseRate = prouductBatch.PurchaseRate;
                additionalInfo.SalesRate = salesRate;
                additionalInfo.BatchId = prouductBatch.BatchId;
                // The godown is reset to the default godown on every selection, fetched through a
                // new operations object.
                additionalInfo.GodownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
                // Assigning back is needed when a new info object was created above.
                grid.Rows[normalTextBox.RowIndex].AdditionalInfo = additionalInfo;
                ShowBatchStock(normalTextBox, normalTextBox.RowIndex, prouductBatch.BatchId);

                // Runs after quantity and rate are set so the amount uses the new values.
                CalculateItemAmount(normalTextBox.RowIndex);

                GridRow newRow;

                // With 3 rows and the current row at index 1, row 2 is reused; at index 2 no
                // following row exists, so a new empty row is added.
                if (grid.Rows.Count - 1 > normalTextBox.RowIndex)//already Empty Row Exists
                    newRow = grid.Rows[normalTextBox.RowIndex + 1];
                else//create new Empty row
                    newRow = AddGridEmptyRow();

                // Cleared before focus is set explicitly below.
                normalTextBox.NextFocusControl = null;
                // A zero or negative batch rate sends focus to the rate cell for manual entry
                // instead of the next row.
                if (prouductBatch.SalesRate <= 0)
                    txtSalesRate.SetFocus();
                else
                {
                    var nextFocus = (ctlGistTextBox)newRow.Cells[ProductNameGridColumn].CellObject;
                    nextFocus.SetFocus();
                }

                // ApplyScheme's result is inverted, so the detail window opens when schemes are
                // disabled or ApplyScheme returns false.
                bool schemeApplied = true;
                if (SettingVariables.Business.EnableScheme)
                {
                    var amount = ((ctlGistTextBox)grid.Rows[normalTextBox.RowIndex].Cells[AmountGridColumn].CellObject).TextBoxDecimal;
                    var qty = ((ctlGistTextBox)grid.Rows[normalTextBox.RowIndex].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                    schemeApplied = !ApplyScheme((ctlGistTextBox)newRow.Cells[ProductNameGridColumn].CellObject, Guid.Parse(prouductBatch.ProductId.ToString()), amount, qty, normalTextBox.RowIndex);
                }
                if (schemeApplied)
                    ShowSalesItemAdditionalDetailWindow(normalTextBox.RowIndex, normalTextBox);

            }

            //no batches
            else
            {
                ShowSearchProductWindow(normalTextBox);
            }

        }

        /// <summary>
        /// Show Custom Search Product List
        /// </summary>
        /// <param name="txtProductNameTextBox"></param>
        private void ShowSearchProductWindow(ctlGistTextBox txtProductNameTextBox)
        {
            var barCode = string.Empty;
            // Created once and reused, so the event handlers are attached only once.
            if (productSearchControl == null)
            {
                productSearchControl = new ctlProductSelectSearch();
                productSearchControl.SelectBatchEvent += productSearchControl_SelectBatchEvent;
                productSearchControl.ControlCloseEvent += productSearchControl_ControlCloseEvent;
            }
            // Remembers the row so the selection handler knows which row to fill.
            productSearchControl.RowIndex = txtProductNameTextBox.RowIndex;
            productSearchControl.Width = 750;
            productSearchControl.Height = 450;
            if (SettingVariables.Business.BarcodeAllowed)
            {
                var barCOdeCell = (ctlGistTextBox)grid.Rows[txtProductNameTextBox.RowIndex].Cells[BarCodeColumn].CellObject;
                barCode = barCOdeCell.Text;

            }
            ((RenneLia.BaseWindow)ParentForm).ShowPopup(productSearchControl, txtProductNameTextBox);
            // The search starts from the barcode cell's text when it is not empty, else from the
            // product name text.
            productSearchControl.SetSearchText(string.IsNullOrEmpty(barCode) ? txtProductNameTextBox.Text : barCode);
        }

        void productSearchControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((RenneLia.BaseWindow)ParentForm).HidePopup();
        }

        void productSearchControl_SelectBatchEvent(object sender, SaveEventArgs e)
        {
            // A null or empty id is ignored; Guid.Parse throws if the id text is not a GUID.
            if (e.Id != null && !string.IsNullOrEmpty(e.Id.ToString()))
            {
                var productId = Guid.Parse(e.Id.ToString());
                // If no batch comes back, the popup stays open and the row is left unchanged.
                var prouductBatch = productOperations.GetProductBatch(productId);
                if (prouductBatch != null)
                {
                    // The list is cleared and the popup hidden before the row is filled, since
                    // filling may reopen the search.
                    productSearchControl.ClearListItems();
                    ((RenneLia.BaseWindow)ParentForm).HidePopup();

                    ctlGistTextBox txtProductName = (ctlGistTextBox)grid.Rows[productSearchControl.RowIndex].Cells[ProductNameGridColumn].CellObject;
                    if (SettingVariables.Business.BarcodeAllowed)
                    {
                        // If the returned batch has an empty BatchId, SelectBarCode reopens the
                        // search window for the same row.
                        SelectBarCode(txtProductName, prouductBatch);
                    }
                    else
                        txtProductName.SelectData(prouductBatch.ProductId, prouductBatch.ProductName);
                }
            }
        }
        #endregion
        void expencesEntryControl_AfterUpdateClick(object sender, ExpencesAfterUpdateEventArgs e)
        {
            // Recomputes the net amount each time the expenses popup reports an update.
            CalculateSalesNetAmount();
        }

        private List<PurchaseSalesExpenceEntity> Expences
        {
            // Expenses are worked out against the current basicTotal on every read, not cached.
            get { return expencesEntryControl.GetExpences(basicTotal); }
        }
        void lblOtherDetails_Click(object sender, EventArgs e)
        {
            // Created once, added to this control's Controls, and subscribed only once.
            if (salesOtherDetailsControl == null)
            {
                salesOtherDetailsControl = new ctlInvoiceOtherDetails();
                salesOtherDetailsControl.SaveEvent += salesOtherDetailsControl_SaveEvent;
                Controls.Add(salesOtherDetailsControl);
            }
            // Rebinds the stored entity on each open so the popup shows the last saved details.
            salesOtherDetailsControl.BindDetails(salesOtherDetailEntity);

            ((RenneLia.BaseWindow)ParentForm).ShowPopup(salesOtherDetailsControl, txtNarration);
            salesOtherDetailsControl.Focus();
        }

        void salesOtherDetailsControl_SaveEvent(object sender, SaveEventArgs e)
        {
            // On Cancel the previous entity is kept; the popup is hidden and focus returns to the
            // narration either way.
            if (e.DialogAnswer != System.Windows.Forms.DialogResult.Cancel)
            {
                salesOtherDetailEntity = (InvoiceOtherDetailEntity)e.AdditionalInfo;
            }
            ((RenneLia.BaseWindow)ParentForm).HidePopup();
            txtNarration.SetFocus();
        }

        private void SetVoucherTypeEntity()
        {
            // Runs only when a voucher type id is selected, otherwise the previous entity stays;
            // short.Parse throws if the id is not a valid short.
            if (txtVoucherType.SelectedId != null && !string.IsNullOrEmpty(txtVoucherType.SelectedId.ToString()))
            {
                selectedVoucherTypeEntity = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                    GetVoucherType(short.Parse(txtVoucherType.SelectedId.ToString()));
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

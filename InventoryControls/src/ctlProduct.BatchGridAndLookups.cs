/*
 * Handles the opening-stock grid of the product entry control and the lookup lists its text boxes
 * pick from. When a grid cell is edited, the handler checks the rates against each other and
 * recomputes the row's opening value as stock times purchase rate plus bulk stock times bulk
 * purchase rate. It then refreshes the total in a label and adds a blank row when the product can
 * hold several rows. LoadBatch fills the grid from stored openings, and SetControlVisibility shows
 * or hides fields according to the business and product settings. Leaving the name box starts a
 * background load: DoLoadAsyncRecords checks for a duplicate name and fills the lookup list
 * fields, and LoadAsyncRecords_Completed binds those lists to the text boxes afterwards.
 * ClearInput resets every field and the grid for a new entry.
 */
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.CommonUserControls;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia;
using SourceGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace InventoryControls
{
    public partial class ctlProduct : InventoryControlBase
    {
        #region Control Events

        /// <summary>
        /// Runs after a grid cell has passed validation. It does four things in order: checks the
        /// rates, recomputes the row's opening value, updates the total, and adds a trailing row if
        /// needed.
        /// </summary>
        private void batchGrid_AfterValueChanged(object sender, RenneLia.EventArguments.TextValueAfterValidateEventArgs e)
        {
            if (e.IsValueChanged)
            {
                // The rate checks run only when one of the three rate columns actually changed.
                if ((e.ColumnName == PurRateColumnName) || (e.ColumnName == SalesRateColumnName) || (e.ColumnName == MRPColumnName))
                {
                    var purRateTxt = ((ctlGistTextBox)batchGrid.Rows[e.RowIndex].Cells[PurRateColumnName].CellObject);
                    var salesRateTxt = ((ctlGistTextBox)batchGrid.Rows[e.RowIndex].Cells[SalesRateColumnName].CellObject);
                    // Warns when the purchase rate is above the sales rate, for example purchase
                    // 120 against sales 100. An empty sales rate raises no warning, because it
                    // reads as zero.
                    if ((purRateTxt.TextBoxDecimal > salesRateTxt.TextBoxDecimal) && !string.IsNullOrEmpty(salesRateTxt.Text))
                    {
                        batchGrid.CellValidationMessage(e.TextBoxControl, GistResource.ReCheckSalesPurRate);
                    }
                    else
                    {
                        batchGrid.CellValidationMessageClear();
                    }

                    // The MRP check only runs when MRP is shown. It runs after the purchase check
                    // on the same cell, so its message or clear call is the last one applied.
                    if (SettingVariables.Business.ShowMRP)
                    {
                        var mrpTxt = ((ctlGistTextBox)batchGrid.Rows[e.RowIndex].Cells[MRPColumnName].CellObject);
                        if (salesRateTxt.TextBoxDecimal > mrpTxt.TextBoxDecimal)
                        {
                            batchGrid.CellValidationMessage(e.TextBoxControl, GistResource.ReCheckMRPSalesRate);
                        }
                        else
                        {
                            batchGrid.CellValidationMessageClear();
                        }
                    }
                }
            }

            // This block is not gated by IsValueChanged, so the value is recomputed even when the
            // cell is left without a change. Example: stock 10 at rate 5, plus bulk stock 2 at
            // bulk rate 30, gives 50 + 60 = 110.
            if ((string.Compare(e.ColumnName, OpeningStockColumnName) == 0) || (string.Compare(e.ColumnName, PurRateColumnName) == 0) || (string.Compare(e.ColumnName, BulkPurRateColumnName) == 0) || (string.Compare(e.ColumnName, BulkOpeningStockColumnName) == 0))
            {
                var bulkPurchaseRate = 0m;
                var bulkOpeningStock = 0m;
                var stock = ((ctlGistTextBox)batchGrid.Rows[e.RowIndex].Cells[OpeningStockColumnName].CellObject).TextBoxDecimal;
                var purchseRate = ((ctlGistTextBox)batchGrid.Rows[e.RowIndex].Cells[PurRateColumnName].CellObject).TextBoxDecimal;
                // The bulk columns exist only in some grid layouts. When they are missing, their
                // terms stay at zero and the value becomes plain stock times purchase rate.
                if (batchGrid.Rows[e.RowIndex].Cells.ContainsKey(BulkPurRateColumnName))
                {
                    bulkPurchaseRate = ((ctlGistTextBox)batchGrid.Rows[e.RowIndex].Cells[BulkPurRateColumnName].CellObject).TextBoxDecimal;
                }
                if (batchGrid.Rows[e.RowIndex].Cells.ContainsKey(BulkOpeningStockColumnName))
                {
                    bulkOpeningStock = ((ctlGistTextBox)batchGrid.Rows[e.RowIndex].Cells[BulkOpeningStockColumnName].CellObject).TextBoxDecimal;
                }

                var value = (stock * purchseRate) + (bulkOpeningStock * bulkPurchaseRate);
                // A zero result leaves the opening value cell as it was, so an amount typed by
                // hand or loaded from the database is not wiped, unless the stock or rate just
                // edited was itself changed to zero.
                if ((value != 0) || (e.IsValueChanged && e.TextBoxControl.TextBoxDecimal == 0))
                {
                    ((ctlGistTextBox)batchGrid.Rows[e.RowIndex].Cells[OpeningValueColumnName].CellObject).Text = value.ToString(SettingVariables.Business.AmountFormat);
                }
            }

            // The total is rebuilt from every row, so it must come after the opening value cell
            // has been updated above.
            if (e.IsValueChanged)
            {
                CalculateTotal();
            }

            // Applies only to the last row, and again does not depend on whether the value
            // changed. The new blank row becomes the last row, so the grid keeps a free line for
            // the next entry.
            if (e.RowIndex == batchGrid.Rows.Count - 1)
            {
                if ((string.Compare(e.ColumnName, OpeningStockColumnName) == 0) || (string.Compare(e.ColumnName, SalesRateColumnName) == 0) || (string.Compare(e.ColumnName, BulkSalesRateColumnName) == 0))
                {
                    // Extra rows make sense only when the product tracks batch, color or size, or
                    // when godowns are in use. Otherwise a product keeps a single opening row.
                    if ((SettingVariables.Product.IsBatchAllowed && txtMaintainBatch.TextBoxBoolean) || (SettingVariables.Product.IsColorAllowed && txtMaintainColor.TextBoxBoolean) || (SettingVariables.Product.IsSizeAllowed && txtMaintainSize.TextBoxBoolean) || SettingVariables.Business.MultipleGodownAllowed)
                    {
                        AddEmptyRow(Guid.Empty);
                    }
                }
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Sums the opening value cells of all rows into the totalValue field and shows the result.
        /// Every row must have the opening stock and opening value cells, because they are read by
        /// key without a ContainsKey check.
        /// </summary>
        private void CalculateTotal()
        {
            var totalStock = 0m;
            totalValue = 0;
            foreach (var row in batchGrid.Rows)
            {
                totalStock += ((ctlGistTextBox)row.Cells[OpeningStockColumnName].CellObject).TextBoxDecimal;
                totalValue += ((ctlGistTextBox)row.Cells[OpeningValueColumnName].CellObject).TextBoxDecimal;
            }
            // The label text is built here, and ClearInput empties it again.
            lblTotalOpeningValue.Text = string.Format("Opening Value: {0}", totalValue.ToString(SettingVariables.Business.AmountFormat));
        }

        /// <summary>
        /// Rebuilds the grid from stored openings. A null list leaves the grid as it is. Otherwise
        /// the columns are rebuilt by BindBatchGrid, the old rows are cleared, and one row is added
        /// per opening.
        /// </summary>
        private void LoadBatch(List<ProductBatchOpeningEntity> lstBatch)
        {
            if (lstBatch != null)
            {
                BindBatchGrid();
                if (lstBatch != null)
                {
                    batchGrid.ClearRows();
                    int rowIndex = 0;
                    foreach (var opening in lstBatch)
                    {
                        rowIndex++;
                        // The row is created with the opening's id, and its Tag holds the batch
                        // id.
                        var row = AddEmptyRow(opening.OpeningId);
                        row.Tag = opening.BatchId;
                        // The grid's columns depend on the settings, so each field is written only
                        // when its cell exists in this layout.
                        if (row.Cells.ContainsKey(BatchColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[BatchColumnName].CellObject).Text = opening.BatchNumber;
                            ((ctlGistTextBox)row.Cells[BatchColumnName].CellObject).SelectedId = opening.BatchId;
                        }
                        if (row.Cells.ContainsKey(ExpDateColumnName))
                        {
                            // Dates are shown as two-digit month and year, so the day of the
                            // stored date is not shown.
                            if (opening.ExpDate.HasValue)
                            {
                                ((ctlGistTextBox)row.Cells[ExpDateColumnName].CellObject).Text = opening.ExpDate.Value.ToString("MM/yy");
                            }
                        }
                        if (row.Cells.ContainsKey(BarCodeColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[BarCodeColumnName].CellObject).Text = opening.BarCode;
                        }
                        if (row.Cells.ContainsKey(GodownColumnName))
                        {
                            // A lookup cell gets its text and id together, and only when a name is
                            // present. An opening without a godown leaves the cell blank rather
                            // than holding an id with no text.
                            if (!string.IsNullOrEmpty(opening.GodownName))
                            {
                                ((ctlGistTextBox)row.Cells[GodownColumnName].CellObject).Text = opening.GodownName;
                                ((ctlGistTextBox)row.Cells[GodownColumnName].CellObject).SelectedId = opening.GodownId;
                            }
                        }
                        if (row.Cells.ContainsKey(RackColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[RackColumnName].CellObject).Text = opening.Rack;
                        }
                        if (row.Cells.ContainsKey(PurRateColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[PurRateColumnName].CellObject).Text = opening.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                        }
                        if (row.Cells.ContainsKey(SalesRateColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[SalesRateColumnName].CellObject).Text = opening.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                        }
                        if (row.Cells.ContainsKey(SalesRateBColumnName))
                        {
                            // The second and third sales rates are optional. When they are null
                            // the cell stays empty instead of showing zero.
                            if (opening.SalesRateB.HasValue)
                            {
                                ((ctlGistTextBox)row.Cells[SalesRateBColumnName].CellObject).Text = opening.SalesRateB.Value.ToString(SettingVariables.Business.AmountFormat);
                            }
                        }
                        if (row.Cells.ContainsKey(SalesRateCColumnName))
                        {
                            if (opening.SalesRateC.HasValue)
                            {
                                ((ctlGistTextBox)row.Cells[SalesRateCColumnName].CellObject).Text = opening.SalesRateC.Value.ToString(SettingVariables.Business.AmountFormat);
                            }
                        }
                        if ((row.Cells.ContainsKey(ColorColumnName)))
                        {
                            if (!string.IsNullOrEmpty(opening.ColorName))
                            {
                                ((ctlGistTextBox)row.Cells[ColorColumnName].CellObject).Text = opening.ColorName;
                                ((ctlGistTextBox)row.Cells[ColorColumnName].CellObject).SelectedId = opening.ColorId;
                            }
                        }
                        if ((row.Cells.ContainsKey(SizeColumnName)))
                        {
                            if (!string.IsNullOrEmpty(opening.SizeName))
                            {
                                ((ctlGistTextBox)row.Cells[SizeColumnName].CellObject).Text = opening.SizeName;
                                ((ctlGistTextBox)row.Cells[SizeColumnName].CellObject).SelectedId = opening.SizeId;
                            }
                        }
                        if (row.Cells.ContainsKey(BulkPurRateColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[BulkPurRateColumnName].CellObject).Text = opening.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                        }
                        if (row.Cells.ContainsKey(BulkSalesRateColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[BulkSalesRateColumnName].CellObject).Text = opening.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
                        }

                        // Quantities use the opening's own QuantityFormat, while rates and amounts
                        // use the business amount format.
                        if (row.Cells.ContainsKey(BulkOpeningStockColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[BulkOpeningStockColumnName].CellObject).Text = opening.BulkOpeningQuantity.ToString(opening.QuantityFormat);
                        }

                        if (row.Cells.ContainsKey(OpeningStockColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[OpeningStockColumnName].CellObject).Text = opening.OpeningQuantity.ToString(opening.QuantityFormat);
                        }
                        // The stored amount is shown as it is. It is recomputed only when a stock
                        // or purchase rate cell is edited later.
                        if (row.Cells.ContainsKey(OpeningValueColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[OpeningValueColumnName].CellObject).Text = opening.Amount.ToString(SettingVariables.Business.AmountFormat);
                        }
                        if (row.Cells.ContainsKey(MfgDateColumnName))
                        {
                            if (opening.MfgDate.HasValue)
                            {
                                ((ctlGistTextBox)row.Cells[MfgDateColumnName].CellObject).Text = opening.MfgDate.Value.ToString("MM/yy");
                            }
                        }
                        if (row.Cells.ContainsKey(MRPColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[MRPColumnName].CellObject).Text = opening.MRP.ToString(SettingVariables.Business.AmountFormat);
                        }
                        if (row.Cells.ContainsKey(PTRColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[PTRColumnName].CellObject).Text = opening.PTR.ToString(SettingVariables.Business.AmountFormat);
                        }
                        if (row.Cells.ContainsKey(DealColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[DealColumnName].CellObject).Text = opening.Deal;
                        }
                        // An opening without a date shows the year start date in the business date
                        // format.
                        if (row.Cells.ContainsKey(OpeningDateColumnName))
                        {
                            ((ctlGistTextBox)row.Cells[OpeningDateColumnName].CellObject).Text = opening.OpeningDate.HasValue ? opening.OpeningDate.Value.ToString(SettingVariables.Business.DateFormat) : GlobalVariables.YearStartDate.ToString(SettingVariables.Business.DateFormat);
                        }
                    }
                    // A trailing blank row is added when nothing was loaded, so the grid always
                    // has a row to type into, or when the product can hold several rows.
                    if ((lstBatch.Count == 0) || (SettingVariables.Product.IsBatchAllowed && txtMaintainBatch.TextBoxBoolean) || (SettingVariables.Product.IsColorAllowed && txtMaintainColor.TextBoxBoolean) || (SettingVariables.Product.IsSizeAllowed && txtMaintainSize.TextBoxBoolean) || SettingVariables.Business.MultipleGodownAllowed)
                    {
                        AddEmptyRow(Guid.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides product fields according to the settings. It also forces the Y/N flag of
        /// each disabled feature to false, so a hidden field never keeps a true value that would
        /// later be read.
        /// </summary>
        public void SetControlVisibility()
        {
            txtMaintainBatch.Visible = SettingVariables.Product.IsBatchAllowed;
            txtRackWiseStock.Visible = SettingVariables.Business.RackInventoryAllowed;
            txtMaintainColor.Visible = SettingVariables.Product.IsColorAllowed;
            txtMaintainSize.Visible = SettingVariables.Product.IsSizeAllowed;
            // The batch flag's label uses the batch caption from the settings, for example
            // "Maintain {caption} Y/N".
            txtMaintainBatch.Label = string.Format("Maintain {0} Y/N", SettingVariables.Product.BatchCaption);
            // Composition and expiry date appear only when both batch and expiry features are
            // allowed.
            txtComposition.Visible = SettingVariables.Product.IsBatchAllowed && SettingVariables.Product.IsExpiryDateAllowed;
            txtExpiryDate.Visible = SettingVariables.Product.IsBatchAllowed && SettingVariables.Product.IsExpiryDateAllowed;
            txtBulkUnit.Visible = SettingVariables.Product.ShowUnitConversation;
            txtUnitConversionRate.Visible = SettingVariables.Product.ShowUnitConversation;
            lblConversionHint.Visible = SettingVariables.Product.ShowUnitConversation;
            // With batches off, expiry is turned off as well. With batches on but expiry not
            // allowed, only the expiry flag is cleared.
            if (!SettingVariables.Product.IsBatchAllowed)
            {
                txtMaintainBatch.TextBoxBoolean = false;
                txtExpiryDate.TextBoxBoolean = false;
            }
            else
                if (!SettingVariables.Product.IsExpiryDateAllowed)
                {
                    txtExpiryDate.TextBoxBoolean = false;
                }
            if (!SettingVariables.Product.IsColorAllowed)
            {
                txtMaintainColor.TextBoxBoolean = false;
            }
            if (!SettingVariables.Product.IsSizeAllowed)
            {
                txtMaintainSize.TextBoxBoolean = false;
            }
            if (!SettingVariables.Business.RackInventoryAllowed)
            {
                txtRackWiseStock.TextBoxBoolean = false;
            }
        }

        /// <summary>
        /// Reloads the godown, color and size lists into fields without binding them to any
        /// control. ClearInput calls it, so each new entry works with current lists.
        /// </summary>
        private void RefreshColorSizeGodown()
        {
            var godownOp = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstGodown = godownOp.List();
            var colorOp = new ColorOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstColor = colorOp.List();
            var sizeOp = new SizeOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstSize = sizeOp.List();
        }

        /// <summary>
        /// Shows any name format message at once. The background load then checks for duplicates
        /// and may replace that message when it completes.
        /// </summary>
        private void txtProductName_OnLeave(object sender, RenneLia.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            ShowMessage(ValidateInput.IsInvalidNameInput(txtProductName.Text));
            // Load through background worker
            LoadAsync(txtProductName.Text);
        }

        #region Refresh Binding List
        /// <summary>
        /// Reloads groups from the data layer, rebinds the group box and hides its popup list.
        /// </summary>
        public void RefreshGroupBindList()
        {
            var productGroupOp = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstProductGroup = productGroupOp.List();
            txtGroupName.BindProductGroup(lstProductGroup, false);
            listviewGroup.Visible = false;
        }

        public void RefreshCategoryBindList()
        {
            
        }

        /// <summary>
        /// Reloads manufacturers and rebinds them. This binding passes true as its flag, while the
        /// group and unit bindings pass false.
        /// </summary>
        public void RefreshMfdBindList()
        {
            var mfdOp = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstMfd = mfdOp.List();
            txtManufacturer.BindMFD(lstMfd, true);
            listviewMfd.Visible = false;
        }

        /// <summary>
        /// One unit list feeds both the unit box and the bulk unit box, and both popup lists are
        /// hidden.
        /// </summary>
        public void RefreshUnitBindList()
        {
            var unitOp = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstUnit = unitOp.List();
            txtUnit.BindUnit(lstUnit, false);
            txtBulkUnit.BindUnit(lstUnit, false);
            listviewUnit1.Visible = false;
            listviewBulkUnit.Visible = false;
        }
        #endregion

        /// <summary>
        /// Runs on the background worker and only fills fields; no control is touched here. The
        /// binding happens in LoadAsyncRecords_Completed. e.Argument carries the product name
        /// passed to LoadAsync.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // A null Id, as for a new product, becomes Guid.Empty. A non-null Id must convert to a
            // string that Guid.Parse accepts.
            Guid id = Id == null ? Guid.Empty : Guid.Parse(Convert.ToString(Id));
            var op = new ProductOperationsBAL(GlobalVariables.UserId,
                GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The record's own id is passed along with the name, so editing a product is not
            // reported as a duplicate of itself.
            IsDuplicate = op.IsDuplicateProductName(id, Convert.ToString(e.Argument));

            var productGroupOp = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstProductGroup = productGroupOp.List();

            var unitOp = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstUnit = unitOp.List();

            var mfdOp = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstMfd = mfdOp.List();

            var systemOp = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstPurTaxType = systemOp.GetProductTaxTypeForPurchase();
            lstSalesTaxType = systemOp.GetProductTaxTypeForSales();

            // The base worker step runs after this control's lists are loaded.
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// Runs once the worker has finished. The duplicate message is shown or hidden only when
        /// the worker raised no error, but the lists are bound in every case, using whatever they
        /// hold.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (IsDuplicate)
                {
                    ShowMessage(string.Format(GistResource.DuplicateRecordMessage, txtProductName.Text));
                }
                else
                {
                    HideMessage();
                }
            }

            // The unit list is bound to both unit boxes. The sales and purchase tax type lists
            // were loaded separately by the worker.
            txtGroupName.BindProductGroup(lstProductGroup, false);
            txtUnit.BindUnit(lstUnit, false);
            txtBulkUnit.BindUnit(lstUnit, false);
            txtManufacturer.BindMFD(lstMfd, true);
            txtSalesTaxType.BindProductTaxType(lstSalesTaxType);
            txtPurTaxType.BindProductTaxType(lstPurTaxType);

            // Places the popup list just to the right of its text box. The panel offsets are added
            // so the position is relative to the panel's container. Example: a box at Left 100
            // with Width 150, inside panels at Left 10 and Left 20, puts the list at Left 280.
            listviewSalesTaxType.Left = txtSalesTaxType.Left + txtSalesTaxType.Width + pnlTax.Left + pnlMiddle.Left;
            listviewSalesTaxType.Top = txtSalesTaxType.Top + pnlTax.Top + pnlMiddle.Top;
            // The popup height is fixed at 150.
            listviewSalesTaxType.Height = 150;

            listviewPurTaxType.Left = txtPurTaxType.Left + txtPurTaxType.Width + pnlTax.Left + pnlMiddle.Left;
            listviewPurTaxType.Top = txtPurTaxType.Top + pnlTax.Top + pnlMiddle.Top;
            listviewPurTaxType.Height = 150;

            base.LoadAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Reports the close as a cancel, with the current Id. If no handler is attached, nothing
        /// happens.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Raise control close event
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new RenneLia.EventArguments.WindowCloseEventArgs()
                {
                    Error = null,
                    Form = (BaseWindow)ParentForm,
                    Id = new IdValue() { Id = Id },
                    Result = DialogResult.Cancel
                });
            }
        }

        /// <summary>
        /// Resets the control for a new product. A null Id and an empty productId mark the entry as
        /// new, so the next duplicate check compares against every product.
        /// </summary>
        public override void ClearInput()
        {
            Id = null;
            productId = Guid.Empty;
            // The color, size and godown lists are reloaded here so the new entry sees current
            // data.
            RefreshColorSizeGodown();
            totalValue = 0;
            IsDuplicate = false;
            lstProductAlias = null;
            txtProductName.Text = string.Empty;
            txtAlias.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtGroupName.Text = string.Empty; txtGroupName.SelectedId = null;
            txtIsActive.TextBoxBoolean = true;
            txtSaleTax.Text = string.Empty;
            txtPurTax.Text = string.Empty;
            txtSalesTaxType.Text = string.Empty;
            txtPurTaxType.Text = string.Empty;
            lblTotalOpeningValue.Text = string.Empty;
            txtDiscount.Text = string.Empty;
            txtHSNCode.Text = string.Empty;
            productOpeningEntity = null;
            txtCess.Text = string.Empty;
            txtComposition.Text = string.Empty;
            // A fresh advance entity starts with purchase and sales allowed and takes the rate
            // selection method from the product settings.
            ProductAdvanceEntity = new ProductAdvanceEntity()
            {
                AllowPurchase = true,
                AllowSales = true,
                ProductRateSelectionMethod = SettingVariables.Product.ProductRateSelectionMethod
            };
            // Rows are cleared before BindBatchGrid rebuilds the columns, so no old rows survive
            // into the new layout.
            batchGrid.ClearRows();
            BindBatchGrid();
            txtProductName.SetFocus();
            // The base reset runs last, after this control's own fields are cleared.
            base.ClearInput();
        }

        #endregion
    }
}

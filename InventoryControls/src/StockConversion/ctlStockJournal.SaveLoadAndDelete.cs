/*
 * Runs the stock journal voucher's save, load, clear and delete work, and its template and
 * production-batch popups. Save checks the control and its header and footer panels, then the
 * godowns and, if the setting is on, the reference number. It then turns the selectors into ids
 * and sends the header with both grids' rows to the stock journal BAL, keeping the returned id.
 * LoadStockJournal clears the form and refills the header and both grids from a stored journal. A
 * finished-good entry with a negative serial number is kept apart as the final production batch in
 * productionbatchEntity, which the batch popup also reads and replaces. Godown and BOM lists load
 * on a background worker and are bound when it completes.
 */
using RenneLia.CustomControls;
using InventoryControls.StockVoucherControls;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.CommonUserControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace InventoryControls.StockConversion
{
    public partial class ctlStockJournal : InventoryControlBase
    {
        #region Save
        /// <summary>
        /// Each failed check returns early, so nothing is sent to the BAL and Id keeps its old
        /// value. HideMessage runs first so that only the message for the current failure is left
        /// on screen.
        /// </summary>
        public override void Save()
        {
            BeforeTransactionSave();
            HideMessage();

            // The whole control is checked first, then the header panel, then the footer panel.
            // The first one that fails stops the save.
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(this, false))
                return;

            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlHeader, false))
                return;

            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlFooter, false))
                return;

            // A type must already be chosen here, because its SelectedId is turned into a string,
            // parsed as a short and cast to the journal type enum.
            Enums.StockJournalTypeEnum type = (Enums.StockJournalTypeEnum)short.Parse(this.txtType.SelectedId.ToString());

            // This is true only when the godown panel is enabled, the type is InternalTransfer or
            // InternalTransferWithBOM, and either godown selector is empty. For example, with
            // InternalTransfer, a source godown chosen and no destination, the result is true: the
            // panel is shown and the save stops. In every other case the panel is hidden.
            bool invalidGodowns = (pnlGodown.Enabled && (type == Enums.StockJournalTypeEnum.InternalTransfer || type == Enums.StockJournalTypeEnum.InternalTransferWithBOM)) && (this.txtFromGodown.SelectedId == null || this.txtToGodown.SelectedId == null);
            this.pnlGodown.Visible = invalidGodowns;

            if (invalidGodowns)
            {
                ShowMessage(this.txtFromGodown, "Godown", "Select correct source and destination godowns", System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // The duplicate reference check runs only under the strict duplicate-voucher setting.
            // Without it, a repeated reference number goes through.
            if (SettingVariables.Business.StrictDuplicateVoucherValidation)
            {
                if (IsDuplicateRefNumber())
                {
                    ShowMessage(this.txtRefNumber, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, this.txtRefNumber.Text), System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }

            // The voucher type and journal type are parsed as shorts from their selectors. A form
            // with no Id sends Guid.Empty as the journal id.
            short voucherTypeId = short.Parse(this.txtVoucherType.SelectedId.ToString());
            short typeId = short.Parse(this.txtType.SelectedId.ToString());
            Guid id = this.Id != null ? Guid.Parse(this.Id.ToString()) : Guid.Empty;
            Guid? fromGodownId = null;
            Guid? toGodownId = null;
            Guid? bomId = null;
            Guid? finishedProductId = null;

            // Each optional id stays null unless its selector has a value. The finished product id
            // is read from the label's Tag, which LoadStockJournal or the BOM lookup sets;
            // ClearInput resets it to null.
            if (this.txtFromGodown.SelectedId != null)
                fromGodownId = Guid.Parse(this.txtFromGodown.SelectedId.ToString());

            if (this.txtToGodown.SelectedId != null)
                toGodownId = Guid.Parse(this.txtToGodown.SelectedId.ToString());

            if (this.txtBOMName.SelectedId != null)
                bomId = Guid.Parse(this.txtBOMName.SelectedId.ToString());

            if (this.lblFinishedGoodName.Tag != null)
                finishedProductId = Guid.Parse(this.lblFinishedGoodName.Tag.ToString());

            // The BAL is scoped to the current user, business and year. The id it returns replaces
            // this.Id, so a later save from the same form passes that id instead of Guid.Empty.
            // The parent window also gets the id and the reference number.
            StockJournalOperationsBAL stockJournal = new StockJournalOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.Id = stockJournal.AddUpdateStockJournal(id, voucherTypeId, typeId, this.txtDated.TextBoxDate.Value, this.txtRefNumber.Text, this.txtNarration.Text, TemplateName, bomId, finishedProductId, txtStockToProduce.TextBoxDecimal, fromGodownId, toGodownId, txtCharges.TextBoxDecimal, string.Empty, GetSourceItems(), GetDestinationItems());
            ((RenneLia.BaseWindow)ParentForm).Id = new RenneLia.IdValue { Id = this.Id, Text = this.txtRefNumber.Text };

            // The event fires only if something has subscribed, and it carries DialogResult.OK. It
            // is raised before base.Save runs.
            if (SaveAccountEvent != null)
                SaveAccountEvent(this, new SaveEventArgs { Id = Id, Form = (RenneLia.BaseWindow)ParentForm, DialogAnswer = DialogResult.OK });

            base.Save();
        }
        #endregion

        #region Events

        #region Close
        /// <summary>
        /// Closing saves nothing. It raises ControlCloseEvent with DialogResult.Cancel and the
        /// current Id, if any handler is attached.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
                ControlCloseEvent(this, new WindowCloseEventArgs { Form = (RenneLia.BaseWindow)ParentForm, Id = new RenneLia.IdValue { Id = Id }, Result = DialogResult.Cancel });
        }
        #endregion


        #region Control Load
        /// <summary>
        /// Both product list views are 600 wide and pinned to the control's right edge, with height
        /// equal to the parent form's height minus 100. For example, a control 1000 wide gives Left
        /// = 400. After that, the date gets focus and the select lists start loading in the
        /// background.
        /// </summary>
        private void ctlStockJournal_Load(object sender, EventArgs e)
        {
            this.listviewSourceProduct.Width = 600;
            this.listviewSourceProduct.Top = 0;
            this.listviewSourceProduct.Height = this.ParentForm.Height - 100;
            this.listviewSourceProduct.Left = this.Width - this.listviewSourceProduct.Width;

            this.listviewDestProduct.Width = 600;
            this.listviewDestProduct.Top = 0;
            this.listviewDestProduct.Height = this.ParentForm.Height - 100;
            this.listviewDestProduct.Left = this.Width - this.listviewDestProduct.Width;

            this.txtDated.SetFocus();
            this.LoadSelectListAsync(null);
        }
        #endregion Control Load

        #region LoadSelectListAsyncRecords
        /// <summary>
        /// This runs as BackgroundWorker DoWork, so it only fills godownList and bomList and
        /// touches no controls. Binding them waits for the completed handler.
        /// </summary>
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            GodownOperationsBAL godownOperations = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            godownList = godownOperations.List();

            BOMOperationsBAL bomOperations = new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            bomList = bomOperations.List();

            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        /// <summary>
        /// This runs after the worker finishes. It binds the godown and BOM selectors from the
        /// lists filled in DoLoadSelectListAsyncRecords, then lets the base class finish.
        /// </summary>
        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            BindGodowns();
            BindBOMs();

            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }
        #endregion

        #region ClearInput
        /// <summary>
        /// Puts the form into a new-voucher state. Id is null, the voucher type is editable again,
        /// and the date is today in the business date format. The template name, every selector and
        /// the total labels are blanked.
        /// </summary>
        public override void ClearInput()
        {
            this.Id = null;
            this.txtVoucherType.Enabled = true;
            this.txtDated.Text = GlobalVariables.CurrentDate.ToString(SettingVariables.Business.DateFormat);
            this.txtRefNumber.Text = string.Empty;
            this.txtNarration.Text = string.Empty;
            this.lblSourceTotalAmount.Text = string.Empty;
            this.lblSourceItemCount.Text = string.Empty;
            this.lblDestTotalAmount.Text = string.Empty;
            this.lblDestItemCount.Text = string.Empty;
            this.TemplateName = string.Empty;

            this.txtType.Text = string.Empty;
            this.txtType.SelectedId = null;

            this.txtFromGodown.Text = string.Empty;
            this.txtFromGodown.SelectedId = null;

            this.txtToGodown.Text = string.Empty;
            this.txtToGodown.SelectedId = null;

            this.txtBOMName.Text = string.Empty;
            this.txtBOMName.SelectedId = null;

            this.lblFinishedGoodName.Tag = null;
            this.txtCharges.Text = string.Empty;
            // The stock-to-produce text and Tag start at "1", while the stockToProduce field is
            // reset to 0.
            this.txtStockToProduce.Text = "1";
            this.txtStockToProduce.Tag = "1";
            stockToProduce = 0;
            this.lblFinishedGoodName.Text = string.Empty;
            
            // A fresh empty batch object replaces the old one, so a previous voucher's production
            // batch is not carried into the next voucher or its batch popup.
            this.productionbatchEntity = new StockJournalDestGridAdditionalInfo();

            // The godown panel is re-enabled before EnableDisableContrls runs. Both grids are then
            // rebound empty.
            this.pnlGodown.Enabled = true;
            EnableDisableContrls();
            this.BindDestGrid();
            this.BindSourceGrid();
            this.txtDated.SetFocus();
            HideMessage();
            base.ClearInput();
        }
        #endregion

        #region LoadStockJournal
        /// <summary>
        /// If the BAL returns null, the form is not cleared or filled. The godown section and the
        /// totals at the end still run against whatever the form holds.
        /// </summary>
        public void LoadStockJournal(Guid stockJournalId)
        {
            StockJournalOperationsBAL stockJournalOperation = new StockJournalOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            StockJournalEntity stockJournalEntity = stockJournalOperation.GetStockJournal(stockJournalId);

            string fromGodown = string.Empty;
            Guid fromGodownId = Guid.Empty;
            string toGodown = string.Empty;
            Guid toGodownId = Guid.Empty;

            if (stockJournalEntity != null)
            {
                // ClearInput runs first so that values left from an earlier voucher do not mix
                // with the loaded one. The voucher type is then locked for this stored journal.
                this.ClearInput();

                this.txtVoucherType.Enabled = false;

                this.Id = stockJournalId;
                this.txtVoucherType.SelectedId = stockJournalEntity.VoucherTypeId;
                this.txtVoucherType.Text = stockJournalEntity.VoucherType.VoucherTypeName;

                this.txtDated.TextBoxDate = stockJournalEntity.Dated;
                this.txtRefNumber.Text = stockJournalEntity.ReferenceNumber;
                this.txtNarration.Text = stockJournalEntity.Narration;

                this.txtType.Text = stockJournalEntity.StockTransferType.TypeName;
                this.txtType.SelectedId = stockJournalEntity.TypeId;
                this.TemplateName = stockJournalEntity.TemplateName;

                this.txtBOMName.Text = stockJournalEntity.BOMName;
                this.txtBOMName.SelectedId = stockJournalEntity.BOMId;
                this.lblFinishedGoodName.Tag = stockJournalEntity.FinishedProductId;
                this.lblFinishedGoodName.Text = stockJournalEntity.FinishedProductName;
                // A null StockToProduce is shown as 0.
                this.txtStockToProduce.TextBoxDecimal = stockJournalEntity.StockToProduce ?? 0;
                this.txtCharges.Text = stockJournalEntity.LabourCharges.ToString(SettingVariables.Business.AmountFormat);
                // When the journal has a BOM, the current BOM record replaces the BOM name and
                // finished product set just above. It also puts the BOM quantity into
                // txtStockToProduce.Tag in place of the "1" set by ClearInput.
                if (stockJournalEntity.BOMId != null)
                {
                    var BOM = bomOperationsBAL.Get(stockJournalEntity.BOMId.Value);
                    if (BOM != null)
                    {
                        this.txtBOMName.Text = BOM.BOMName;
                        this.lblFinishedGoodName.Text = BOM.FinishProductName;
                        this.txtBOMName.Tag = BOM.BOMId;
                        this.lblFinishedGoodName.Tag = BOM.FinishProductId;
                        this.txtStockToProduce.Tag = BOM.Quantity;
                    }
                }

                // Both grids are emptied before rows are added, so row indexes start at 0 for the
                // unit-name calls.
                this.sourceGrid.ClearRows();
                this.destGrid.ClearRows();

                if (stockJournalEntity.StkJournalConsumedGoods != null)
                {
                    // row follows the index of each added source row, so SetSourceGridUnitName
                    // sets the unit names on the row just filled.
                    int row = 0;

                    foreach (StkJournalConsumedGoodEntity stkJournalConsumedGoodEntity in stockJournalEntity.StkJournalConsumedGoods)
                    {
                        GridRow dataGridViewRow = AddSourceGridEmptyRow();
                        SelectedBatchAddionalInfo sourceAdditionalInfo = new SelectedBatchAddionalInfo();
                        ctlGistTextBox productInput = (ctlGistTextBox)dataGridViewRow.Cells["Product Name"].CellObject;
                        ctlGistTextBox quantityInput = (ctlGistTextBox)dataGridViewRow.Cells["Quantity"].CellObject;
                        ctlGistTextBox rateInput = (ctlGistTextBox)dataGridViewRow.Cells["Rate"].CellObject;

                        // The godown column exists only when multiple godowns are allowed.
                        // fromGodownId and fromGodown are overwritten on each row, so the last
                        // consumed row decides them. For example, rows from godown A then B give
                        // B, and a last row with no godown gives Guid.Empty and an empty name.
                        if (SettingVariables.Business.MultipleGodownAllowed)
                        {
                            ctlGistTextBox godownInput = (ctlGistTextBox)dataGridViewRow.Cells["Godown"].CellObject;
                            godownInput.Text = (stkJournalConsumedGoodEntity.Godown != null) ? stkJournalConsumedGoodEntity.Godown.GodownName : string.Empty;
                            godownInput.SelectedId = stkJournalConsumedGoodEntity.GodownId;
                            fromGodownId = (stkJournalConsumedGoodEntity.Godown != null) ? stkJournalConsumedGoodEntity.Godown.GodownId : Guid.Empty;
                            fromGodown = (stkJournalConsumedGoodEntity.Godown != null) ? stkJournalConsumedGoodEntity.Godown.GodownName : string.Empty;                            
                        }

                        // The batch column is found by its configurable caption rather than a
                        // fixed name.
                        if (SettingVariables.Product.IsBatchAllowed)
                        {
                            ctlGistTextBox batchInput = (ctlGistTextBox)dataGridViewRow.Cells[SettingVariables.Product.BatchCaption].CellObject;
                            batchInput.Text = stkJournalConsumedGoodEntity.ProductBatch.BatchNumber;
                            batchInput.SelectedId = stkJournalConsumedGoodEntity.BatchId;
                        }

                        ctlGistTextBox amountInput = (ctlGistTextBox)dataGridViewRow.Cells["Amount"].CellObject;
                        dataGridViewRow.RowId = stkJournalConsumedGoodEntity.Id;

                        // ProductBatch is read without a null check, so each consumed good must
                        // come with its batch. Its MRP and bulk rates go into the row's additional
                        // info along with the batch, godown and rack.
                        sourceAdditionalInfo.BatchId = stkJournalConsumedGoodEntity.BatchId;
                        sourceAdditionalInfo.GodownId = stkJournalConsumedGoodEntity.GodownId;
                        sourceAdditionalInfo.Rack = stkJournalConsumedGoodEntity.Rack;
                        sourceAdditionalInfo.MRP = stkJournalConsumedGoodEntity.ProductBatch.MRP;
                        sourceAdditionalInfo.BulkPurchaseRate = stkJournalConsumedGoodEntity.ProductBatch.BulkPurchaseRate;
                        sourceAdditionalInfo.BulkSalesRate = stkJournalConsumedGoodEntity.ProductBatch.BulkSalesRate;
                        // Quantities use the batch's own quantity format, and rates and amounts
                        // use the business amount format.
                        quantityInput.Text = stkJournalConsumedGoodEntity.Quantity.ToString(stkJournalConsumedGoodEntity.ProductBatch.QuantityFormat);
                        rateInput.Text = stkJournalConsumedGoodEntity.Rate.ToString(SettingVariables.Business.AmountFormat);

                        // The bulk quantity and bulk rate columns exist only when unit conversion
                        // is shown.
                        if (SettingVariables.Product.ShowUnitConversation)
                        {
                            ctlGistTextBox bulkQuantityInput = (ctlGistTextBox)dataGridViewRow.Cells["Bulk Qty"].CellObject;
                            ctlGistTextBox bulkRateInput = (ctlGistTextBox)dataGridViewRow.Cells["Bulk Rate"].CellObject;
                            bulkQuantityInput.Text = stkJournalConsumedGoodEntity.BulkQuantity.ToString(stkJournalConsumedGoodEntity.ProductBatch.QuantityFormat);
                            bulkRateInput.Text = stkJournalConsumedGoodEntity.BulkRate.ToString(SettingVariables.Business.AmountFormat);
                        }

                        amountInput.Text = stkJournalConsumedGoodEntity.Amount.ToString(SettingVariables.Business.AmountFormat);
                        productInput.SelectedId = stkJournalConsumedGoodEntity.ProductBatch.ProductId;
                        productInput.Text = stkJournalConsumedGoodEntity.ProductBatch.ProductName;

                        // The additional info stays on the row, so later code reading the grid can
                        // get the batch, godown and rates of each row.
                        dataGridViewRow.AdditionalInfo = sourceAdditionalInfo;
                        this.SetSourceGridUnitName(row, stkJournalConsumedGoodEntity.ProductBatch.PurchaseUnitName, stkJournalConsumedGoodEntity.ProductBatch.SalesUnitName);

                        row++;
                    }
                }

                // A trailing empty row is left in the source grid for new entry.
                AddSourceGridEmptyRow();

                if (stockJournalEntity.StkJournalFinishedGoods != null)
                {
                    int row = 0;

                    // Only entries with SerialNumber >= 0 become grid rows. A negative serial
                    // marks the final production batch, which is handled after this loop.
                    foreach (StkJournalFinishedGoodsEntity stkJournalFinishedGoodsEntity in stockJournalEntity.StkJournalFinishedGoods.Where(w => w.SerialNumber >= 0))
                    {
                        GridRow dataGridViewRow = AddDestGridEmptyRow();
                        StockJournalDestGridAdditionalInfo destAdditionalInfo = new StockJournalDestGridAdditionalInfo();

                        ctlGistTextBox productInput = (ctlGistTextBox)dataGridViewRow.Cells["Product Name"].CellObject;
                        productInput.SelectedId = stkJournalFinishedGoodsEntity.ProductBatch.ProductId;
                        productInput.Text = stkJournalFinishedGoodsEntity.ProductBatch.ProductName;
                        // The product cell's Tag holds the batch id of the finished good.
                        productInput.Tag = stkJournalFinishedGoodsEntity.BatchId;

                        dataGridViewRow.RowId = stkJournalFinishedGoodsEntity.Id;

                        if (SettingVariables.Product.IsBatchAllowed)
                        {
                            ctlGistTextBox batchInput = (ctlGistTextBox)dataGridViewRow.Cells[SettingVariables.Product.BatchCaption].CellObject;
                            batchInput.Text = stkJournalFinishedGoodsEntity.ProductBatch.BatchNumber;
                            batchInput.SelectedId = stkJournalFinishedGoodsEntity.BatchId;
                        }

                        // The godown is filled only when the setting allows multiple godowns and
                        // the entry has a godown. toGodownId and toGodown are overwritten per row,
                        // so the last such row decides them.
                        if (SettingVariables.Business.MultipleGodownAllowed && stkJournalFinishedGoodsEntity.Godown != null)
                        {
                            ctlGistTextBox godownInput = (ctlGistTextBox)dataGridViewRow.Cells["Godown"].CellObject;
                            godownInput.Text = (stkJournalFinishedGoodsEntity.Godown != null) ? stkJournalFinishedGoodsEntity.Godown.GodownName : string.Empty;
                            godownInput.SelectedId = stkJournalFinishedGoodsEntity.GodownId;
                            toGodownId = (stkJournalFinishedGoodsEntity.Godown != null) ? stkJournalFinishedGoodsEntity.Godown.GodownId : Guid.Empty;
                            toGodown = (stkJournalFinishedGoodsEntity.Godown != null) ? stkJournalFinishedGoodsEntity.Godown.GodownName : string.Empty;
                        }

                        ctlGistTextBox quantityInput = (ctlGistTextBox)dataGridViewRow.Cells["Quantity"].CellObject;
                        quantityInput.Text = stkJournalFinishedGoodsEntity.Quantity.ToString(stkJournalFinishedGoodsEntity.ProductBatch.QuantityFormat);

                        ctlGistTextBox rateInput = (ctlGistTextBox)dataGridViewRow.Cells["Rate"].CellObject;
                        rateInput.Text = stkJournalFinishedGoodsEntity.CostPrice.ToString(SettingVariables.Business.AmountFormat);

                        if (SettingVariables.Product.ShowUnitConversation)
                        {
                            ctlGistTextBox bulkQuantityInput = (ctlGistTextBox)dataGridViewRow.Cells["Bulk Qty"].CellObject;
                            bulkQuantityInput.Text = stkJournalFinishedGoodsEntity.BulkQuantity.ToString(stkJournalFinishedGoodsEntity.ProductBatch.QuantityFormat);

                            ctlGistTextBox bulkRateInput = (ctlGistTextBox)dataGridViewRow.Cells["Bulk Rate"].CellObject;
                            bulkRateInput.Text = stkJournalFinishedGoodsEntity.BulkCostPrice.ToString(SettingVariables.Business.AmountFormat);
                        }

                        // The MRP column and the MRP in the additional info are set only when
                        // ShowMRP is on.
                        if (SettingVariables.Business.ShowMRP)
                        {
                            ctlGistTextBox mrpInput = (ctlGistTextBox)dataGridViewRow.Cells[MRPDestGridColumn].CellObject;
                            mrpInput.Text = stkJournalFinishedGoodsEntity.MRP.ToString(SettingVariables.Business.AmountFormat);
                            destAdditionalInfo.MRP = stkJournalFinishedGoodsEntity.MRP;
                        }
                        
                        ctlGistTextBox amountInput = (ctlGistTextBox)dataGridViewRow.Cells["Amount"].CellObject;
                        amountInput.Text = stkJournalFinishedGoodsEntity.Amount.ToString(SettingVariables.Business.AmountFormat);

                        destAdditionalInfo.BatchId = stkJournalFinishedGoodsEntity.BatchId;
                        // A finished good with no godown gets Guid.Empty in its additional info.
                        destAdditionalInfo.GodownId = stkJournalFinishedGoodsEntity.GodownId ?? Guid.Empty;
                        destAdditionalInfo.Rack = stkJournalFinishedGoodsEntity.Rack;
                        destAdditionalInfo.BulkPurchaseRate = stkJournalFinishedGoodsEntity.ProductBatch.PurchaseRate;
                        destAdditionalInfo.BulkSalesRate = stkJournalFinishedGoodsEntity.ProductBatch.BulkSalesRate;

                        dataGridViewRow.AdditionalInfo = destAdditionalInfo;

                        this.SetDestGridUnitName(row, stkJournalFinishedGoodsEntity.ProductBatch.PurchaseUnitName, stkJournalFinishedGoodsEntity.ProductBatch.SalesUnitName);
                        row++;

                        AddDestGridEmptyRow();
                    }

                    //Final production batch
                    StkJournalFinishedGoodsEntity stkJournalFinishedGoodsBatchEntity = stockJournalEntity.StkJournalFinishedGoods.Where(w => w.SerialNumber < 0).FirstOrDefault();
                    // The first entry with a negative serial number, if there is one, becomes
                    // productionbatchEntity, with its row id, batch, product, rate, rack, godown
                    // and MRP. The batch popup then works from this object, and the label shows
                    // its batch number.
                    if (stkJournalFinishedGoodsBatchEntity != null)
                    {
                        this.productionbatchEntity = new StockJournalDestGridAdditionalInfo()
                        {
                            RowId = stkJournalFinishedGoodsBatchEntity.Id,
                            BatchId = stkJournalFinishedGoodsBatchEntity.BatchId,
                            BatchNumber = stkJournalFinishedGoodsBatchEntity.ProductBatch.BatchNumber,
                            ProductId = stkJournalFinishedGoodsBatchEntity.ProductBatch.ProductId,
                            SalesRate = stkJournalFinishedGoodsBatchEntity.ProductBatch.SalesRate,
                            Rack = stkJournalFinishedGoodsBatchEntity.Rack,
                            GodownId = stkJournalFinishedGoodsBatchEntity.GodownId ?? Guid.Empty,
                            GodownName = (stkJournalFinishedGoodsBatchEntity.Godown != null) ? stkJournalFinishedGoodsBatchEntity.Godown.GodownName : string.Empty,
                            MRP = stkJournalFinishedGoodsBatchEntity.ProductBatch.MRP
                        };

                        this.lblFinishedBatchDetails.Text = string.Format("Batch Detail: {0}", stkJournalFinishedGoodsBatchEntity.ProductBatch.BatchNumber);
                    }

                    // The batch label is shown when batch, color or size is enabled, even if no
                    // production batch entry was found.
                    this.lblFinishedBatchDetails.Visible = SettingVariables.Product.IsBatchAllowed || SettingVariables.Product.IsColorAllowed || SettingVariables.Product.IsSizeAllowed;
                }
            }

            //bind godown fields

            Enums.StockJournalTypeEnum? st = txtType.SelectedId != null ? (Enums.StockJournalTypeEnum?)short.Parse(txtType.SelectedId.ToString()) : null;
            // This check uses txtType after loading. For the two internal transfer types, the
            // godown selectors get the godowns taken from the last grid rows. If no row had a
            // godown, SelectedId is set to Guid.Empty rather than null.
            if (st == Enums.StockJournalTypeEnum.InternalTransfer || st == Enums.StockJournalTypeEnum.InternalTransferWithBOM)
            {
                this.txtFromGodown.Text = fromGodown;
                this.txtFromGodown.SelectedId = fromGodownId;
                this.txtToGodown.Text = toGodown;
                this.txtToGodown.SelectedId = toGodownId;
                this.pnlGodown.Visible = true;
                this.pnlGodown.Enabled = true;
            }

            // Control states are set after all the data is in place, and the totals of both grids
            // are then worked out again from the loaded rows.
            EnableDisableContrls();
            this.CalculateDestNetAmount();
            this.CalculateSourceNetAmount();
            
        }
        #endregion

        #region ctlStockJournal_Enter
        /// <summary>
        /// The grids are bound only on the first Enter. Clearing the flag stops later focus changes
        /// from rebuilding them and losing rows.
        /// </summary>
        private void ctlStockJournal_Enter(object sender, EventArgs e)
        {
            if (firstTimeLoaded)
            {
                firstTimeLoaded = false;
                this.BindDestGrid();
                this.BindSourceGrid();
            }
        }
        #endregion

        #region btnTemplate_Click
        /// <summary>
        /// The template popup is built once and given references to both grids so it can fill them.
        /// Its handlers are subscribed once only. Each open rebinds its list and anchors it at the
        /// date box.
        /// </summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            if (stkJournalTemplate == null)
            {
                stkJournalTemplate = new StockVoucherControls.ctlStkJournalTemplate(ref this.sourceGrid, ref this.destGrid);
                stkJournalTemplate.SaveAccountEvent += new System.EventHandler<SaveEventArgs>(StkJournalTemplate_SaveAccountEvent);
                stkJournalTemplate.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(StkJournalTemplate_ControlCloseEvent);
                this.Controls.Add(stkJournalTemplate);
            }

            stkJournalTemplate.BindList();
            ((RenneLia.BaseWindow)this.ParentForm).ShowPopup(stkJournalTemplate, txtDated);
            stkJournalTemplate.Focus();
        }

        /// <summary>
        /// Closing the template popup only hides it. The grids and the template name stay as they
        /// are.
        /// </summary>
        void StkJournalTemplate_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((RenneLia.BaseWindow)this.ParentForm).HidePopup();
        }

        /// <summary>
        /// The chosen template name is kept so that Save passes it to the BAL. When the popup
        /// returns an id, an empty entry row is added to each grid. Totals are worked out again in
        /// both cases.
        /// </summary>
        void StkJournalTemplate_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            this.TemplateName = e.Text;
            ((RenneLia.BaseWindow)this.ParentForm).HidePopup();
            if (e.Id != null)
            {
                AddSourceGridEmptyRow();
                AddDestGridEmptyRow();
            }
            this.CalculateSourceNetAmount();
            this.CalculateDestNetAmount();
        }
        #endregion

        #region Delete
        /// <summary>
        /// The journal is deleted only when Id is set and not empty as a string. On success the
        /// form is cleared; otherwise the BAL's message is shown. base.Delete runs in every case,
        /// including when there is no Id.
        /// </summary>
        public override void Delete()
        {
            BeforeTransactionDelete();
            if (this.Id != null && !string.IsNullOrEmpty(Convert.ToString(this.Id)))
            {

                Guid receiptId = Guid.Parse(Convert.ToString(this.Id));
                StockJournalOperationsBAL receiptOperation = new StockJournalOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                DeleteResult result = receiptOperation.DeleteStockJournal(receiptId);

                if (result.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    this.ClearInput();
                }
                else
                {
                    ShowMessage( result.Message);
                }
            }
            base.Delete();
        }
        #endregion            
        #endregion

        #region Contorl Methods

        #region lblFinishedBatchDetails_Click
        /// <summary>
        /// The batch popup is built once at 670 by 350 and subscribed once. Each open passes it the
        /// current productionbatchEntity, anchors it at the stock-to-produce box and refreshes what
        /// it shows.
        /// </summary>
        private void lblFinishedBatchDetails_Click(object sender, EventArgs e)
        {
            if (stockJournalProductionBatch == null)
            {
                stockJournalProductionBatch = new StockVoucherControls.ctlStockJournalBatch();
                stockJournalProductionBatch.Width = 670;
                stockJournalProductionBatch.Height = 350;
                stockJournalProductionBatch.SaveBatchEvent += new EventHandler<SaveEventArgs>(StockJournalProductionBatch_SaveBatchEvent);
                this.Controls.Add(stockJournalProductionBatch);
            }

            stockJournalProductionBatch.AdditionalInfo = this.productionbatchEntity;
            ((RenneLia.BaseWindow)this.ParentForm).ShowPopup(stockJournalProductionBatch, txtStockToProduce);
            stockJournalProductionBatch.SetVisibility();
            stockJournalProductionBatch.Focus();
        }

        /// <summary>
        /// The popup's result replaces productionbatchEntity. If it is not null, its godown becomes
        /// the destination godown used by Save. Focus returns to the stock-to-produce box either
        /// way.
        /// </summary>
        void StockJournalProductionBatch_SaveBatchEvent(object sender, SaveEventArgs e)
        {
            this.productionbatchEntity = (StockJournalDestGridAdditionalInfo)e.AdditionalInfo;
            if (this.productionbatchEntity != null)
            {
                this.txtToGodown.Text = productionbatchEntity.GodownName;
                this.txtToGodown.SelectedId = productionbatchEntity.GodownId;
            }

            this.txtStockToProduce.SetFocus();
        }
        #endregion

        #endregion

        #region Destructor
        /// <summary>
        /// The designer components are disposed only when disposing is true, before the base class
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Builds the product's opening-stock voucher from the batch grid rows and handles the product
 * editor's UI events: load, enter, delete, the advance-settings popup, a discount check and
 * disposal. On load, four list views are docked to the right edge and hidden, and the field
 * configuration is loaded. The grid is then read into a ProductOpeningEntity, stored in the
 * productOpeningEntity field, and its batch list is handed to LoadBatch. The advance popup is
 * created once and reused, and its save event writes the edited entity back to
 * ProductAdvanceEntity.
 */
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia;
using static RenneLia.BaseWindow;
using RenneLia.Common.DeleteOperations;
namespace InventoryControls
{
    public partial class ctlProduct : InventoryControlBase
    {
        /*UI functions*/
        private ProductOpeningEntity GetProductBatchOpening(Guid productId, Guid defualtGodownId)
        {
            // Voucher header: business and year come from global session values, and the batch
            // list starts empty and gets one entry per kept grid row.
            var productOpening = new ProductOpeningEntity()
            {
                BusinessId = GlobalVariables.BusinessId,
                IsEstimate = false,
                VoucherTypeId = 7,
                YearId = GlobalVariables.YearId,
                BatchOpening = new List<ProductBatchOpeningEntity>()
            };
            // Running sum of Amount over kept rows, used for both totals at the end; two kept rows
            // of 100 and 250 give 350.
            decimal openingAmounts = 0;
            // Counts every non-deleted row visited, kept or not. Only the first such row (batch ==
            // 0) gets a "-" batch number when blank and is kept even when empty.
            int batch = 0;
            string godownInRow = string.Empty;
            foreach (var row in this.batchGrid.Rows)
            {
                // Deleted rows are skipped before the counter moves, so the first non-deleted row
                // is the one treated as first.
                if (row.IsDeleted)
                    continue;
                // Reset per row so a godown name from an earlier row cannot end up in the "-"
                // batch number of a later row that has no godown.
                godownInRow = string.Empty;
                ProductBatchOpeningEntity openingEntity = new ProductBatchOpeningEntity();
                if (row.Cells.ContainsKey(GodownColumnName))
                {
                    // A null or empty SelectedId means no godown was picked and GodownId keeps its
                    // default. Otherwise Guid.Parse throws if the id text is not a Guid.
                    if (!string.IsNullOrEmpty(Convert.ToString(((ctlGistTextBox)row.Cells[GodownColumnName].CellObject).SelectedId)))
                    {
                        openingEntity.GodownId = Guid.Parse(Convert.ToString(((ctlGistTextBox)row.Cells[GodownColumnName].CellObject).SelectedId));
                        godownInRow = ((ctlGistTextBox)row.Cells[GodownColumnName].CellObject).Text;
                        openingEntity.GodownName = godownInRow;
                    }
                }
                if (row.Cells.ContainsKey(BatchColumnName))
                {
                    openingEntity.BatchNumber = ((ctlGistTextBox)row.Cells[BatchColumnName].CellObject).Text as string;
                    // Later rows with a blank batch number stay blank and are dropped further
                    // down, whatever else they contain.
                    if (batch == 0 && string.IsNullOrEmpty(openingEntity.BatchNumber))
                    {
                        openingEntity.BatchNumber = "-";
                    }
                }
                else
                {
                    // Without a batch column, the batch number is "-" plus the godown name. A
                    // godown named Main gives "-Main", and a row without a godown gives just "-".
                    openingEntity.BatchNumber = string.Format("{0}{1}", "-", godownInRow);
                }
                // Tag carries the id of an existing batch. Rows without one leave BatchId unset.
                var id = row.Tag;
                if (id != null && !string.IsNullOrEmpty(id.ToString()))
                    openingEntity.BatchId = Guid.Parse(id.ToString());


                // Color is taken only when the picker holds a non-null, non-empty id, so an
                // untouched picker leaves ColorId null.
                if (row.Cells.ContainsKey(ColorColumnName) && ((ctlGistTextBox)row.Cells[ColorColumnName].CellObject).SelectedId != null)
                {
                    var colorObject = ((ctlGistTextBox)row.Cells[ColorColumnName].CellObject);
                    string colorId = Convert.ToString(colorObject.SelectedId);
                    if (!string.IsNullOrEmpty(colorId))
                    {
                        openingEntity.ColorId = Guid.Parse(colorId);
                        openingEntity.ColorName = colorObject.Text;
                    }
                }
                // Size follows the same rule as color.
                if (row.Cells.ContainsKey(SizeColumnName) && ((ctlGistTextBox)row.Cells[SizeColumnName].CellObject).SelectedId != null)
                {
                    var sizeObject = ((ctlGistTextBox)row.Cells[SizeColumnName].CellObject);
                    string sizeId = Convert.ToString(sizeObject.SelectedId);
                    if (!string.IsNullOrEmpty(sizeId))
                    {
                        openingEntity.SizeId = Guid.Parse(sizeId);
                        openingEntity.SizeName = sizeObject.Text;
                    }
                }
                if (row.Cells.ContainsKey(BarCodeColumnName))
                    openingEntity.BarCode = ((ctlGistTextBox)row.Cells[BarCodeColumnName].CellObject).Text as string;
               
                if (row.Cells.ContainsKey(RackColumnName))
                    openingEntity.Rack = ((ctlGistTextBox)row.Cells[RackColumnName].CellObject).Text as string;
                if (row.Cells.ContainsKey(OpeningStockColumnName))
                    openingEntity.OpeningQuantity = ((ctlGistTextBox)row.Cells[OpeningStockColumnName].CellObject).TextBoxDecimal;
                if (row.Cells.ContainsKey(PurRateColumnName))
                    openingEntity.PurchaseRate = ((ctlGistTextBox)row.Cells[PurRateColumnName].CellObject).TextBoxDecimal;
                if (row.Cells.ContainsKey(SalesRateColumnName))
                    openingEntity.SalesRate = ((ctlGistTextBox)row.Cells[SalesRateColumnName].CellObject).TextBoxDecimal;
                if (row.Cells.ContainsKey(SalesRateBColumnName))
                    openingEntity.SalesRateB = ((ctlGistTextBox)row.Cells[SalesRateBColumnName].CellObject).TextBoxDecimal;
                if (row.Cells.ContainsKey(SalesRateCColumnName))
                    openingEntity.SalesRateC = ((ctlGistTextBox)row.Cells[SalesRateCColumnName].CellObject).TextBoxDecimal;
                if (row.Cells.ContainsKey(OpeningValueColumnName))
                    openingEntity.Amount = ((ctlGistTextBox)row.Cells[OpeningValueColumnName].CellObject).TextBoxDecimal;
                if (row.Cells.ContainsKey(BulkPurRateColumnName))
                    openingEntity.BulkPurchaseRate = ((ctlGistTextBox)row.Cells[BulkPurRateColumnName].CellObject).TextBoxDecimal;
                if (row.Cells.ContainsKey(BulkSalesRateColumnName))
                    openingEntity.BulkSalesRate = ((ctlGistTextBox)row.Cells[BulkSalesRateColumnName].CellObject).TextBoxDecimal;
                if (row.Cells.ContainsKey(BulkOpeningStockColumnName))
                    openingEntity.BulkOpeningQuantity = ((ctlGistTextBox)row.Cells[BulkOpeningStockColumnName].CellObject).TextBoxDecimal;

                // A row is kept if any tested field differs from a blank row, or if it is the
                // first row. Deal, dates, MRP and PTR are read only inside this block, so a row
                // with nothing else filled is dropped. Example: a second row with batch "-", no
                // godown, color, size or rack, and all rates and quantities zero is skipped.
                if (openingEntity.BatchNumber != "-" || openingEntity.ColorId != null || openingEntity.SizeId != null || openingEntity.GodownId != Guid.Empty || !string.IsNullOrEmpty(openingEntity.Rack) ||
                    openingEntity.PurchaseRate > 0 || openingEntity.BulkPurchaseRate > 0 || openingEntity.SalesRate > 0 || openingEntity.BulkSalesRate > 0 || openingEntity.Amount > 0 || openingEntity.OpeningQuantity > 0 || openingEntity.BulkOpeningQuantity > 0 || batch == 0)
                {
                    // Empty batch numbers can only come from rows after the first that have a
                    // batch column. They are discarded here even though the test above let them
                    // through.
                    if (!string.IsNullOrEmpty(openingEntity.BatchNumber))
                    {
                        // Rows without a chosen godown fall back to the default godown passed in.
                        if (openingEntity.GodownId == Guid.Empty)
                            openingEntity.GodownId = defualtGodownId;
                        if (row.Cells.ContainsKey(DealColumnName))
                            openingEntity.Deal = ((ctlGistTextBox)row.Cells[DealColumnName].CellObject).Text as string;
                        if (row.Cells.ContainsKey(ExpDateColumnName))
                            openingEntity.ExpDate = ((ctlGistTextBox)row.Cells[ExpDateColumnName].CellObject).TextBoxExpDateFormat;
                        if (row.Cells.ContainsKey(MfgDateColumnName))
                            openingEntity.MfgDate = ((ctlGistTextBox)row.Cells[MfgDateColumnName].CellObject).TextBoxExpDateFormat;
                        if (row.Cells.ContainsKey(MRPColumnName))
                            openingEntity.MRP = ((ctlGistTextBox)row.Cells[MRPColumnName].CellObject).TextBoxDecimal;
                        if (row.Cells.ContainsKey(PTRColumnName))
                            openingEntity.PTR = ((ctlGistTextBox)row.Cells[PTRColumnName].CellObject).TextBoxDecimal;

                        // Read without a ContainsKey check, so the grid must have an opening date
                        // column or the dictionary indexer throws. A blank date falls back to the
                        // year start date.
                        var openingDate = ((ctlGistTextBox)row.Cells[OpeningDateColumnName].CellObject).TextBoxDate;
                        openingEntity.OpeningDate = openingDate ?? GlobalVariables.YearStartDate;

                        openingAmounts += openingEntity.Amount;
                        openingEntity.ProductId = productId;
                        // Reusing RowId keeps the same opening id across saves. Rows whose RowId
                        // is Guid.Empty get a fresh Guid on every call.
                        openingEntity.OpeningId = (row.RowId == Guid.Empty) ? Guid.NewGuid() : row.RowId;

                        productOpening.BatchOpening.Add(openingEntity);
                    }
                }
                batch++;
            }
            // Both totals equal the summed Amount of kept rows. Dropped rows contribute nothing.
            productOpening.GrandTotal = openingAmounts;
            productOpening.LineItemTotal = openingAmounts;
            return productOpening;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        public override void Delete()
        {
            // Runs before the Id check, so it runs even when no product is loaded.
            BeforeMasterDelete();
            if(this.Id!=null)
            {
                // Id goes through its string form, so Guid.Parse throws if that text is not a
                // Guid.
                Guid productId = Guid.Parse(Convert.ToString(this.Id));
                var result =new ProductOperationsBAL(GlobalVariables.UserId,GlobalVariables.BusinessId,GlobalVariables.YearId).Delete(productId);
                // On success the form is cleared, and otherwise the result's message is shown.
                // Both outcomes then pass the result on to Delete(result).
                if (result.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    this.ClearInput();
                }
                else
                {
                    this.ShowMessage(result.Message);
                }
                Delete(result);

            }
            
        }

        /// <summary>
        /// catches the method that is raised on control load 
        /// </summary>
        private void ctlProduct_Load(object sender, EventArgs e)
        {
            // Positions and hides the list views before field configuration and batch loading run.
            this.ListViewAlignment();
            /*Get the configuration for fields*/
            this.LoadConfigFields();
            /*Check for the existance of data for opening batches*/
            productOpeningEntity = GetProductBatchOpening(productId, this.defualtGodownId);
            if (productOpeningEntity != null)
            {
                this.LoadBatch(productOpeningEntity.BatchOpening);
            }
            // When sales settings hide the tax column, the sales tax type is forced to VAT. Both
            // the id (as Int16) and the displayed text are set so they agree.
            if (!SettingVariables.Sales.ShowTaxColumn)
            {
                this.txtSalesTaxType.SelectedId = (Int16)Enums.ProductTaxTypeEnum.VAT;
                this.txtSalesTaxType.Text = Enums.ProductTaxTypeEnum.VAT.ToString();
            }
            this.txtProductName.SetFocus();
        }
        /// <summary>
        /// To reset the position of list views
        /// </summary>
        private void ListViewAlignment()
        {
            // All four list views get the same layout: top-aligned, full control height, 450 wide,
            // flush right, hidden and on top. A control 1200 wide gives Left = 750.
            listviewGroup.Top = 0;
            listviewGroup.Height = this.Height;
            listviewGroup.Width = 450;
            listviewGroup.Left = this.Width - listviewGroup.Width;
            listviewGroup.Visible = false;
            listviewGroup.BringToFront();
            listviewMfd.Top = 0;
            listviewMfd.Height = this.Height;
            listviewMfd.Width = 450;
            listviewMfd.Left = this.Width - listviewMfd.Width;
            listviewMfd.Visible = false;
            listviewMfd.BringToFront();
            listviewUnit1.Top = 0;
            listviewUnit1.Height = this.Height;
            listviewUnit1.Width = 450;
            listviewUnit1.Left = this.Width - listviewUnit1.Width;
            listviewUnit1.Visible = false;
            listviewUnit1.BringToFront();
            listviewBulkUnit.Top = 0;
            listviewBulkUnit.Height = this.Height;
            listviewBulkUnit.Width = 450;
            listviewBulkUnit.Left = this.Width - listviewBulkUnit.Width;
            listviewBulkUnit.Visible = false;
            listviewBulkUnit.BringToFront();
        }
        /// <summary>
        /// Adds an empty row at the end of batch grid
        /// </summary>
        private GridRow AddEmptyRow(Guid rowId)
        {
            // Each column gets a cell keyed by its header name, with CellObject left null. Opening
            // stock starts at "0", opening date at the year start in the business date format, and
            // all other cells are empty. Two columns with the same header would make
            // Dictionary.Add throw.
            GridRow row = new GridRow();
            row.Cells = new Dictionary<string, GridCellValue>();
            foreach (var column in this.batchGrid.Columns)
            {
                if(column.HeaderName== OpeningStockColumnName)
                {
                    row.Cells.Add(column.HeaderName, new GridCellValue()
                    {
                        Text = "0",
                        Value = "0",
                        CellObject = null
                    });
                }
                else if (column.HeaderName == OpeningDateColumnName)
                {
                    row.Cells.Add(column.HeaderName, new GridCellValue()
                    {
                        Text = GlobalVariables.YearStartDate.ToString(SettingVariables.Business.DateFormat),
                        Value = GlobalVariables.YearStartDate.ToString(SettingVariables.Business.DateFormat),
                        CellObject = null
                    });
                }
                else
                {
                    row.Cells.Add(column.HeaderName, new GridCellValue()
                    {
                        Text = string.Empty,
                        Value = string.Empty,
                        CellObject = null
                    });
                }
               
            }
            // The caller's id becomes RowId, which GetProductBatchOpening later reuses as
            // OpeningId unless it is Guid.Empty.
            row.RowId = rowId;
            this.batchGrid.AddRow(row);
            return row;
        }

        private void ctlProduct_Enter(object sender, EventArgs e)
        {
            // The grid's popup list view is made 100 px shorter than the grid and right-aligned
            // before control visibility is refreshed.
            this.batchGrid.ListView.Height = batchGrid.Height - 100;
            this.batchGrid.ListView.Left = batchGrid.Width - this.batchGrid.ListView.Width;
            this.SetControlVisibility();
        }

        private void ctlProduct_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void lblShowAdvance_Click(object sender, EventArgs e)
        {
            // The advance control is created lazily once, so its event handlers are attached only
            // once however often the label is clicked.
            if (productAdvanceControl == null)
            {
                productAdvanceControl = new MasterControls.ctlProductAdvance();
                productAdvanceControl.SaveAccountEvent += this.ProductAdvanceControl_SaveAccountEvent;
                productAdvanceControl.ControlCloseEvent += ProductAdvanceControl_ControlCloseEvent;
                this.Controls.Add(productAdvanceControl);
            }
            // Rebinds on each open so the popup shows the current ProductAdvanceEntity. The cast
            // on the next line requires the parent form to be a BaseWindow, or it throws.
            productAdvanceControl.BindAdvance(ProductAdvanceEntity);
            ((BaseWindow)this.ParentForm).ShowPopup(productAdvanceControl, this.txtDecimalPlaces);
            productAdvanceControl.BringToFront();
            productAdvanceControl.Focus();
        }
        private void ProductAdvanceControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
            // Closing without saving hides the popup and returns focus to the batch grid, leaving
            // ProductAdvanceEntity unchanged.
            batchGrid.Focus();
        }

        private void ProductAdvanceControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
            batchGrid.Focus();
            // Only a Yes answer copies AdditionalInfo back, so any other answer discards the edits
            // made in the popup.
            if (e.DialogAnswer == DialogResult.Yes)
            {
                this.ProductAdvanceEntity = (ProductAdvanceEntity)e.AdditionalInfo;
            }
        }

        private void boldLabel3_Click(object sender, EventArgs e)
        {

        }

        private void pnlBatch_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtDiscount_Leave(object sender, EventArgs e)
        {
            // A discount above 50 only warns and keeps the value. Exactly 50 passes without a
            // message.
            if (this.txtDiscount.TextBoxDecimal > 50)
            {
                this.ShowMessage("Discount is too high, re-check value");
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only on explicit disposal, then lets the
            // base class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

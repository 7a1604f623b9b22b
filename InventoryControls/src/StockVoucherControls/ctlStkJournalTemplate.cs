/*
 * Shows a popup that lists stock journal templates and loads the chosen one into the two grids
 * passed in by the caller. Applying a template clears both grids. It then adds one row per
 * consumed good to the source grid and one per finished good with a non-negative serial number to
 * the destination grid. It fills each row's text-box cells, attaches the batch details as
 * AdditionalInfo, and raises SaveAccountEvent. Esc or Close raises ControlCloseEvent with Cancel
 * instead. BindList must be called before the list shows anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryControls.StockConversion;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.StockVoucherControls
{
    /// <summary>
    /// Popup listing the stock journal templates (journals saved with a template name). Choosing
    /// one copies its consumed and produced lines into the journal's two grids.
    /// </summary>
    public partial class ctlStkJournalTemplate : InventoryControlBase
    {
        /// <summary>
        /// These are the caller's grids, and the control writes rows into them directly.
        /// </summary>
        private readonly GistGrid sourceGrid;
        private readonly GistGrid destGrid;

        /// <summary>
        /// Raised after a template was applied (Id = the template journal id, Text = its name).
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Esc / Close without applying a template.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// ref passes only the caller's variables, and their values are stored in readonly fields.
        /// A later reassignment of those variables by the caller is therefore not seen here.
        /// </summary>
        public ctlStkJournalTemplate(ref GistGrid sourceGrid, ref GistGrid destGrid)
        {
            InitializeComponent();
            this.sourceGrid = sourceGrid;
            this.destGrid = destGrid;
        }

        private StockJournalOperationsBAL CreateStockJournalOperations()
        {
            return new StockJournalOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Lists the templates of the business by name.
        /// </summary>
        public void BindList()
        {
            lvTemplates.Items.Clear();
            foreach (StockJournalTemplate template in CreateStockJournalOperations().GetTemplates())
            {
                // Tag holds the journal id as a Guid, which ApplySelectedTemplate unboxes.
                lvTemplates.Items.Add(new ListViewItem(template.TemplateName) { Tag = template.StkJournalId });
            }
            // The first item is preselected so Enter works straight away.
            if (lvTemplates.Items.Count > 0)
            {
                lvTemplates.Items[0].Selected = true;
            }
        }

        public new void Focus()
        {
            lvTemplates.Focus();
        }

        private void ApplySelectedTemplate()
        {
            if (lvTemplates.SelectedItems.Count == 0)
            {
                return;
            }
            Guid stockJournalId = (Guid)lvTemplates.SelectedItems[0].Tag;
            StockJournalEntity template = CreateStockJournalOperations().GetStockJournal(stockJournalId);
            // For an unknown id, both grids are left untouched and no event is raised.
            if (template == null)
            {
                return;
            }
            // Both grids are cleared before filling, so applying a template replaces the rows
            // rather than appending to them.
            sourceGrid.ClearRows();
            destGrid.ClearRows();
            // A null collection leaves that grid empty after the clear.
            if (template.StkJournalConsumedGoods != null)
            {
                foreach (StkJournalConsumedGoodEntity consumedGood in template.StkJournalConsumedGoods)
                {
                    GridRow row = AddEmptyRow(sourceGrid);
                    // Quantity is formatted with the batch's own quantity format. The godown name
                    // is empty when no godown is loaded.
                    FillRow(row, consumedGood.ProductBatch.ProductId, consumedGood.ProductBatch.ProductName, consumedGood.BatchId, consumedGood.ProductBatch.BatchNumber,
                        consumedGood.GodownId, consumedGood.Godown != null ? consumedGood.Godown.GodownName : string.Empty,
                        consumedGood.Quantity.ToString(consumedGood.ProductBatch.QuantityFormat), consumedGood.Rate, consumedGood.Amount);
                    row.AdditionalInfo = new SelectedBatchAddionalInfo
                    {
                        ProductId = consumedGood.ProductBatch.ProductId,
                        BatchId = consumedGood.BatchId,
                        GodownId = consumedGood.GodownId,
                        MRP = consumedGood.ProductBatch.MRP,
                        BulkPurchaseRate = consumedGood.ProductBatch.BulkPurchaseRate,
                        BulkSalesRate = consumedGood.ProductBatch.BulkSalesRate
                    };
                }
            }
            if (template.StkJournalFinishedGoods != null)
            {
                // Finished lines with a negative SerialNumber are skipped.
                foreach (StkJournalFinishedGoodsEntity finishedGood in template.StkJournalFinishedGoods.Where(w => w.SerialNumber >= 0))
                {
                    GridRow row = AddEmptyRow(destGrid);
                    FillRow(row, finishedGood.ProductBatch.ProductId, finishedGood.ProductBatch.ProductName, finishedGood.BatchId, finishedGood.ProductBatch.BatchNumber,
                        finishedGood.GodownId, finishedGood.Godown != null ? finishedGood.Godown.GodownName : string.Empty,
                        finishedGood.Quantity.ToString(finishedGood.ProductBatch.QuantityFormat), finishedGood.CostPrice, finishedGood.Amount);
                    // A null godown becomes Guid.Empty here, and MRP is taken from the finished
                    // line rather than from the batch.
                    row.AdditionalInfo = new StockJournalDestGridAdditionalInfo
                    {
                        ProductId = finishedGood.ProductBatch.ProductId,
                        BatchId = finishedGood.BatchId,
                        GodownId = finishedGood.GodownId ?? Guid.Empty,
                        Rack = finishedGood.Rack,
                        MRP = finishedGood.MRP,
                        BulkPurchaseRate = finishedGood.ProductBatch.PurchaseRate,
                        BulkSalesRate = finishedGood.ProductBatch.BulkSalesRate
                    };
                }
            }
            // The event fires only after both grids are filled, and it reports OK.
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = stockJournalId, Text = template.TemplateName, DialogAnswer = DialogResult.OK });
            }
        }

        /// <summary>
        /// Adds a row with one empty cell per column; the grid creates the cell boxes.
        /// </summary>
        private static GridRow AddEmptyRow(GistGrid grid)
        {
            // Each row gets a fresh RowId and one cell per column keyed by header name, which is
            // how FillRow finds cells by caption.
            GridRow row = new GridRow { Cells = new Dictionary<string, GridCellValue>(), RowId = Guid.NewGuid() };
            foreach (GridColumn column in grid.Columns)
            {
                row.Cells.Add(column.HeaderName, new GridCellValue { Text = string.Empty, Value = string.Empty, CellObject = null });
            }
            // The row must be added before it is filled, because SetCell writes only into a cell
            // whose CellObject is a text box, and here it is still null.
            grid.AddRow(row);
            return row;
        }

        private static void FillRow(GridRow row, Guid productId, string productName, Guid batchId, string batchNumber, Guid? godownId, string godownName,
            string quantity, decimal rate, decimal amount)
        {
            // Column names must match the grid headers exactly; an absent column is silently
            // skipped.
            SetCell(row, "Product Name", productName, productId);
            // The batch and godown cells are set only when the settings enable them. The batch
            // column is looked up by the configured caption.
            if (SettingVariables.Product.IsBatchAllowed)
            {
                SetCell(row, SettingVariables.Product.BatchCaption, batchNumber, batchId);
            }
            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                SetCell(row, "Godown", godownName, godownId);
            }
            SetCell(row, "Quantity", quantity, null);
            // Rate and amount use the business amount format; for example, 12.5 with "0.00"
            // becomes "12.50".
            SetCell(row, "Rate", rate.ToString(SettingVariables.Business.AmountFormat), null);
            SetCell(row, "Amount", amount.ToString(SettingVariables.Business.AmountFormat), null);
        }

        private static void SetCell(GridRow row, string columnName, string text, object selectedId)
        {
            GridCellValue cell;
            // A missing column or a cell without a text box leaves the row unchanged.
            if (!row.Cells.TryGetValue(columnName, out cell) || !(cell.CellObject is ctlGistTextBox))
            {
                return;
            }
            ctlGistTextBox input = (ctlGistTextBox)cell.CellObject;
            input.Text = text;
            // A null id keeps whatever SelectedId the box already has, so quantity, rate and
            // amount change only their text.
            if (selectedId != null)
            {
                input.SelectedId = selectedId;
            }
        }

        private void lvTemplates_DoubleClick(object sender, EventArgs e)
        {
            ApplySelectedTemplate();
        }

        private void lvTemplates_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled stops the list from processing it further.
                e.Handled = true;
                ApplySelectedTemplate();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                // Esc reuses the Close path, so both raise the same event.
                btnClose_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close path reports Cancel and leaves the grids exactly as they were.
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}

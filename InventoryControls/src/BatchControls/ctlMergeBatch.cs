/*
 * Lets the user keep one batch of a product and fold the ticked batches into it. BindBatch fills
 * the list view and the combo from one batch list. GetMergedBatches turns the ticks into entities,
 * minus the kept batch. btnMerge_Click only validates and asks for confirmation. The merge runs in
 * the YesNoMessageClosed handler, gated by mergeAsked: it calls MergeBatch once per batch and
 * raises SaveEvent only if every call succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.BatchControls
{
    /// <summary>
    /// Merges the ticked batches of a product into the batch chosen to keep: their stock,
    /// openings and serial numbers move to it (ProductOperationsBAL.MergeBatch).
    /// </summary>
    public partial class ctlMergeBatch : InventoryControlBase
    {
        /// <summary>
        /// Raised after a merge with Id = the kept batch id and Text = its number.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        /// <summary>
        /// Raised by Close without merging.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// Set just before the confirmation is shown and cleared on the first close. The handler
        /// stays subscribed for the control's whole life, so without this flag any other yes/no
        /// message closing with Yes would start a merge.
        /// </summary>
        private bool mergeAsked;

        public ctlMergeBatch()
        {
            InitializeComponent();
            YesNoMessageClosed += ctlMergeBatch_YesNoMessageClosed;
        }

        private ProductOperationsBAL CreateProductOperations()
        {
            return new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Lists the active batches of the product.
        /// </summary>
        public void BindBatch(Guid productId, string productName)
        {
            lblProductName.Text = productName;
            // Batches are fetched by product name and then narrowed to productId, so another
            // product with the same name adds nothing. A null name is sent as an empty string.
            List<ProductBatchEntity> batches = CreateProductOperations().GetBatchListByProductName(productName ?? string.Empty)
                .Where(w => w.ProductId == productId).OrderBy(o => o.BatchNumber).ToList();
            lvBatches.Items.Clear();
            foreach (ProductBatchEntity batch in batches)
            {
                // Tag keeps the entity, so GetMergedBatches reads the id and number back from a
                // ticked row without another lookup.
                var item = new ListViewItem(batch.BatchNumber) { Tag = batch };
                item.SubItems.Add(batch.ExpDate.HasValue ? batch.ExpDate.Value.ToShortDateString() : string.Empty);
                item.SubItems.Add(batch.MRP.ToString("0.00"));
                item.SubItems.Add(batch.SalesRate.ToString("0.00"));
                lvBatches.Items.Add(item);
            }
            // These are set before DataSource so that SelectedValue yields the BatchId Guid that
            // both merge steps test for.
            cmbKeptBatch.DisplayMember = "BatchNumber";
            cmbKeptBatch.ValueMember = "BatchId";
            cmbKeptBatch.DataSource = batches;
        }

        public new void Focus()
        {
            cmbKeptBatch.Focus();
        }

        private List<ProductBatchEntity> GetMergedBatches()
        {
            // Anything other than a Guid, as with no selection, becomes Guid.Empty, and then every
            // ticked row is returned.
            Guid keptBatchId = cmbKeptBatch.SelectedValue is Guid ? (Guid)cmbKeptBatch.SelectedValue : Guid.Empty;
            // Ticking the kept batch is harmless because it is filtered out. Example: with A, B
            // and C ticked and B kept, the result is A and C.
            return lvBatches.CheckedItems.Cast<ListViewItem>().Select(s => (ProductBatchEntity)s.Tag)
                .Where(w => w.BatchId != keptBatchId).ToList();
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            // A kept batch and at least one other ticked batch are both required. Ticking only the
            // kept batch counts as zero.
            if (!(cmbKeptBatch.SelectedValue is Guid) || GetMergedBatches().Count == 0)
            {
                ShowMessage(lvBatches, GistResource.ErrorTitle, "Choose the batch to keep and tick the batches to merge into it.", MessageBoxIcon.Warning);
                return;
            }
            mergeAsked = true;
            // Nothing is merged here. For the example above the prompt reads "Merge 2 batch(es)
            // into B?".
            ShowConfirmationMessage(btnMerge, "Merge Batches",
                string.Format("Merge {0} batch(es) into {1}?", GetMergedBatches().Count, cmbKeptBatch.Text));
        }

        private void ctlMergeBatch_YesNoMessageClosed(object sender, MsgBoxFormCloseEventArgs e)
        {
            if (!mergeAsked)
            {
                return;
            }
            mergeAsked = false;
            if (e.Result != DialogResult.Yes && e.Result != DialogResult.OK)
            {
                return;
            }
            BeforeMasterDelete();
            // The kept id and the ticked rows are read again here, as they stand when the dialog
            // closes.
            Guid keptBatchId = (Guid)cmbKeptBatch.SelectedValue;
            ProductOperationsBAL productOperations = CreateProductOperations();
            var failures = new List<string>();
            // Each batch merges in its own call. A failure is recorded and the loop goes on, so
            // the other batches stay merged.
            foreach (ProductBatchEntity batch in GetMergedBatches())
            {
                try
                {
                    productOperations.MergeBatch(batch.BatchId, keptBatchId);
                }
                catch (Exception ex)
                {
                    // Uses the innermost exception message, prefixed with the batch number so the
                    // user can see which batch failed.
                    failures.Add(string.Format("{0}: {1}", batch.BatchNumber, ex.GetBaseException().Message));
                }
            }
            if (failures.Count > 0)
            {
                ShowMessage(lvBatches, GistResource.ErrorTitle, string.Join(Environment.NewLine, failures), MessageBoxIcon.Error);
                // Any failure suppresses SaveEvent, even though the other batches were merged.
                return;
            }
            if (SaveEvent != null)
            {
                SaveEvent(this, new SaveEventArgs { Id = keptBatchId, Text = cmbKeptBatch.Text, DialogAnswer = DialogResult.OK });
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}

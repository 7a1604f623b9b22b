/*
 * Merges products in two steps joined by the mergeAsked flag. BindProductsList fills both the keep
 * combo and the tickable list from one active-product list. btnMerge_Click checks the choice and
 * asks for confirmation, and the base's YesNoMessageClosed event runs the merge only for an answer
 * to this control's own question. Each ticked product other than the kept one is merged into the
 * kept product separately. Failures are collected and shown together, and SaveEvent fires only
 * when every merge succeeded.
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

namespace InventoryControls.MasterControls
{
    /// <summary>
    /// Merges the ticked products into the product chosen to keep: their batches, stock, aliases
    /// and scheme, discount and commission rows move to it (ProductOperationsBAL.MergeProduct).
    /// </summary>
    public partial class ctlMergeProductc : InventoryControlBase
    {
        /// <summary>
        /// Raised after a merge with Id = the kept product id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        /// <summary>
        /// Raised by Close without merging.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// This is set just before the question is shown and cleared on the first answer, so other
        /// yes/no answers raised through the same base event are ignored.
        /// </summary>
        private bool mergeAsked;

        public ctlMergeProductc()
        {
            InitializeComponent();
            // The handler is subscribed once here and filters answers itself through mergeAsked.
            YesNoMessageClosed += ctlMergeProductc_YesNoMessageClosed;
        }

        private ProductOperationsBAL CreateProductOperations()
        {
            return new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Lists the active products of the business.
        /// </summary>
        public void BindProductsList()
        {
            // ToList produces one list that backs both the list view rows and the combo, so both
            // offer the same products.
            List<ProductEntity> products = CreateProductOperations().GetActiveProducts().ToList();
            lvProducts.Items.Clear();
            foreach (ProductEntity product in products)
            {
                // The entity is kept in Tag so that GetMergedProducts can read the product back
                // from a ticked row.
                var item = new ListViewItem(product.ProductName) { Tag = product };
                item.SubItems.Add(product.Alias);
                lvProducts.Items.Add(item);
            }
            cmbKeptProduct.DisplayMember = "ProductName";
            cmbKeptProduct.ValueMember = "ProductId";
            // DataSource is set after DisplayMember and ValueMember, so the binding shows names
            // and SelectedValue yields ProductId.
            cmbKeptProduct.DataSource = products;
        }

        public new void Focus()
        {
            cmbKeptProduct.Focus();
        }

        private List<ProductEntity> GetMergedProducts()
        {
            // With no selection, or a value that is not a Guid, the kept id is Guid.Empty and no
            // ticked product is filtered out.
            Guid keptProductId = cmbKeptProduct.SelectedValue is Guid ? (Guid)cmbKeptProduct.SelectedValue : Guid.Empty;
            // The kept product is dropped even when ticked, so nothing is merged into itself. For
            // example, ticking A, B and C with B kept returns A and C.
            return lvProducts.CheckedItems.Cast<ListViewItem>().Select(s => (ProductEntity)s.Tag)
                .Where(w => w.ProductId != keptProductId).ToList();
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            // A kept product and at least one other ticked product are both required. Ticking only
            // the kept product counts as none.
            if (!(cmbKeptProduct.SelectedValue is Guid) || GetMergedProducts().Count == 0)
            {
                ShowMessage(lvProducts, GistResource.ErrorTitle, "Choose the product to keep and tick the products to merge into it.", MessageBoxIcon.Warning);
                return;
            }
            mergeAsked = true;
            // The count shown is worked out from the ticks at this moment. The handler reads the
            // ticks again when the answer arrives.
            ShowConfirmationMessage(btnMerge, "Merge Products",
                string.Format("Merge {0} product(s) into {1}? The merged products are removed.", GetMergedProducts().Count, cmbKeptProduct.Text));
        }

        private void ctlMergeProductc_YesNoMessageClosed(object sender, MsgBoxFormCloseEventArgs e)
        {
            if (!mergeAsked)
            {
                return;
            }
            // The flag is cleared before the answer is checked, so a No also ends this question.
            mergeAsked = false;
            // Both Yes and OK count as consent.
            if (e.Result != DialogResult.Yes && e.Result != DialogResult.OK)
            {
                return;
            }
            BeforeMasterDelete();
            // The kept id and the products to merge are read from the controls as they are when
            // the answer arrives, not as they were when the question was asked.
            Guid keptProductId = (Guid)cmbKeptProduct.SelectedValue;
            ProductOperationsBAL productOperations = CreateProductOperations();
            var failures = new List<string>();
            // One failing product does not stop the rest. Each merge runs in its own try, and its
            // innermost exception message is recorded under the product's name.
            foreach (ProductEntity product in GetMergedProducts())
            {
                try
                {
                    productOperations.MergeProduct(product.ProductId, keptProductId);
                }
                catch (Exception ex)
                {
                    failures.Add(string.Format("{0}: {1}", product.ProductName, ex.GetBaseException().Message));
                }
            }
            // Any failure lists all of them, one per line, and skips SaveEvent even if other
            // products were merged.
            if (failures.Count > 0)
            {
                ShowMessage(lvProducts, GistResource.ErrorTitle, string.Join(Environment.NewLine, failures), MessageBoxIcon.Error);
                return;
            }
            if (SaveEvent != null)
            {
                // This sends OK as the answer, whereas the save methods of the master controls
                // send Yes.
                SaveEvent(this, new SaveEventArgs { Id = keptProductId, Text = cmbKeptProduct.Text, DialogAnswer = DialogResult.OK });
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

/*
 * A search control that lists products and raises an event when the user picks one. When it is
 * built with a group id, the products for that group load on a background worker and fill the list
 * once loading completes. Typing more than two characters replaces the list with the products the
 * BAL returns for that text, then selects the first item that matches the text. Clicking the list,
 * or pressing Enter in the list or the search box, raises AfterProductSelect with the selected
 * product's id and name.
 */
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.Master.ProductBAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;

namespace RenneLia.RestaurantControls
{
    public partial class ctlSearchRestaurantProduct : RenneLia.CustomControls.UserControlBase
    {
        public ctlSearchRestaurantProduct()
        {
            InitializeComponent();
            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // These settings replace the Details view that the designer sets, so the list shows
            // bare names with no header.
            gistListView1.HeaderStyle = ColumnHeaderStyle.None;
            gistListView1.View = View.SmallIcon;
            gistListView1.HideSelection = false;
            gistListView1.HotTracking = true;
            txtSearch.TextBoxValueChanged += new EventHandler<TextValueChangedEventArgs>(TxtSearch_TextBoxValueChanged);
        }

        void TxtSearch_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            // The query runs only for three or more characters: "piz" queries and "pi" does not.
            // Shorter text still searches the items already in the list.
            if (txtSearch.Text.Length > 2)
            {
                var prods = productOperationsBAL.GetActiveProductNameStartWith(txtSearch.Text, SettingVariables.Product.SearchByProductCode);

                // A null result leaves the previous list in place.
                if (prods != null)
                {
                    this.lstProducts = prods.ToList();
                    AddProductsInList();
                }
            }
            // FindItemWithText returns the first item whose text begins with the search text, or
            // null when none does.
            var matches = gistListView1.FindItemWithText(txtSearch.Text);
            if (matches != null)
            {
                matches.EnsureVisible();
                matches.Focused = true;
                matches.Selected = true;
            }
        }

        public CustomControls.ctlGistTextBox SearchBox()
        {
            return txtSearch;
        }


        private ProductOperationsBAL productOperationsBAL;
        List<ProductEntity> lstProducts;
        Guid groupId;
        /// <summary>
        /// Chaining to the parameterless constructor creates productOperationsBAL before the
        /// background load uses it.
        /// </summary>
        public ctlSearchRestaurantProduct(Guid groupId): this()
        {
            this.groupId = groupId;
            LoadSelectListAsync(null);
        }

        /// <summary>
        /// Runs on the worker thread, so it only fills lstProducts; the list view is filled in the
        /// completion handler.
        /// </summary>
        protected override void DoLoadSelectListAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            lstProducts = productOperationsBAL.GetProductByGroupIdForSale(groupId);
            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        protected override void LoadSelectListAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On error the list view keeps its current items.
            if (e.Error is null)
            {
                AddProductsInList();
            }
            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Each item keeps its ProductEntity in Tag, which SelectProduct reads to get the id.
        /// </summary>
        void AddProductsInList()
        {
            if (lstProducts != null)
            {
                gistListView1.Items.Clear();
                foreach (var product in lstProducts)
                {
                    gistListView1.Items.Add(new ListViewItem()
                    {
                        Tag = product,
                        Text = product.ProductName
                    });
                }
            }
        }
        public event EventHandler<ListAfterSelectEventArgs> AfterProductSelect;
        private void SelectProduct()
        {
            // Nothing is raised when no item is selected or no handler is attached.
            if (gistListView1.SelectedItems != null && gistListView1.SelectedItems.Count > 0)
            {
                // The sender is the list view, and this control is passed as Control.
                if (AfterProductSelect != null)
                    AfterProductSelect.Invoke(gistListView1, new ListAfterSelectEventArgs()
                    {
                        Control=this,
                        ListviewSelectedItem = gistListView1.SelectedItems[0],
                        Id = (gistListView1.SelectedItems[0].Tag as ProductEntity).ProductId,
                        Text = gistListView1.SelectedItems[0].Text

                    });
            }
        }

        private void gistListView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the list takes the same path as a click.
                gistListView1_Click(sender, e);
            }

        }
        private void gistListView1_Click(object sender, EventArgs e)
        {
            SelectProduct();
        }

        private void txtSearch_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter in the search box picks the item that the text search has already selected.
            if (e.KeyCode == Keys.Return)
            {
                SelectProduct();
            }
        }

    }
}

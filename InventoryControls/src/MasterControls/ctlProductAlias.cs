using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.MasterControls
{
    /// <summary>
    /// Popup editing a product's extra aliases (codes it can also be found by). The list is handed
    /// back to the product entry, which saves it with the product.
    /// </summary>
    public partial class ctlProductAlias : InventoryControlBase
    {
        private Guid productId;

        /// <summary>
        /// Raised by Done (DialogAnswer Yes, AdditionalInfo = List of ProductAliasEntity) or by
        /// Close (DialogAnswer No, the product keeps its earlier list).
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        public ctlProductAlias()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the aliases gathered so far for the product (Guid.Empty for a new product).
        /// </summary>
        public void BindAlias(Guid productId, List<ProductAliasEntity> lstProductAlias)
        {
            this.productId = productId;
            lvAlias.Items.Clear();
            txtAlias.Text = string.Empty;
            if (lstProductAlias == null)
            {
                return;
            }
            foreach (ProductAliasEntity productAlias in lstProductAlias)
            {
                lvAlias.Items.Add(new ListViewItem(productAlias.Alias) { Tag = productAlias });
            }
        }

        public new void Focus()
        {
            txtAlias.Focus();
        }

        private void txtAlias_KeyDown(object sender, KeyEventArgs e)
        {
            string alias = txtAlias.Text.Trim();
            if (e.KeyCode != Keys.Return || alias.Length == 0)
            {
                return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
            foreach (ListViewItem item in lvAlias.Items)
            {
                if (string.Equals(item.Text, alias, StringComparison.OrdinalIgnoreCase))
                {
                    txtAlias.SelectAll();
                    return;
                }
            }
            lvAlias.Items.Add(new ListViewItem(alias) { Tag = new ProductAliasEntity { Id = Guid.NewGuid(), ProductId = productId, Alias = alias } });
            txtAlias.Text = string.Empty;
        }

        private void lvAlias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && lvAlias.SelectedItems.Count > 0)
            {
                e.Handled = true;
                lvAlias.Items.Remove(lvAlias.SelectedItems[0]);
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            List<ProductAliasEntity> lstProductAlias = new List<ProductAliasEntity>();
            foreach (ListViewItem item in lvAlias.Items)
            {
                lstProductAlias.Add((ProductAliasEntity)item.Tag);
            }
            RaiseSaveAccount(DialogResult.Yes, lstProductAlias);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            RaiseSaveAccount(DialogResult.No, null);
        }

        private void RaiseSaveAccount(DialogResult answer, List<ProductAliasEntity> lstProductAlias)
        {
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { AdditionalInfo = lstProductAlias, DialogAnswer = answer });
            }
        }
    }
}

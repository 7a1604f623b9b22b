using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.BatchControls
{
    /// <summary>
    /// Bulk (sub-batch) numbers of one sales line: type a number and press Enter to add it, select
    /// one and press Delete to remove it.
    /// </summary>
    public partial class ctlSubBatchEntry : InventoryControlBase
    {
        public ctlSubBatchEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the line's sub-batch entries; null shows an empty list.
        /// </summary>
        public void SetSubBatchEntry(List<SubBatchEntryEntity> subBatchEntries)
        {
            lstSubBatches.Items.Clear();
            if (subBatchEntries == null)
            {
                return;
            }
            foreach (SubBatchEntryEntity subBatchEntry in subBatchEntries)
            {
                lstSubBatches.Items.Add(new ListViewItem(subBatchEntry.SubBatchNumber) { Tag = subBatchEntry });
            }
        }

        /// <summary>
        /// The entries as listed; new numbers get a new id, the voucher fills the other ids on save.
        /// </summary>
        public List<SubBatchEntryEntity> GetSubBatchEntries()
        {
            List<SubBatchEntryEntity> subBatchEntries = new List<SubBatchEntryEntity>();
            foreach (ListViewItem item in lstSubBatches.Items)
            {
                subBatchEntries.Add((SubBatchEntryEntity)item.Tag);
            }
            return subBatchEntries;
        }

        private void txtSubBatchNumber_KeyDown(object sender, KeyEventArgs e)
        {
            string subBatchNumber = txtSubBatchNumber.Text.Trim();
            if (e.KeyCode != Keys.Return || subBatchNumber.Length == 0)
            {
                return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
            foreach (ListViewItem item in lstSubBatches.Items)
            {
                if (string.Equals(item.Text, subBatchNumber, StringComparison.OrdinalIgnoreCase))
                {
                    txtSubBatchNumber.SelectAll();
                    return;
                }
            }
            SubBatchEntryEntity subBatchEntry = new SubBatchEntryEntity { Id = Guid.NewGuid(), SubBatchId = Guid.NewGuid(), SubBatchNumber = subBatchNumber };
            lstSubBatches.Items.Add(new ListViewItem(subBatchNumber) { Tag = subBatchEntry });
            txtSubBatchNumber.Text = string.Empty;
        }

        private void lstSubBatches_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && lstSubBatches.SelectedItems.Count > 0)
            {
                e.Handled = true;
                lstSubBatches.Items.Remove(lstSubBatches.SelectedItems[0]);
            }
        }
    }
}

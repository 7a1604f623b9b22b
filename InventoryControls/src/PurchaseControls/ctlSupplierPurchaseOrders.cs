/*
 * Shows one supplier's purchase orders in a checkable list and turns the checked ones into order
 * lines for the caller. BindPurchaseOrders must run first: it fills the list and stores each
 * order's id in the row's Tag, which Done later casts back to a Guid to fetch that order's lines.
 * Done and Close only raise events, and neither hides the control itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.PurchaseControls
{
    /// <summary>
    /// Popup listing a supplier's purchase orders; the lines of the checked orders are handed to
    /// the purchase voucher.
    /// </summary>
    public partial class ctlSupplierPurchaseOrders : InventoryControlBase
    {
        /// <summary>
        /// Raised by Done with AdditionalInfo = List of PurchaseOrderItemEntity (the lines of the
        /// checked orders) and DialogAnswer OK.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        /// <summary>
        /// Raised by Close or Esc.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> CloseEvent;

        public ctlSupplierPurchaseOrders()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the supplier's orders of the current business and year.
        /// </summary>
        public void BindPurchaseOrders(Guid supplierId, string supplierName)
        {
            lblTitle.Text = string.Format("Purchase Orders of {0}", supplierName);
            // Clearing first lets the same control be rebound for another supplier without stale
            // rows.
            lvOrders.Items.Clear();
            PurchaseOrderOperationsBAL purchaseOrderOperationsBAL = new PurchaseOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            foreach (PurchaseOrderNumberEntity order in purchaseOrderOperationsBAL.GetSupplierPurchaseOrderList(supplierId))
            {
                ListViewItem item = new ListViewItem(order.OrderNumber);
                item.SubItems.Add(order.OrderDate.ToString(SettingVariables.Business.DateFormat));
                // Orders with no due date show a blank cell instead of a date.
                item.SubItems.Add(order.DueDate.HasValue ? order.DueDate.Value.ToString(SettingVariables.Business.DateFormat) : string.Empty);
                item.SubItems.Add(order.OrderValue.ToString(SettingVariables.Business.AmountFormat));
                item.SubItems.Add(order.Status);
                // btnDone_Click casts this Tag to Guid, so every row must carry the OrderId.
                item.Tag = order.OrderId;
                lvOrders.Items.Add(item);
            }
            lvOrders.Focus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            List<PurchaseOrderItemEntity> lstItems = new List<PurchaseOrderItemEntity>();
            PurchaseOrderOperationsBAL purchaseOrderOperationsBAL = new PurchaseOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            foreach (ListViewItem item in lvOrders.CheckedItems)
            {
                // Lines from all checked orders go into one flat list, in checked-item order. With
                // nothing checked, the list stays empty.
                lstItems.AddRange(purchaseOrderOperationsBAL.GetSupplierPurchaseOrderItemList((Guid)item.Tag));
            }
            if (SaveEvent != null)
            {
                // The answer follows the line count. Two checked orders with 3 and 0 lines give 3
                // items and OK. No checked orders, or only orders without lines, give Cancel with
                // an empty list.
                SaveEvent(this, new SaveEventArgs { AdditionalInfo = lstItems, DialogAnswer = lstItems.Count > 0 ? DialogResult.OK : DialogResult.Cancel });
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseEvent != null)
            {
                CloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }

        private void lvOrders_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled keeps it from the list view's default processing. Return
                // then acts as Done and Escape as Close, so the popup works from the keyboard
                // alone.
                e.Handled = true;
                btnDone_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                btnClose_Click(sender, e);
            }
        }
    }
}

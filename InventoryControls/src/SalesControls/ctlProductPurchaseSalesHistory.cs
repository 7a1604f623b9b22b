/*
 * Fills a docked panel with a product's purchase lines and a one-line last-sale note, then shows
 * or hides the panel. Show calls LoadHistory first, which resets the title, the note and the rows,
 * so the note is always written after that reset. Closing, by the link or by Escape in the list,
 * hides the panel and returns focus to a control held in Tag, if there is one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.SalesControls
{
    /// <summary>
    /// Bottom panel with a product's purchase history (latest first) and, when a party is given,
    /// the last sale of the product to that party.
    /// </summary>
    public partial class ctlProductPurchaseSalesHistory : InventoryControlBase
    {
        public ctlProductPurchaseSalesHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists every purchase line of the product.
        /// </summary>
        public void LoadHistory(Guid productId, string productName)
        {
            lblTitle.Text = string.Format("History of {0}", productName);
            // Cleared here so that calling LoadHistory on its own never leaves an earlier
            // product's last sale on screen.
            lblLastSale.Text = string.Empty;
            lvPurchases.Items.Clear();
            PurchaseOperationsBAL purchaseOperationsBAL = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Lines are sorted in memory, newest first. Lines on the same date keep their returned
            // order, because OrderByDescending is stable.
            foreach (SelectPurchaseLineItem lineItem in purchaseOperationsBAL.GetPurchaseLineItems(productId).OrderByDescending(o => o.InvoiceDate))
            {
                ListViewItem item = new ListViewItem(lineItem.InvoiceDate.ToString(SettingVariables.Business.DateFormat));
                item.SubItems.Add(lineItem.InvoiceNumber);
                item.SubItems.Add(lineItem.SupplierName);
                item.SubItems.Add(lineItem.Quantity.ToString(SettingVariables.Business.AmountFormat));
                item.SubItems.Add(lineItem.PurchaseRate.ToString(SettingVariables.Business.AmountFormat));
                lvPurchases.Items.Add(item);
            }
        }

        /// <summary>
        /// Lists the purchases and shows the last sale of the product to the customer.
        /// </summary>
        public void Show(Guid productId, Guid customerId, string productName)
        {
            LoadHistory(productId, productName);
            SalesOperationsBAL salesOperationsBAL = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            SalesHistoryLineItemEntity lastSale = salesOperationsBAL.GetProductLastSalesDetail(productId, customerId);
            // A null result means this product was never sold to this customer, so a plain note
            // replaces the formatted line.
            lblLastSale.Text = lastSale == null ? "No sale to this party"
                : string.Format("Last sale: Invoice # {0} on {1}, Qty {2} @ {3}", lastSale.InvoiceNumber,
                    lastSale.InvoiceDate.ToString(SettingVariables.Business.DateFormat),
                    lastSale.Quantity.ToString(SettingVariables.Business.AmountFormat),
                    lastSale.SalesRate.ToString(SettingVariables.Business.AmountFormat));
            // LoadHistory never changes Visible; only Show makes the panel appear.
            Visible = true;
        }

        public void HideMe()
        {
            Visible = false;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            HideMe();
            // If Tag is null or not a Control, the panel is only hidden and focus is not moved.
            Control previous = Tag as Control;
            if (previous != null)
            {
                previous.Focus();
            }
        }

        private void lvPurchases_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Marked handled so the list view does not process the Escape key itself.
                e.Handled = true;
                lblClose_Click(sender, e);
            }
        }
    }
}

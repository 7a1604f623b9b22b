/*
 * Lists one customer's sales orders and delivery challans for the current business and year in a
 * checkable list. On Done it gathers the lines of every checked document and raises SaveEvent with
 * them; Close or Esc raises CloseEvent instead. BindSalesOrders must run first, because each row's
 * Tag holds the document that Done reads to pick which line query to run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.SalesUserControls
{
    /// <summary>
    /// Popup listing a customer's sales orders and delivery challans; the lines of the checked
    /// ones are handed to the sales voucher.
    /// </summary>
    public partial class ctlCustomerSalesOrderChallans : SalesBaseControl
    {
        /// <summary>
        /// Raised by Done with AdditionalInfo = List of SalesOrderChallanItemEntity (challan lines
        /// carry IsChallan and their line id) and DialogAnswer OK.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        /// <summary>
        /// Raised by Close or Esc.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> CloseEvent;

        public ctlCustomerSalesOrderChallans()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the customer's orders and challans of the current business and year.
        /// </summary>
        public void BindSalesOrders(Guid customerId, string customerName)
        {
            lblTitle.Text = string.Format("Orders / Challans of {0}", customerName);
            lvOrders.Items.Clear();
            List<SalesOrderChallanNumberEntity> lstDocuments = new List<SalesOrderChallanNumberEntity>();
            // Orders are added before challans, so the list shows all orders first and then all
            // challans, each group in the order its query returns it.
            lstDocuments.AddRange(new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCustomerSalesOrderList(customerId));
            lstDocuments.AddRange(new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCustomerChallanList(customerId));
            foreach (SalesOrderChallanNumberEntity document in lstDocuments)
            {
                ListViewItem item = new ListViewItem(document.IsChallan ? "Challan" : "Order");
                item.SubItems.Add(document.RefNumber);
                item.SubItems.Add(document.Dated.ToString(SettingVariables.Business.DateFormat));
                item.SubItems.Add(document.TotalValue.ToString(SettingVariables.Business.AmountFormat));
                item.SubItems.Add(document.Status);
                // btnDone_Click casts this Tag back to read IsChallan and UniqueId, and every row
                // added here carries one.
                item.Tag = document;
                lvOrders.Items.Add(item);
            }
        }

        /// <summary>
        /// Hides the base Focus so keyboard focus lands on the list, where Enter and Esc are
        /// handled.
        /// </summary>
        public new void Focus()
        {
            lvOrders.Focus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            List<SalesOrderChallanItemEntity> lstItems = new List<SalesOrderChallanItemEntity>();
            // Only checked rows count; a row that is merely selected adds nothing.
            foreach (ListViewItem item in lvOrders.CheckedItems)
            {
                SalesOrderChallanNumberEntity document = (SalesOrderChallanNumberEntity)item.Tag;
                // Challan lines and order lines come from different queries, chosen by the
                // document's IsChallan flag. Lines of all checked documents are joined in check
                // order.
                if (document.IsChallan)
                {
                    lstItems.AddRange(new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCustomerChallanItemList(document.UniqueId));
                }
                else
                {
                    lstItems.AddRange(new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCustomerSalesOrderItemList(document.UniqueId));
                }
            }
            // With no subscriber, Done has no visible effect.
            if (SaveEvent != null)
            {
                // DialogAnswer is OK only when at least one line was gathered. With nothing
                // checked, or with checked documents that have no lines, the event still fires
                // with an empty list and Cancel.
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
                // Handled stops the list from also processing a key that has been turned into Done
                // or Close.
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

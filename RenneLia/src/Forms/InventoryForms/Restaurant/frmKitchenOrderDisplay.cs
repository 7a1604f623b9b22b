/*
 * Shows restaurant orders for the kitchen. An order list control fills the upper panel, and
 * picking an order there stores its id in selectedOrderId and lists its lines below. Each timer
 * tick rebinds the order list and re-reads the chosen order, so both follow changes made
 * elsewhere. The KOT button opens the KOT preview for the chosen order, and closing the form stops
 * the timer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BaseForm;
using RenneLia.Common;
using RenneLia.EventArguments;
using RenneLia.Order.OrderEntities;
using RenneLia.ReportForms.Invoices;
using RenneLia.RestaurantControls;

namespace RenneLia.Forms.InventoryForms.Restaurant
{
    /// <summary>
    /// Kitchen order display: the day's table orders (057's order list) with the items of the
    /// chosen order below them, refreshed every half minute so new orders reach the kitchen.
    /// A KOT of the chosen order can be printed from here.
    /// </summary>
    public partial class frmKitchenOrderDisplay : BaseEntryFormWrapper
    {
        private ctlRestaurantOrderList orderListControl;
        /// <summary>
        /// Used by BindItems to re-read the chosen order on every refresh.
        /// </summary>
        private SalesOrderOperationsBAL salesOrderBAL;
        /// <summary>
        /// Null until an order is picked, and reset to null when the order can no longer be found.
        /// </summary>
        private Guid? selectedOrderId;

        public frmKitchenOrderDisplay()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            salesOrderBAL = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            orderListControl = new ctlRestaurantOrderList();
            pnlOrders.Controls.Add(orderListControl);
            orderListControl.Dock = DockStyle.Fill;
            orderListControl.SelectOrder += new EventHandler<SaveEventArgs>(orderListControl_SelectOrder);
            orderListControl.CloseOrder += new EventHandler<WindowCloseEventArgs>(orderListControl_CloseOrder);
            // Started only after the list control exists, since every tick calls into it.
            timerRefresh.Enabled = true;
        }

        void orderListControl_SelectOrder(object sender, SaveEventArgs e)
        {
            if (e.Id != null)
            {
                // A null id is ignored, keeping the previous selection.
                selectedOrderId = Guid.Parse(e.Id.ToString());
                BindItems();
            }
        }

        void orderListControl_CloseOrder(object sender, WindowCloseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the items of the chosen order: product, quantity and the remarks typed with it.
        /// </summary>
        private void BindItems()
        {
            // Cleared first so an empty selection or a missing order leaves no stale rows.
            listViewItems.Items.Clear();
            if (!selectedOrderId.HasValue)
            {
                lblOrder.Text = string.Empty;
                return;
            }
            SalesOrderEntity order = salesOrderBAL.Get(selectedOrderId.Value);
            if (order == null)
            {
                // Dropping the selection stops later ticks from asking for it and makes the KOT
                // button do nothing.
                selectedOrderId = null;
                lblOrder.Text = string.Empty;
                return;
            }
            lblOrder.Text = string.Format("{0}  -  Order {1}  ({2})", order.TableName, order.OrderNumber, order.OrderDate.ToShortTimeString());
            if (order.SalesOrderLineItems != null)
            {
                foreach (SalesOrderLineItemEntity line in order.SalesOrderLineItems.OrderBy(o => o.SequenceNumber))
                {
                    ListViewItem item = new ListViewItem(line.ProductName);
                    // "0.##" drops trailing zeros: 2.00 shows as 2 and 1.50 as 1.5.
                    item.SubItems.Add(line.Quantity.ToString("0.##"));
                    item.SubItems.Add(line.Narration);
                    item.SubItems.Add(line.KOTReady ? "Ready" : "Pending");
                    listViewItems.Items.Add(item);
                }
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            orderListControl.BindOrders();
            BindItems();
        }

        private void btnPrintKOT_Click(object sender, EventArgs e)
        {
            // Nothing happens until an order is picked.
            if (selectedOrderId.HasValue)
            {
                frmRestaurantKOTPreview kotPreview = (frmRestaurantKOTPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.RestaurantKOTPreview, true);
                kotPreview.PrintInvoice(selectedOrderId.Value);
            }
        }

        private void frmKitchenOrderDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopped so no tick runs against a closed form.
            timerRefresh.Enabled = false;
            WindowManager.WindowClosed(WindowManager.WindowInstances.KitchenOrderDisplay);
        }
    }
}

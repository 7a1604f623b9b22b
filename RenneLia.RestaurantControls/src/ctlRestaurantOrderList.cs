// The list of the day's restaurant orders, opened from "List Orders" on a table's order panel:
// table, order number, time, customer, status and amount (SalesOrderOperationsBAL.List). Enter or
// double-click picks an order (SelectOrder, the order in AdditionalInfo); Escape closes the list
// (CloseOrder).
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Order.OrderEntities;

namespace RenneLia.RestaurantControls
{
    public partial class ctlRestaurantOrderList : RenneLia.CustomControls.UserControlBase
    {
        private readonly SalesOrderOperationsBAL salesOrderOperationsBAL;

        public event EventHandler<SaveEventArgs> SelectOrder;

        public event EventHandler<WindowCloseEventArgs> CloseOrder;

        public ctlRestaurantOrderList()
        {
            InitializeComponent();
            salesOrderOperationsBAL = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            BindOrders();
        }

        /// <summary>
        /// Lists today's table orders (orders without a table name are not restaurant orders),
        /// latest first.
        /// </summary>
        public void BindOrders()
        {
            DateTime today = DateTime.Today;
            lblTitle.Text = string.Format("Orders of {0}", today.ToShortDateString());

            listViewOrders.Items.Clear();
            foreach (SalesOrderEntity order in salesOrderOperationsBAL.List(today, today.AddDays(1).AddTicks(-1))
                .Where(w => !string.IsNullOrEmpty(w.TableName)).OrderByDescending(o => o.OrderDate))
            {
                ListViewItem item = new ListViewItem(order.TableName) { Tag = order };
                item.SubItems.Add(order.OrderNumber);
                item.SubItems.Add(order.OrderDate.ToShortTimeString());
                item.SubItems.Add(string.IsNullOrEmpty(order.MobileNumber) ? order.CustomerName : string.Format("{0} ({1})", order.CustomerName, order.MobileNumber));
                item.SubItems.Add(DataTypeConversion.ReplaceUnderScoreWithSpace(((RestaurantTableStatus)order.RestaurantStatus).ToString()));
                item.SubItems.Add(order.NetAmount.ToString(SettingVariables.Business.AmountFormat));
                listViewOrders.Items.Add(item);
            }

            if (listViewOrders.Items.Count > 0)
            {
                listViewOrders.Items[0].Selected = true;
                listViewOrders.Items[0].Focused = true;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            listViewOrders.Focus();
        }

        private void PickOrder()
        {
            if (listViewOrders.SelectedItems.Count == 0)
                return;

            SalesOrderEntity order = (SalesOrderEntity)listViewOrders.SelectedItems[0].Tag;
            SelectOrder?.Invoke(this, new SaveEventArgs { Id = order.OrderId, Text = order.OrderNumber, AdditionalInfo = order, DialogAnswer = DialogResult.OK });
        }

        private void listViewOrders_DoubleClick(object sender, EventArgs e)
        {
            PickOrder();
        }

        private void listViewOrders_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                PickOrder();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            BindOrders();
            listViewOrders.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseOrder?.Invoke(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
        }
    }
}

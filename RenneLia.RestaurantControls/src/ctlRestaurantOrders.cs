/*
 * Runs the order screen for one restaurant table. The header holds the customer, date and delivery
 * details, the product list view holds the line items, and the footer shows the totals and the
 * bill, draft, cancel and close actions. The list view rows are the working copy of the order:
 * each row's Tag carries its line item entity, and GetOrderEntity rebuilds SalesOrderEntity from
 * those rows and the header fields each time SaveOrder runs. Adding or deleting a product, leaving
 * a filled customer name, and the draft, KOT, booking and bill actions all save straight away
 * through SalesOrderOperationsBAL. The table status is held in tableStatus, set only through
 * SetTableStatus, and written into each save, while billing, KOT printing, order selection and
 * closing are handed to the host through events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Order.OrderEntities;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.RestaurantControls
{
    public partial class ctlRestaurantOrders : UserControlBase
    {
        /// <summary>
        /// Created on the first List Orders click and reused after that, so its event handlers are
        /// attached only once.
        /// </summary>
        ctlRestaurantOrderList restaurantOrderListControl = null;
        /// <summary>
        /// Stays null unless both salesman settings are on when the control is built;
        /// GetOrderEntity copies a salesman only when this picker exists.
        /// </summary>
        private ctlSelectSalesMan selectSalesManControl = null;
        /// <summary>
        /// GetOrderEntity fills this entity in place before each save. LoadOrder swaps in the
        /// caller's own object, so later saves also change that object.
        /// </summary>
        public SalesOrderEntity SalesOrderEntity { get; private set; }
        /// <summary>
        /// These three totals are recomputed by CalculateNetAmount from the list view text and
        /// copied into the entity by GetOrderEntity.
        /// </summary>
        decimal orderValue = 0;
        decimal taxTotal = 0;
        decimal netAmountTotal = 0;
        private SalesOrderOperationsBAL salesOrderOperationsBAL;
        AccountOperationsBAL accountOperationsBAL;

        public ctlRestaurantOrders()
        {
            InitializeComponent();

            // Both BAL objects are bound to the global user, business and year that are current
            // when the control is built.
            this.salesOrderOperationsBAL = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            
            this.SalesOrderEntity = new SalesOrderEntity();

            this.txtCustomerName.OnLeave += TxtCustomerName_OnLeave;
            this.txtAddress2.OnKeyPreview += TxtAddress2_OnKeyPreview;
            this.txtMobileNumber.OnKeyPreview += TxtMobileNumber_OnKeyPreview;
            this.YesNoMessageClosed += CtlRestaurantOrders_YesNoMessageClosed;

            this.SetDateTime();
            // The columns must exist before any row is added, because LoadOrder and AddProduct
            // fill subitems by position.
            this.BindListView();

            // The salesman picker is placed just below Address (1) in the header, and only when
            // both the business flag and the sales config turn it on.
            if (SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig.EnableForSales)
            {
                selectSalesManControl = new ctlSelectSalesMan
                {
                    Left = this.txtAddress1.Left,
                    Top = this.txtAddress1.Top + this.txtAddress1.Height,
                    Visible = true,
                    Width = 100,
                };

                this.pnlHeader.Controls.Add(this.selectSalesManControl);
                this.selectSalesManControl.BringToFront();
            }
            this.txtMobileNumber.SetFocus();
        }

        private void CtlRestaurantOrders_YesNoMessageClosed(object sender, MsgBoxFormCloseEventArgs e)
        {
            // A Yes answer coming through YesNoMessageClosed cancels the current order; the Cancel
            // label is where this control asks for that confirmation.
            if (e.Result == DialogResult.Yes)
            {
                CancelOrder();
            }
        }

        private void TxtAddress2_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // Return or Tab on Address (2) hands focus to the host's product search instead of
            // moving inside this control. Nothing happens if the host has not subscribed.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.SetFocusToProductSearchEvent != null)
                {
                    this.SetFocusToProductSearchEvent(this, new SaveEventArgs { DialogAnswer = DialogResult.OK });
                }
            }
        }

        private void TxtMobileNumber_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // The lookup runs only when a mobile number is typed and no name is entered yet,
                // so a name already typed is never overwritten. If no earlier order matches, the
                // fields are left as they are.
                if (!string.IsNullOrEmpty(this.txtMobileNumber.Text) && string.IsNullOrEmpty(this.txtCustomerName.Text))
                {
                    SalesOrderEntity lastOrderEntity = this.salesOrderOperationsBAL.GetLastOrderByMobileNumber(this.txtMobileNumber.Text);
                    if (lastOrderEntity != null)
                    {
                        this.txtCustomerName.Text = lastOrderEntity.CustomerName;
                        this.txtAddress1.Text = lastOrderEntity.Address1;
                        this.txtAddress2.Text = lastOrderEntity.Address2;
                    }
                }
            }
        }

        private void TxtCustomerName_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            // A filled name triggers a save. An empty name is replaced by "-" without saving, and
            // leaving the field again with that placeholder does save.
            if (!string.IsNullOrEmpty(this.txtCustomerName.Text))
            {
                this.SaveOrder();
            }
            else
            {
                this.txtCustomerName.Text = "-";
            }
        }

        /// <summary>
        /// The host subscribes to these events to bill, focus product search, print the KOT, load a
        /// chosen order and close the screen.
        /// </summary>
        public event EventHandler<SaveEventArgs> GenerateBillEvent;
        public event EventHandler<SaveEventArgs> SetFocusToProductSearchEvent;
        public event EventHandler<SaveEventArgs> PrintKOTEvent;
        public event EventHandler<SaveEventArgs> SelectOrderEvent;
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// Runs the parameterless constructor first, so the columns and the current date and time
        /// are set before the table name is known. The raw table name is kept in lblTableName.Tag
        /// because the label's Text gets the status appended, and every lookup by table reads the
        /// Tag.
        /// </summary>
        public ctlRestaurantOrders(string tableName, bool isHomeDelivery) : this()
        {
            this.txtIsHomeDelivery.TextBoxBoolean = isHomeDelivery;
            this.lblTableName.Tag = tableName;
            // The table starts as Available. LoadIncompleteOrder replaces that status with the
            // stored one when an unfinished order exists.
            this.SetTableStatus(tableName, RestaurantTableStatus.Available);
            this.LoadIncompleteOrder();
        }
               
        private void SetDateTime()
        {
            this.txtDate.TextBoxDate = DateTime.Now;
            this.txtTime.Value = DateTime.Now;
            this.txtTime.Text = DateTime.Now.ToLongTimeString();
        }

        public void SetTableStatus(string tableName, RestaurantTableStatus status)
        {
            // Each status change clears any message and re-enables Generate Bill. Only Cancelled
            // turns the button off again, and PreBill shows its notice after the clear.
            this.HideMessage();
            this.saveButton1.Enabled = true;

            // GetOrderEntity writes this value as RestaurantStatus, and the KOT and booking
            // handlers use it to restore the status after a failed save.
            this.tableStatus = status;

            this.lblTableName.Text = string.Format("{0} -({1})", tableName, DataTypeConversion.ReplaceUnderScoreWithSpace(status.ToString()));
            // A status not listed in this switch keeps whatever back colour the label already had.
            switch (status)
            {
                case RestaurantTableStatus.Available:
                    this.lblTableName.BackColor = this.pnlFooter.BackColor;
                    break;
                case RestaurantTableStatus.Booked:
                    this.lblTableName.BackColor = this.pnlFooter.BackColor;
                    break;
                case RestaurantTableStatus.Help:
                    this.lblTableName.BackColor = Color.Orange;
                    break;
                case RestaurantTableStatus.LiveOrder:
                    this.lblTableName.BackColor = Color.GreenYellow;
                    break;
                case RestaurantTableStatus.PreBill:
                    this.lblTableName.BackColor = Color.DarkGreen;
                    this.ShowMessage("Your order changes would not be impacted in bill.");
                    break;
                case RestaurantTableStatus.Cancelled:
                    this.lblTableName.BackColor = Color.Red;
                    this.saveButton1.Enabled = false;
                    break;
            }
        }
        private void LoadIncompleteOrder()
        {
            // The unfinished order is looked up by the raw table name. With none found, the screen
            // stays empty and only a new order number is fetched.
            SalesOrderEntity orderEntity = this.salesOrderOperationsBAL.GetRestaurantIncompleteTableOrder(Convert.ToString(this.lblTableName.Tag));
            if (orderEntity != null)
            {
                this.LoadOrder(orderEntity);
            }
            else
            {
                this.SetOrderNumber();
            }
        }

        public void LoadOrder(SalesOrderEntity salesOrderEntity)
        {
            // ClearInput runs first so nothing from the previous order survives. It also fetches a
            // fresh order number and resets the status, and the loaded values below then overwrite
            // both.
            this.ClearInput();

            this.Id = salesOrderEntity.OrderId;
            this.salesId = salesOrderEntity.SalesId;
            // The stored order is the one the timer shows and the next save writes, under its own number.
            this.SalesOrderEntity = salesOrderEntity;
            this.orderNumber = salesOrderEntity.OrderNumber;
            this.txtDate.TextBoxDate = salesOrderEntity.OrderDate;
            this.txtTime.Value = salesOrderEntity.OrderDate;
            this.txtMobileNumber.Text = salesOrderEntity.MobileNumber;
            this.txtCustomerName.Text = salesOrderEntity.CustomerName;
            this.txtAddress1.Text = salesOrderEntity.Address1;
            this.txtAddress2.Text = salesOrderEntity.Address2;
            this.txtIsHomeDelivery.TextBoxBoolean = salesOrderEntity.IsHomeDelivery;

            this.lblOrderNumber.Text = string.Format("Order Number: {0}", salesOrderEntity.OrderNumber);
            // Generate Bill stays enabled only for an order with no SalesId, or for one that is
            // cancelled.
            this.saveButton1.Enabled = salesOrderEntity.SalesId == null || salesOrderEntity.RestaurantStatus == (short)RestaurantTableStatus.Cancelled;

            this.listViewProducts.Items.Clear();
            if (salesOrderEntity.SalesOrderLineItems != null)
            {
                // Each row follows the column order of BindListView and AddProduct, because
                // CalculateNetAmount reads the basic amount at subitem 3 and the net amount at
                // subitem 5. The optional columns are added under the same settings checks.
                foreach (var item in salesOrderEntity.SalesOrderLineItems)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Tag = item;
                    listViewItem.Text = item.ProductName;
                    listViewItem.SubItems.Add(item.Quantity.ToString(SettingVariables.Business.AmountFormat));
                    listViewItem.SubItems.Add(item.SalesRate.Value.ToString(SettingVariables.Business.AmountFormat));
                    listViewItem.SubItems.Add(item.Amount.ToString(SettingVariables.Business.AmountFormat));
                    listViewItem.SubItems.Add(item.Tax.ToString(SettingVariables.Business.AmountFormat));
                    listViewItem.SubItems.Add(item.NetAmount.Value.ToString(SettingVariables.Business.AmountFormat));
                    listViewItem.SubItems.Add(item.Narration);
                    if (SettingVariables.Product.IsBatchAllowed)
                    {
                        listViewItem.SubItems.Add(item.BatchNumber);
                        if (SettingVariables.Product.IsExpiryDateAllowed)
                        {
                            listViewItem.SubItems.Add(item.ExpDate.HasValue ? item.ExpDate.Value.ToString("MM-yyyy") : string.Empty);
                        }
                    }
                    if (SettingVariables.Business.MultipleGodownAllowed)
                    {
                        listViewItem.SubItems.Add(item.GodownName);
                    }
                    this.listViewProducts.Items.Add(listViewItem);
                }
            }

            // A stored status of 0 is treated as LiveOrder, and this value is also written back
            // into the loaded entity.
            salesOrderEntity.RestaurantStatus = salesOrderEntity.RestaurantStatus == 0 ? (short)RestaurantTableStatus.LiveOrder : salesOrderEntity.RestaurantStatus;
            this.SetTableStatus(salesOrderEntity.TableName, (RestaurantTableStatus) salesOrderEntity.RestaurantStatus);
            // SetTableStatus has just re-enabled the button, so the rule about SalesId and
            // Cancelled is applied again here.
            this.saveButton1.Enabled = this.saveButton1.Enabled && (salesOrderEntity.SalesId == null || salesOrderEntity.RestaurantStatus == (short)RestaurantTableStatus.Cancelled);

            this.CalculateNetAmount();
            if (this.SetFocusToProductSearchEvent != null)
            {
                this.SetFocusToProductSearchEvent(this, new SaveEventArgs { DialogAnswer = DialogResult.OK });
            }
        }

        /// <summary>
        /// Builds the entity to save from the header fields and the list view rows. It returns
        /// null, and saves nothing, when no order date is set.
        /// </summary>
        SalesOrderEntity GetOrderEntity()
        {
            if (this.SalesOrderEntity == null)
            {
                this.SalesOrderEntity = new SalesOrderEntity { YearId = GlobalVariables.YearId, BusinessId = GlobalVariables.BusinessId };
            }

            if (!this.txtDate.TextBoxDate.HasValue)
            {
                this.ShowMessage("Invalid order date");
                return null;
            }

            DateTime orderDate = this.txtDate.TextBoxDate.Value;
            // Takes the calendar day from the date box and the hour, minute and second from the
            // time picker. A picker time of 19:45:10.250 gives that day at 19:45:10, so the
            // milliseconds are dropped.
            this.SalesOrderEntity.OrderDate = new DateTime(orderDate.Year, orderDate.Month, orderDate.Day, this.txtTime.Value.Hour, this.txtTime.Value.Minute, this.txtTime.Value.Second);

            if (this.selectSalesManControl != null)
            {
                this.SalesOrderEntity.SalesManId = this.selectSalesManControl.SalesManId;
                this.SalesOrderEntity.SalesManName = this.selectSalesManControl.SalesManName;
            }

            // Id is read through its string form, which must parse as a GUID or Guid.Parse throws
            // FormatException. A new order has no Id and keeps the entity's existing OrderId.
            if(this.Id != null && !string.IsNullOrEmpty(Convert.ToString(this.Id)))
            {
                this.SalesOrderEntity.OrderId = Guid.Parse(Convert.ToString(this.Id));
            }

            this.SalesOrderEntity.SalesId = this.salesId;
            this.SalesOrderEntity.StatusId = (short)EntityStatus.Active;
            this.SalesOrderEntity.RestaurantStatus = (short)this.tableStatus;
            this.SalesOrderEntity.Address1 = this.txtAddress1.Text;
            this.SalesOrderEntity.Address2 = this.txtAddress2.Text;
            this.SalesOrderEntity.CustomerName = this.txtCustomerName.Text;
            this.SalesOrderEntity.IsHomeDelivery = this.txtIsHomeDelivery.TextBoxBoolean;
            this.SalesOrderEntity.MobileNumber = this.txtMobileNumber.Text;
            this.SalesOrderEntity.TableName = Convert.ToString(this.lblTableName.Tag);

            if (this.SalesOrderEntity.SalesOrderLineItems == null)
            {
                this.SalesOrderEntity.SalesOrderLineItems = new List<SalesOrderLineItemEntity>();
            }

            // Line items are rebuilt from the list view on every call, so the rows are the only
            // source of line items. Each row's Tag must hold a SalesOrderLineItemEntity, or the
            // cast throws.
            this.SalesOrderEntity.SalesOrderLineItems.Clear();
            foreach (var listViewItem in this.listViewProducts.Items)
            {
                SalesOrderLineItemEntity entity = (SalesOrderLineItemEntity)((ListViewItem)listViewItem).Tag;
                this.SalesOrderEntity.SalesOrderLineItems.Add(entity);
            }

            // These totals are the values left by the last CalculateNetAmount run. AddProduct and
            // DeleteLiteItem recalculate before they save, so the totals match the rows.
            this.SalesOrderEntity.OrderNumber = this.orderNumber;
            this.SalesOrderEntity.OrderValue = this.orderValue;
            this.SalesOrderEntity.TaxTotal = this.taxTotal;
            this.SalesOrderEntity.NetAmount = this.netAmountTotal;

            this.CalculateNetAmount();

            return this.SalesOrderEntity;
        }

        void BindListView()
        {
            this.listViewProducts.BackColor = this.pnlMain.BackColor;
            this.listViewProducts.Columns.Clear();
            this.listViewProducts.Items.Clear();

            // Column order is fixed, and positions 3 and 5 are the ones the totals read. The
            // Product column gets half the list's width as measured when this method runs.
            this.listViewProducts.Columns.Add("Product", this.listViewProducts.Width / 2);
            this.listViewProducts.Columns.Add("Quantity", 70, HorizontalAlignment.Right);
            this.listViewProducts.Columns.Add("Rate", 90, HorizontalAlignment.Right);
            this.listViewProducts.Columns.Add("Basic Amt.", 100, HorizontalAlignment.Right);
            this.listViewProducts.Columns.Add("Tax%", 60, HorizontalAlignment.Right);
            this.listViewProducts.Columns.Add("Net Amount", 100, HorizontalAlignment.Right);
            // Narration has zero width, so its text stays with the row but cannot be seen.
            this.listViewProducts.Columns.Add("Narration", 0);
            // The optional columns come after Narration in this order. Row building in LoadOrder
            // and AddProduct uses the same checks, so all three places must change together.
            if (SettingVariables.Product.IsBatchAllowed)
            {
                this.listViewProducts.Columns.Add(SettingVariables.Product.BatchCaption, 120, HorizontalAlignment.Left);
                if (SettingVariables.Product.IsExpiryDateAllowed)
                {
                    this.listViewProducts.Columns.Add("Exp. Date", 80, HorizontalAlignment.Left);
                }
            }
            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                this.listViewProducts.Columns.Add("Godown", 150, HorizontalAlignment.Left);
            }

            this.CalculateNetAmount();
        }

        /// <summary>
        /// Recomputes the three totals from the rows and writes them to the footer labels.
        /// </summary>
        public void CalculateNetAmount()
        {
            // With no items the three totals and their labels show zero.
            this.orderValue = 0;
            this.taxTotal = 0;
            this.netAmountTotal = 0;
            foreach (ListViewItem item in this.listViewProducts.Items)
            {
                // The sums parse the text shown in each row, so the totals keep only the precision
                // AmountFormat displays. Tax is net minus basic for each row: a basic of 200.00
                // and a net of 236.00 add 36.00.
                this.orderValue = this.orderValue + decimal.Parse(item.SubItems[3].Text);
                this.netAmountTotal = this.netAmountTotal + decimal.Parse(item.SubItems[5].Text);
                this.taxTotal = this.taxTotal + (decimal.Parse(item.SubItems[5].Text) - decimal.Parse(item.SubItems[3].Text));
            }
            this.lblOrderValue.Text = string.Format("Order Value: {0}", orderValue.ToString(SettingVariables.Business.AmountFormat));
            this.lblTaxTotal.Text = string.Format("Tax Total: {0}", this.taxTotal.ToString(SettingVariables.Business.AmountFormat));
            this.lblOrderTotal.Text = string.Format("Order Net Value: {0}", this.netAmountTotal.ToString(SettingVariables.Business.AmountFormat));
        }

        /// <summary>
        /// An updateIndexId of -1 appends a new row. Any other value rewrites the row at that
        /// index, which must exist in the list.
        /// </summary>
        public void AddProduct(Guid orderLineItemId, int updateIndexId, vwProductBatckStockEntity productBatckStockEntity, string productName, decimal quantity, decimal tax, string narration)
        {
            ListViewItem listViewItem;
            if (updateIndexId == -1)
            {
                listViewItem = new ListViewItem();
            }
            else
            {
                listViewItem = this.listViewProducts.Items[updateIndexId];
            }

            decimal salesRate = productBatckStockEntity.SalesRate;
            // For tax-inclusive products, the rate is divided by a factor built from the tax text.
            // A tax of 18 gives 0.18, then "18", then a divisor of 1.18, so 118 becomes 100; a tax
            // of 5 gives "05" and a divisor of 1.05. Zero tax and tax-exclusive products keep the
            // rate.
            salesRate = productBatckStockEntity.SalesTaxTypeId != (int)TaxTypeEnum.TaxInclusive ? salesRate : (tax > 0 ? salesRate / decimal.Parse(string.Format("1.{0}", (tax / 100).ToString().Replace("0.", string.Empty))) : salesRate);
            // For example, quantity 2 at a rate of 100 gives an amount of 200, tax at 18 percent
            // of 36, and a net of 236.
            decimal amount = quantity * salesRate;
            decimal taxAmount = amount * tax / 100;
            decimal netAmount = amount + taxAmount;

            // SalesRate keeps the rate as received, while Amount and NetAmount use the rate with
            // tax taken out. The Rate column below also shows the rate as received.
            SalesOrderLineItemEntity salesOrderLineItemEntity = new SalesOrderLineItemEntity
            {
                BatchId = productBatckStockEntity.BatchId,
                BatchNumber = productBatckStockEntity.BatchNumber,
                ExpDate = productBatckStockEntity.ExpDate,
                GodownId = productBatckStockEntity.GodownId,
                GodownName = productBatckStockEntity.GodownName,
                MRP = productBatckStockEntity.MRP,
                ProductId = productBatckStockEntity.ProductId,
                ProductName = productName,
                PurchaseRate = productBatckStockEntity.PurchaseRate,
                Quantity = quantity,
                SalesRate = productBatckStockEntity.SalesRate,
                Tax = tax,
                Amount = amount,
                TaxAmount = taxAmount,
                NetAmount = netAmount,
                Narration = narration,
            };

            listViewItem.Tag = salesOrderLineItemEntity;
            // The subitems are cleared and rebuilt so that an edited row ends up with exactly the
            // same columns as a new one.
            listViewItem.SubItems.Clear();
            listViewItem.Text = productName;
            listViewItem.SubItems.Add(quantity.ToString(SettingVariables.Business.AmountFormat));
            listViewItem.SubItems.Add(productBatckStockEntity.SalesRate.ToString(SettingVariables.Business.AmountFormat));
            listViewItem.SubItems.Add(amount.ToString(SettingVariables.Business.AmountFormat));
            listViewItem.SubItems.Add(tax.ToString(SettingVariables.Business.AmountFormat));
            listViewItem.SubItems.Add(netAmount.ToString(SettingVariables.Business.AmountFormat));
            listViewItem.SubItems.Add(narration);
            if (SettingVariables.Product.IsBatchAllowed)
            {
                listViewItem.SubItems.Add(productBatckStockEntity.BatchNumber);
                if (SettingVariables.Product.IsExpiryDateAllowed)
                {
                    listViewItem.SubItems.Add(productBatckStockEntity.ExpDate.HasValue ? productBatckStockEntity.ExpDate.Value.ToString("MM-yyyy") : string.Empty);
                }
            }
            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                listViewItem.SubItems.Add(productBatckStockEntity.GodownName);
            }

            if (updateIndexId == -1)
            {
                this.listViewProducts.Items.Add(listViewItem);
            }

            this.CalculateNetAmount();
            // Once an item is on the order, the advance booking option is hidden; DeleteLiteItem
            // shows it again when the list becomes empty.
            this.lblAdvanceBooking.Visible = false;

            // Every add or edit is saved at once.
            this.SaveOrder();
        }

        /// <summary>
        /// Returns true once AddUpdate has returned, and false only when GetOrderEntity refused,
        /// which happens when the date is missing.
        /// </summary>
        public bool SaveOrder()
        {
            this.HideMessage();

            // The cash account is looked up once and cached; the first account returned becomes
            // the customer on every save.
            if(this.cashAccountId == Guid.Empty)
            {
                var accounts = accountOperationsBAL.GetCashAccounts();
                this.cashAccountId = accounts[0].AccountId;
            }

            SalesOrderEntity orderEntity = this.GetOrderEntity();
            if (orderEntity != null)
            {
                orderEntity.CustomerId = this.cashAccountId;
                // Id takes the value AddUpdate returns. After the first save of a new order, later
                // saves, cancel and bill all use that Id.
                this.Id = salesOrderOperationsBAL.AddUpdate(orderEntity, orderEntity.SalesOrderLineItems);
                return true;
            }

            this.ShowMessage("Can't save this time");
            return false;
        }

        private Guid cashAccountId = Guid.Empty;
        private string orderNumber = string.Empty;

        private void btnGenerateBill_Click(object sender, EventArgs e)
        {
            // Billing goes ahead only after a successful save, with a subscriber and a saved Id.
            // AdditionalInfo calls GetOrderEntity again, so the host gets the entity carrying the
            // Id from this save.
            if (this.SaveOrder() && this.GenerateBillEvent != null && this.Id != null && !string.IsNullOrEmpty(Convert.ToString(this.Id)))
            {
                this.GenerateBillEvent(sender, new SaveEventArgs
                {
                    DialogAnswer = DialogResult.OK,
                    Id = this.Id,
                    AdditionalInfo = this.GetOrderEntity()
                });
            }
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            this.DeleteLiteItem();
        }

        private void listViewProducts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key in the list does the same as the delete label.
                this.DeleteLiteItem();
            }
        }

        /// <summary>
        /// Holds the last status set through SetTableStatus.
        /// </summary>
        RestaurantTableStatus tableStatus;

        /// <summary>
        /// Null for a new order. It is copied from a loaded order and written back on each save.
        /// </summary>
        Guid? salesId;

        private void DeleteLiteItem()
        {
            // MultiSelect is off, so at most one row is selected. When no row is selected, nothing
            // is removed or saved.
            if (this.listViewProducts.Items.Count > 0 && this.listViewProducts.SelectedItems != null && this.listViewProducts.SelectedItems.Count > 0)
            {
                var selectedItem = this.listViewProducts.SelectedItems[0];
                this.listViewProducts.Items.Remove(selectedItem);

                this.CalculateNetAmount();
                this.SaveOrder();
            }

            // The booking option shows only when the list is empty. The totals are recomputed even
            // when nothing was deleted.
            this.lblAdvanceBooking.Visible = this.listViewProducts.Items.Count == 0;
            this.CalculateNetAmount();

        }

        /// <summary>
        /// Resets the screen to a fresh order for the same table.
        /// </summary>
        public override void ClearInput()
        {
            this.HideMessage();

            // Clearing Id and salesId makes the next save create a new order instead of updating
            // the previous one.
            this.Id = null;
            this.salesId = null;
            this.orderNumber = string.Empty;
            this.txtMobileNumber.Text = string.Empty;
            this.txtCustomerName.Text = string.Empty;
            this.txtAddress1.Text = string.Empty;
            this.txtAddress2.Text = string.Empty;
            // The total labels are blanked, not set to zero, until the next CalculateNetAmount.
            this.lblOrderValue.Text = string.Empty;
            this.lblOrderTotal.Text = string.Empty;
            this.lblTaxTotal.Text = string.Empty;
            this.saveButton1.Enabled = true;
            this.lblCancelOrder.Enabled = true;
            this.lblAdvanceBooking.Visible = true;

            // The new entity carries only the table name; GetOrderEntity fills in the rest on the
            // next save.
            this.SalesOrderEntity = new SalesOrderEntity { TableName = Convert.ToString(this.lblTableName.Tag) };

            this.listViewProducts.Items.Clear();
            // The status is reset before a new order number is fetched, and base.ClearInput runs
            // last.
            this.SetTableStatus(Convert.ToString(this.lblTableName.Tag), RestaurantTableStatus.Available);
            this.SetDateTime();
            this.SetOrderNumber();

            this.txtMobileNumber.SetFocus();

            base.ClearInput();
        }

        private void lblNewOrder_Click(object sender, EventArgs e)
        {
            this.ClearInput();
        }

        private void SetOrderNumber()
        {
            // The order number comes from the BAL for this table's raw name.
            this.orderNumber = this.salesOrderOperationsBAL.OrderNumberByTable(Convert.ToString(this.lblTableName.Tag));
            this.lblOrderNumber.Text = string.Format("Order Number: {0}", this.orderNumber);
        }

        private void txtTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the time picker moves to the mobile number, which follows date and time in
            // the tab order.
            if (e.KeyCode == Keys.Return)
            {
                this.txtMobileNumber.SetFocus();
            }
        }

        /// <summary>
        /// With no date, both tests above are false, so the click passes this check and then fails
        /// in SaveOrder, which restores the status. For example, at 18:00 today a picker time of
        /// 17:30 on today's date is rejected, while any later day passes whatever the time.
        /// </summary>
        private void lblAdvanceBooking_Click(object sender, EventArgs e)
        {
            // The date is checked alone, and the date with the picker's time of day is compared
            // with the full current date and time.
            if ((this.txtDate.TextBoxDate < DateTime.Now.Date) || (this.txtDate.TextBoxDate.HasValue && this.txtDate.TextBoxDate.Value.Date.Add(this.txtTime.Value.TimeOfDay) < DateTime.Now))
            {
                this.ShowMessage(this.txtDate, "Invalid date or time", "Advance booking can't be in back date and time!!", MessageBoxIcon.Error);
                return;   
            }

            // The status is set to Booked before saving so that the saved order carries it, and it
            // is restored if the save fails.
            RestaurantTableStatus initialStatus = this.tableStatus;
            this.SetTableStatus(Convert.ToString(this.lblTableName.Tag), RestaurantTableStatus.Booked);
            if (!this.SaveOrder())
            {
                this.SetTableStatus(Convert.ToString(this.lblTableName.Tag), initialStatus);
                this.ShowMessage("Can't save this time");
                return;
            }
            // ClearInput hides messages, so the success message has to come after it. ClearInput
            // also puts the table back to Available for the next order on screen.
            this.ClearInput();

            this.ShowMessage("Advance booking saved!!");
        }

        private void lblCancelOrder_Click(object sender, EventArgs e)
        {
            // The Yes or No answer comes back through YesNoMessageClosed.
            this.ShowConfirmationMessage(this.txtDate, "Cancel", "Do you want to cancel this order?");
        }

        private void CancelOrder()
        {
            // Only an order that has been saved and has an Id can be cancelled. Without an Id, or
            // if ChangeOrderStatus returns false, only the failure message is shown.
            if (this.Id != null && !string.IsNullOrEmpty(Convert.ToString(this.Id)))
            {
                if (this.salesOrderOperationsBAL.ChangeOrderStatus(Guid.Parse(Convert.ToString(this.Id)), (short)RestaurantTableStatus.Cancelled, null))
                {
                    // The Cancelled status also disables Generate Bill.
                    this.SetTableStatus(Convert.ToString(this.lblTableName.Tag), RestaurantTableStatus.Cancelled);
                    this.ShowMessage("Order cancelled!!");
                    return;
                }
            }

            this.ShowMessage("Can't cancel this time");
        }

        private void btnSaveDraft_Click(object sender, EventArgs e)
        {
            this.SaveOrder();
        }

        private void btnPrintKOT_Click(object sender, EventArgs e)
        {
            if (this.listViewProducts.Items.Count == 0)
            {
                this.ShowMessage("No item selected to print KOT");
                return;
            }

            RestaurantTableStatus initialStatus = this.tableStatus;
            // PreBill and Cancelled are left as they are. Any other status becomes Help before the
            // save, so the saved order records it.
            if (this.tableStatus != RestaurantTableStatus.PreBill && this.tableStatus != RestaurantTableStatus.Cancelled)
            {
                this.SetTableStatus(Convert.ToString(this.lblTableName.Tag), RestaurantTableStatus.Help);
            }

            // The KOT event is raised only after a successful save and carries the saved Id. If
            // the save fails, the earlier status is put back.
            if (this.SaveOrder())
            {
                this.PrintKOTEvent(sender, new SaveEventArgs { Id = this.Id, DialogAnswer = DialogResult.OK });
            }
            else
            {
                this.SetTableStatus(Convert.ToString(this.lblTableName.Tag), initialStatus);
            }
        }

        private void lblListOrders_Click(object sender, EventArgs e)
        {
            if (restaurantOrderListControl == null)
            {
                restaurantOrderListControl = new ctlRestaurantOrderList { Visible = true };
                restaurantOrderListControl.SelectOrder += (s, eve) => RestaurantOrderListControl_SelectOrder(s, eve);
                restaurantOrderListControl.CloseOrder += (s, eve) => RestaurantOrderListControl_CloseOrder(s, eve);

                this.Controls.Add(this.restaurantOrderListControl);
            }
            else
            {
                // Later clicks reuse the existing list and only reload its orders.
                restaurantOrderListControl.BindOrders();
            }

            // The popup is anchored to Address (2). ParentForm must be a RenneLia.BaseWindow, or
            // the cast throws InvalidCastException.
            this.restaurantOrderListControl.Visible = true;
            this.restaurantOrderListControl.BringToFront();
            ((RenneLia.BaseWindow)this.ParentForm).ShowPopup(this.restaurantOrderListControl, this.txtAddress2);
            this.restaurantOrderListControl.Focus();
        }

        private void RestaurantOrderListControl_CloseOrder(object sender, WindowCloseEventArgs e)
        {
            ((RenneLia.BaseWindow)this.ParentForm).HidePopup();
        }

        private void RestaurantOrderListControl_SelectOrder(object sender, SaveEventArgs e)
        {
            // Focus returns to the date field, the selection is passed to the host with the same
            // arguments, and then the popup is hidden.
            this.txtDate.SetFocus();
            if (this.SelectOrderEvent != null)
            {
                this.SelectOrderEvent(sender, e);
            }
            ((RenneLia.BaseWindow)this.ParentForm).HidePopup();
        }

        private void closeButton1_Click(object sender, EventArgs e)
        {
            // Closing is left to the host, which gets a Cancel result; nothing is saved here.
            if (this.ControlCloseEvent != null)
            {
                this.ControlCloseEvent(sender, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}

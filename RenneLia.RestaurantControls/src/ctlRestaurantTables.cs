/*
 * Runs the restaurant order screen: a strip of table tabs on the left and a strip of product-group
 * tabs on the right. The constructor rebuilds the table tabs from the table master, starts a
 * background load of product groups and binds an order control to the selected table. Each table
 * page and each group page gets its child control the first time it is shown, cached in the page's
 * Tag. The fields restaurantTableOrder and searchRestaurantProduct track the current ones, so a
 * product picked in the search goes through the batch/quantity popup into the current table's
 * order. Order events are relayed outward, and a timer refreshes tab captions.
 */
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Order.OrderEntities;
using RenneLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.RestaurantControls
{
    public partial class ctlRestaurantTables : CustomControls.UserControlBase
    {
        private ProductGroupOperationsBAL productGroupOperationsBAL;
        /// <summary>
        /// Filled on the background worker in DoLoadAsyncRecords and read in
        /// LoadAsyncRecords_Completed.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity> lstProductGroup;
        private SalesOrderOperationsBAL salesOrderOperationsBAL;
        private OrderSqlHelperBAL orderSqlHelperBAL;
        /// <summary>
        /// Created on the first product selection and reused for every later one, so its handlers
        /// are attached once.
        /// </summary>
        private ctlSelectBatchQty selectBatchQtyControl;
        /// <summary>
        /// Search control of the group page last shown; reassigned on each group tab switch and
        /// used to restore focus.
        /// </summary>
        private ctlSearchRestaurantProduct searchRestaurantProduct;
        /// <summary>
        /// Order control of the selected table; AddProduct always targets this one.
        /// </summary>
        private ctlRestaurantOrders restaurantTableOrder;
        /// <summary>
        /// Set when a product is picked and read when its quantity is confirmed.
        /// </summary>
        private ProductEntity selectedProductEntity;

        /// <summary>
        /// These three events are relayed from the per-table order controls, and the sender stays
        /// the order control.
        /// </summary>
        public event EventHandler<SaveEventArgs> GenerateBillEvent;

        public event EventHandler<SaveEventArgs> PrintKOT;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlRestaurantTables()
        {
            InitializeComponent();
            // The designer already enables the timer; its interval is 50000 ms, so it ticks every
            // 50 seconds.
            this.timerCheckTime.Enabled = true;
            salesOrderOperationsBAL = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productGroupOperationsBAL = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            orderSqlHelperBAL = new OrderSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);

            // The order of this list sets the order and index of the table tabs.
            List<RestaurentTableEntity> restaurentTableEntities = orderSqlHelperBAL.GetRestaurantTableMaster();
            // Mono raises SelectedIndexChanged when the designer's pages are cleared, which would
            // report "No Tables Defined" and disable the tables before they are added.
            tabTables.SelectedIndexChanged -= tabTables_SelectedIndexChanged;
            tabTables.TabPages.Clear();
            tabTables.SelectedIndexChanged += tabTables_SelectedIndexChanged;

            foreach (RestaurentTableEntity restaurentTableEntity in restaurentTableEntities)
            {
                tabTables.TabPages.Add(new TabPage(restaurentTableEntity.TableName));
            }
            // The tab list is cleared and rebuilt from the table master, so index 1 exists only
            // when at least two tables are returned; one table opens on itself.
            tabTables.SelectedIndex = Math.Min(1, tabTables.TabCount - 1);

            // Starts the product-group load; DoLoadAsyncRecords fetches and
            // LoadAsyncRecords_Completed builds the group tabs.
            LoadAsync(null);
            
            // Binds explicitly. A page that already has an order control in its Tag is only
            // reused, so a second bind from SelectedIndexChanged does no harm.
            BindOrderTabPage();
            tabProductGroups.SelectedIndexChanged += TabProductGroups_SelectedIndexChanged;
            // A double-click on the table strip adds the next table.
            tabTables.DoubleClick += (sender, e) => AddTable();
        }

        private void TabProductGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index is -1 when no page is selected, for example while the pages are being cleared.
            if (tabProductGroups.SelectedIndex != -1)
            {
                // There is a .Text property also, but if the text contains an accelerator character,
                // the value of the Text property will include an extra ampersand character; the Name
                // property does not.
                AddProductGroupOnPage(Guid.Parse(tabProductGroups.TabPages[tabProductGroups.SelectedIndex].Name));
            }
        }

        private void tabTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each table switch binds or reuses that page's order control.
            BindOrderTabPage();
        }

        private void BindOrderTabPage()
        {
            // With no tables, and none added, the tab control is disabled, so no order
            // control is ever bound.
            if (tabTables.TabCount <= 0)
            {
                // The restaurant screen is its own table master: with no tables the user is asked
                // to add the first one; a double-click on the tables adds the next.
                if (new RenneLia.CoreControls.MsgBox.ctlMessageYesNo().Show("Create Tables First from 'Table Master'. Add a table now?", "No Tables Defined", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // AddTable adds a tab and binds again, so this branch is not reached a second
                    // time.
                    AddTable();
                    return;
                }
                // AddTable re-enables the control.
                tabTables.Enabled = false;
                return;
            }
            // A null Tag means the page has never been shown, so it has no order control yet.
            if (tabTables.TabPages[tabTables.SelectedIndex].Tag == null)
            {
                // The second argument is true only for the first tab.
                ctlRestaurantOrders restaurantTableOrder1 = new ctlRestaurantOrders(tabTables.TabPages[tabTables.SelectedIndex].Text, tabTables.SelectedIndex == 0);
                restaurantTableOrder1.GenerateBillEvent += RestaurantOrders_GenerateBillEvent;
                restaurantTableOrder1.PrintKOTEvent += RestaurantOrders_PrintKOT;
                restaurantTableOrder1.SelectOrderEvent += RestaurantOrders_SelectOrderEvent;
                restaurantTableOrder1.SetFocusToProductSearchEvent += RestaurantOrders_AfterAdress2EnterKey;
                restaurantTableOrder1.ControlCloseEvent += RestaurantOrders_ControlCloseEvent;
                tabTables.TabPages[tabTables.SelectedIndex].Tag = restaurantTableOrder1;

                this.restaurantTableOrder = (ctlRestaurantOrders)tabTables.TabPages[tabTables.SelectedIndex].Tag;
                this.tabTables.TabPages[tabTables.SelectedIndex].Controls.Add(this.restaurantTableOrder);
                this.restaurantTableOrder.BringToFront();
                this.restaurantTableOrder.Dock = System.Windows.Forms.DockStyle.Fill;
                // Returns early so a newly bound table keeps focus on its order control instead of
                // the product groups.
                this.restaurantTableOrder.Focus();
                return;
            }
            else
            {
                // A revisited table reuses its cached control, and focus moves to the product
                // groups.
                restaurantTableOrder = (ctlRestaurantOrders)tabTables.TabPages[tabTables.SelectedIndex].Tag;
            }
            tabProductGroups.Focus();
        }

        /// <summary>
        /// Adds a table to the table master, named by its number, and opens its page.
        /// </summary>
        private void AddTable()
        {
            // The name comes from the tab count: with 3 tabs the new table is "Table 4".
            string tableName = string.Format("Table {0}", tabTables.TabCount + 1);
            // Saved to the table master before the tab exists, so the next constructor run loads
            // it.
            orderSqlHelperBAL.AddRestaurantTableMaster(new RestaurentTableEntity { TableName = tableName });
            tabTables.Enabled = true;
            tabTables.TabPages.Add(new TabPage(tableName));
            // Selects the new last page so that BindOrderTabPage gives it an order control.
            tabTables.SelectedIndex = tabTables.TabCount - 1;
            BindOrderTabPage();
        }

        private void RestaurantOrders_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            ControlCloseEvent?.Invoke(sender, e);
        }

        private void RestaurantOrders_SelectOrderEvent(object sender, SaveEventArgs e)
        {
            // Only an OK answer with a non-null order entity moves to that table; anything else is
            // ignored.
            if (e.DialogAnswer == DialogResult.OK)
            {
                SalesOrderEntity salesOrderEntity = ((SalesOrderEntity)e.AdditionalInfo);
                if (salesOrderEntity != null)
                {
                    int tabIndex = 0;
                    // Finds the first tab whose caption equals the order's table name; with no
                    // match nothing changes.
                    foreach (TabPage tabPage in tabTables.TabPages)
                    {
                        if (tabPage.Text == salesOrderEntity.TableName)
                        {
                            tabTables.SelectedIndex = tabIndex;
                            // The selected page's Tag is null when it has not been bound, and then
                            // no order is loaded.
                            ctlRestaurantOrders restaurantTableOrder = (ctlRestaurantOrders)tabTables.TabPages[tabIndex].Tag;
                            if (restaurantTableOrder != null)
                            {
                                // Reloads the order by OrderId so the control shows the stored
                                // order, not the entity passed in the event.
                                salesOrderEntity = salesOrderOperationsBAL.Get(salesOrderEntity.OrderId);
                                restaurantTableOrder.LoadOrder(salesOrderEntity);
                            }

                            break;
                        }
                        tabIndex++;
                    }
                }
            }
        }

        private void RestaurantOrders_PrintKOT(object sender, SaveEventArgs e)
        {
            PrintKOT?.Invoke(sender, e);
        }

        private void RestaurantOrders_GenerateBillEvent(object sender, SaveEventArgs e)
        {
            GenerateBillEvent?.Invoke(sender, e);
        }

        private void RestaurantOrders_AfterAdress2EnterKey(object sender, SaveEventArgs e)
        {
            // Returns focus to the search box of the last shown product group.
            searchRestaurantProduct.SearchBox().SetFocus();
        }

        private void ctlRestaurantTableOrder1_Load(object sender, EventArgs e)
        {
        }

        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker, so it only fetches data and touches no controls.
            this.lstProductGroup = this.productGroupOperationsBAL.List();
            base.DoLoadAsyncRecords(sender, e);
        }

        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // After an error, or with no list, the existing group tabs are left as they are.
            if (this.lstProductGroup != null && e.Error == null)
            {
                // Removes the designer pages, so only loaded groups remain.
                this.tabProductGroups.TabPages.Clear();
                int i = 0;
                foreach (var item in this.lstProductGroup)
                {
                    // The page key is the GroupId text; Guid.Parse and the lookup by key in
                    // AddProductGroupOnPage both rely on it.
                    this.tabProductGroups.TabPages.Add(Convert.ToString(item.GroupId), item.GroupName);
                    if (i == 0)
                    {
                        // Binds the first group directly, because setting SelectedIndex to the
                        // index already selected raises no change event.
                        AddProductGroupOnPage(item.GroupId);
                    }
                    i++;
                }
                this.tabProductGroups.SelectedIndex = 0;
            }
            base.LoadAsyncRecords_Completed(sender, e);
        }

        private void AddProductGroupOnPage(Guid groupId)
        {
            // The Tag caches one search control per group page, so each page's control is created
            // once.
            if (tabProductGroups.TabPages[tabProductGroups.SelectedIndex].Tag == null)
            {
                searchRestaurantProduct = new ctlSearchRestaurantProduct(groupId);
                searchRestaurantProduct.Visible = true;
                searchRestaurantProduct.AfterProductSelect += SearchRestaurantProduct_AfterProductSelect;
                tabProductGroups.TabPages[tabProductGroups.SelectedIndex].Tag = searchRestaurantProduct;
                // Finds the page by its GroupId key; from the handlers above this is the same page
                // as the selected index.
                this.tabProductGroups.TabPages[Convert.ToString(groupId)].Controls.Add(this.searchRestaurantProduct);
                searchRestaurantProduct.Dock = DockStyle.Fill;
                this.searchRestaurantProduct.BringToFront();
            }
            else
            {
                searchRestaurantProduct = (ctlSearchRestaurantProduct)tabProductGroups.TabPages[tabProductGroups.SelectedIndex].Tag;
            }
            searchRestaurantProduct.Focus();
        }

        private void SearchRestaurantProduct_AfterProductSelect(object sender, ListAfterSelectEventArgs e)
        {
            // Created lazily and added to this control's Controls once.
            if (selectBatchQtyControl == null)
            {
                selectBatchQtyControl = new ctlSelectBatchQty();
                selectBatchQtyControl.SelectEvent += SelectBatchQtyControl_SelectEvent;
                selectBatchQtyControl.ControlCloseEvent += SelectBatchQtyControl_ControlCloseEvent;
                this.Controls.Add(selectBatchQtyControl);
            }
            // The selected list item's Tag holds the ProductEntity; its name and tax rate are used
            // again in SelectBatchQtyControl_SelectEvent.
            selectedProductEntity = (ProductEntity)e.ListviewSelectedItem.Tag;
            // The item id is converted to text and parsed as a Guid, so a non-Guid id throws here.
            selectBatchQtyControl.BindBatch(Guid.Parse(Convert.ToString(e.Id)), selectedProductEntity.ProductName);
            ((BaseWindow)this.ParentForm).ShowPopup(selectBatchQtyControl, searchRestaurantProduct.SearchBox());

            // Focus moves to the popup so the quantity can be typed directly.
            selectBatchQtyControl.Focus();
        }

        private void SelectBatchQtyControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).HidePopup();
            // After the popup is closed without a choice, focus returns to the product search.
            searchRestaurantProduct.SearchBox().SetFocus();
        }

        private void SelectBatchQtyControl_SelectEvent(object sender, SaveEventArgs e)
        {
            // The text is "quantity:remarks"; "2.5:no ice" gives 2.5 and "no ice", and "3" gives
            // remarks empty. Text after a second colon is dropped.
            string[] data = e.Text.Split(':');

            // A non-numeric quantity makes decimal.Parse throw a FormatException before anything
            // is added.
            decimal qty = decimal.Parse(data[0]);
            string remarks = data.Length > 1 ? data[1] : string.Empty;

            // Adds to the selected table's order; a product with no sales tax percentage is added
            // at zero.
            this.restaurantTableOrder.AddProduct(Guid.Empty, -1, (vwProductBatckStockEntity)e.AdditionalInfo, selectedProductEntity.ProductName, qty, selectedProductEntity.SalesTaxPercentage.HasValue ? selectedProductEntity.SalesTaxPercentage.Value : decimal.Zero, remarks);
            ((BaseWindow)this.ParentForm).HidePopup();

            RenneLia.CustomControls.ctlGistTextBox searchControl = searchRestaurantProduct.SearchBox();
            searchControl.SetFocus();
            // The box is cleared after focus returns, ready for the next search.
            searchControl.Text = string.Empty;
        }

        public void AfterBillGenerate(SalesOrderEntity salesOrderEntity)
        {
            // Reuses the select-order path, which selects the billed order's table tab and reloads
            // the order from storage.
            this.RestaurantOrders_SelectOrderEvent(this, new SaveEventArgs { AdditionalInfo = salesOrderEntity, DialogAnswer = DialogResult.OK, Id = salesOrderEntity.OrderId });
        }

        private void timerCheckTime_Tick(object sender, EventArgs e)
        {
            int tabIndex = 0;
            // Only pages that have an order control are refreshed, so unopened tables keep their
            // captions.
            foreach (TabPage tabPage in tabTables.TabPages)
            {
                if (tabPage.Tag != null)
                {
                    // Colour and tooltip are reset on each tick, so a table that is no longer
                    // overdue loses its marking.
                    tabPage.ForeColor = System.Drawing.Color.Black;
                    tabPage.ToolTipText = string.Empty;
                    ctlRestaurantOrders restaurantTableOrder = (ctlRestaurantOrders)tabPage.Tag;

                    if (restaurantTableOrder != null)
                    {
                        var salesOrderEntity = restaurantTableOrder.SalesOrderEntity;
                        if (salesOrderEntity != null)
                        {
                            if (!String.IsNullOrEmpty(salesOrderEntity.TableName))
                            {
                                // The caption is reset to the plain table name before any overdue
                                // suffix is added.
                                tabPage.Text = string.Format("{0}", salesOrderEntity.TableName);
                                // Example: an order placed 75.4 minutes ago makes the caption
                                // "Table 2 (75)" when the test below passes.
                                double minutes = (DateTime.Now - salesOrderEntity.OrderDate).TotalMinutes;
                                // && binds tighter than ||, so Occupied needs more than 60
                                // minutes, while the two reserved statuses are marked at any age.
                                if ((minutes > 60) && salesOrderEntity.RestaurantStatus == (int)Enums.RestaurantTableStatus.Occupied || salesOrderEntity.RestaurantStatus == (int)Enums.RestaurantTableStatus.Cleaned_Reserved || salesOrderEntity.RestaurantStatus == (int)Enums.RestaurantTableStatus.NoShow_Reserved)
                                {
                                    tabPage.Text = string.Format("{0} ({1})", salesOrderEntity.TableName, minutes.ToString("0"));
                                    tabPage.ToolTipText = "Overdue time. More than 1 hour spent";
                                }
                            }
                            // Pushes the order's current table status to the order control even
                            // when the table name is empty.
                            restaurantTableOrder.SetTableStatus(restaurantTableOrder.SalesOrderEntity.TableName, (Enums.RestaurantTableStatus)restaurantTableOrder.SalesOrderEntity.RestaurantStatus);
                        }
                    }
                }
                tabIndex++;
            }
        }
    }
}

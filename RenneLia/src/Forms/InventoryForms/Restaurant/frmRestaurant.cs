using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.BaseForm;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.ReportForms.Invoices;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.Order.OrderEntities;
using RenneLia.RestaurantControls;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.Forms.InventoryForms.Restaurant
{
    /// <summary>
    /// Restaurant screen: hosts the table control (057), in which each table tab keeps its order
    /// saved through the sales order BAL. The form routes the control's requests: a KOT prints
    /// through the KOT preview, and a bill is made in the sales window.
    /// </summary>
    public partial class frmRestaurant : BaseEntryFormWrapper
    {
        private ctlRestaurantTables restaurantTablesControl;
        private SalesOrderEntity billingOrder;

        public frmRestaurant()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            restaurantTablesControl = new ctlRestaurantTables();
            pnlMain.Controls.Add(restaurantTablesControl);
            restaurantTablesControl.Dock = DockStyle.Fill;
            restaurantTablesControl.PrintKOT += new EventHandler<SaveEventArgs>(restaurantTablesControl_PrintKOT);
            restaurantTablesControl.GenerateBillEvent += new EventHandler<SaveEventArgs>(restaurantTablesControl_GenerateBillEvent);
            restaurantTablesControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(restaurantTablesControl_ControlCloseEvent);
        }

        /// <summary>
        /// The order is saved before the control asks for its KOT, so the preview reads it by id.
        /// </summary>
        void restaurantTablesControl_PrintKOT(object sender, SaveEventArgs e)
        {
            if (e.Id != null)
            {
                frmRestaurantKOTPreview kotPreview = (frmRestaurantKOTPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.RestaurantKOTPreview, true);
                kotPreview.PrintInvoice(Guid.Parse(e.Id.ToString()));
            }
        }

        /// <summary>
        /// The order is saved before the bill is asked for; the bill itself is made in the sales
        /// window, which is handed a new bill holding the order's lines (as LoadSales takes one).
        /// </summary>
        void restaurantTablesControl_GenerateBillEvent(object sender, SaveEventArgs e)
        {
            SalesOrderEntity order = (SalesOrderEntity)e.AdditionalInfo;
            ProductSqlHelperBAL productBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            long sequence;
            frmSales sales = (frmSales)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true);
            sales.LoadSales(Guid.Empty, new SaleEntity
            {
                InvoiceNumber = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetMaxVoucherNumber((short)Enums.VoucherTypeEnum.Sales, out sequence),
                InvoiceDate = GlobalVariables.CurrentDate,
                CustomerId = order.CustomerId,
                SalesAccountId = SettingVariables.Sales.DefaultSalesAccountId,
                SalesLineItems = (from s in order.SalesOrderLineItems
                                  let batch = productBAL.GetProductBatch(s.BatchId.Value)
                                  select new SalesLineItemEntity { BatchId = s.BatchId.Value, GodownId = s.GodownId, Quantity = s.Quantity, PurchaseRate = batch.PurchaseRate, SalesRate = s.Amount / s.Quantity, TaxableValue = s.Amount, Tax = s.Tax, TaxAmount = s.TaxAmount, LineItemAmount = s.NetAmount ?? s.Amount, ProductBatch = batch }).ToList()
            });
            billingOrder = order;
            // Once however often Generate Bill is pressed before the bill is saved.
            sales.SaveSalesEvent -= new EventHandler<SaveEventArgs>(sales_SaveSalesEvent);
            sales.SaveSalesEvent += new EventHandler<SaveEventArgs>(sales_SaveSalesEvent);
        }

        /// <summary>
        /// The saved bill closes the order: it is marked billed with the sale's id, which frees its
        /// table, and is reloaded into its table tab.
        /// </summary>
        void sales_SaveSalesEvent(object sender, SaveEventArgs e)
        {
            ((frmSales)e.Form).SaveSalesEvent -= new EventHandler<SaveEventArgs>(sales_SaveSalesEvent);
            new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).ChangeOrderStatus(billingOrder.OrderId, (short)Enums.RestaurantTableStatus.Bill_Generated, Guid.Parse(e.Id.ToString()));
            restaurantTablesControl.AfterBillGenerate(billingOrder);
        }

        void restaurantTablesControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.Close();
        }

        private void frmRestaurant_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.RestaurantEntry);
        }
    }
}

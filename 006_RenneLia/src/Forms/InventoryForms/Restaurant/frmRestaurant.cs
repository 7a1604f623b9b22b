using System;
using System.Windows.Forms;
using RenneLia.BaseForm;
using RenneLia.EventArguments;
using RenneLia.ReportForms.Invoices;
using RenneLia.RestaurantControls;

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
        /// window.
        /// </summary>
        void restaurantTablesControl_GenerateBillEvent(object sender, SaveEventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true);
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

/*
 * Hosts a salesman-configuration control inside pnlMain and closes the form when the control
 * raises its save or close event. On save, frmMainEntryMenu.SetSalesManConfig is called before the
 * form closes. Unlike the order form, short-key actions stay visible. When the close completes,
 * the SalesManConfig entry is passed to WindowManager.WindowClosed.
 */
using System;
using System.Windows.Forms;
using RenneLia.BaseDialogs;
using RenneLia.EventArguments;
using RenneLia.Menu;
using static RenneLia.WindowManager;
using RenneLia.Forms.MasterForms;
using InventoryControls.MasterControls;
using RenneLia.Utility;


namespace RenneLia.Forms.ConfigurationForms
{
    public partial class frmSalesManConfig : BaseEntryForm
    {
        ctlSalesManConfig salesManConfigControl;
        public frmSalesManConfig()
        {
            InitializeComponent();
            HideShortKeyActions = false;


            salesManConfigControl = new ctlSalesManConfig();
            // Docked inside pnlMain, itself Fill-docked, so it gets the area beside the footer.
            salesManConfigControl.Dock = DockStyle.Fill;

            salesManConfigControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(SalesManConfigControl_SaveAccountEvent);
            salesManConfigControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(SalesManConfigControl_ControlCloseEvent);
            pnlMain.Controls.Add(salesManConfigControl);
        }

        void SalesManConfigControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            Close();
        }

        void SalesManConfigControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // Runs before Close so the main menu is updated even if closing is interrupted.
            frmMainEntryMenu.SetSalesManConfig();
            Close();
        }

        private void frmSalesManConfig_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesManConfig);
        }
    }
}

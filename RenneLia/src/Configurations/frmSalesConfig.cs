/*
 * Hosts a sales configuration control in an entry form and closes the form when the control asks
 * to close or reports a confirmed save, reloading all configurations first in the save case. On
 * close, the form reports itself to WindowManager, and its toolbar button opens the voucher type
 * window.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.CommonEntities;
using InventoryControls.SalesControls;
using RenneLia.EventArguments;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common.Resources;

namespace RenneLia.Configurations
{
    public partial class frmSalesConfig : RenneLia.BaseDialogs.BaseEntryForm
    {
        #region FormEvents
        public frmSalesConfig()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            // The field is declared in the designer file but is created and wired here, so it is
            // in place before any events fire.
            ctlSalesConfig1 = new ctlSalesConfig();
            pnlMain.Controls.Add(ctlSalesConfig1);
            ctlSalesConfig1.Dock = DockStyle.Fill;
            ctlSalesConfig1.BringToFront();
            ctlSalesConfig1.SaveAccountEvent += new EventHandler<SaveEventArgs>(ctlSalesConfig1_SaveAccountEvent);
            ctlSalesConfig1.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlSalesConfig1_ControlCloseEvent);
        }
        void ctlSalesConfig1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            Close();
        }
        void ctlSalesConfig1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // Any other dialog answer leaves the form open and skips the reload.
            if (e.DialogAnswer == DialogResult.Yes || e.DialogAnswer == DialogResult.OK)
            {
                // Reloading before Close means the menu picks up the saved settings even though
                // this form goes away.
                RenneLia.Menu.frmMainEntryMenu.LoadAllConfigurations();
                Close();
            }
        }
        private void frmSalesConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports this form's closing under the same SalesConfiguration key it is tracked by.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesConfiguration);
        }
        #endregion

        private void tsbVoucherTypeConfig_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.ManageVoucher_Type, true, false, null, false);
        }
    }
}

/*
 * Hosts a ctlInvVoucherPrintConfig control in the main panel and passes BindDetails calls straight
 * through to it. A save from the control closes the form only when its dialog answer is OK or Yes,
 * and it clears the clsVoucherPrintConfirmation cache first. A close request closes the form
 * outright. Closing reports InvVoucherPrintConfig to WindowManager.
 */
using System;
using System.Windows.Forms;
using RenneLia.CommonUserControls;
using RenneLia.EventArguments;
using RenneLia;
using RenneLia.UI;
using RenneLia.BaseDialogs;

namespace RenneLia.ConfigurationForms
{
    public partial class frmInvVoucherPrintConfig : BaseEntryForm
    {
        private ctlInvVoucherPrintConfig voucherPrintControl;
        public frmInvVoucherPrintConfig()
        {
            InitializeComponent();
            this.HideShortKeyActions = true;
            voucherPrintControl = new ctlInvVoucherPrintConfig();
            this.pnlMain.Controls.Add(voucherPrintControl);
            voucherPrintControl.Dock = DockStyle.Fill;
            // Puts the control on top of anything else in pnlMain.
            voucherPrintControl.BringToFront();
            voucherPrintControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(salesPrintControl_SaveAccountEvent);
            voucherPrintControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(salesPrintControl_ControlCloseEvent);
        }

        /// <summary>
        /// Binds voucher print details
        /// </summary>
        public void BindDetails(VoucherTypeEnum parentVoucherType, short voucherTypeId)
        {
            // The constructor always creates voucherPrintControl, so this call is valid on any
            // constructed form.
            voucherPrintControl.BindDetails(parentVoucherType, voucherTypeId);
        }

        private void salesPrintControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.Close();
        }

        private void salesPrintControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // Any other answer, such as No or Cancel, leaves the form open and the cache
            // untouched.
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                RenneLia.UI.clsVoucherPrintConfirmation.ClearCache();
                this.Close();
            }
        }

        private void frmSalesPrintConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.InvVoucherPrintConfig);
        }
    }
}

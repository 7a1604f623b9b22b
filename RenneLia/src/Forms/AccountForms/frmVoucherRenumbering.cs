/*
 * Wraps a voucher renumbering control that fills the main panel. After constructing the form, the
 * caller sets the voucher type and start date through BindVoucherType, which passes them straight
 * to the control. The control asks the form to close through its close event. The
 * FormClosedCompleted handler wired in the designer then reports the window to WindowManager.
 */
using RenneLia.EventArguments;
using System;
using System.Windows.Forms;

namespace RenneLia.Forms.AccountForms
{
    public partial class frmVoucherRenumbering : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        RenneLia.AccountControls.ctlVoucherRenumbering voucherRenumberingControl;

        public frmVoucherRenumbering()
        {
            InitializeComponent();
            this.HideShortKeyActions = true;
            this.voucherRenumberingControl = new RenneLia.AccountControls.ctlVoucherRenumbering();
            // Both handlers are attached before the control joins the panel, so they are in place
            // before any later event is raised.
            this.voucherRenumberingControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(VoucherRenumberingControl_SaveAccountEvent);
            this.voucherRenumberingControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(VoucherRenumberingControl_ControlCloseEvent);

            this.pnlMain.Controls.Add(this.voucherRenumberingControl);
            this.voucherRenumberingControl.Dock = DockStyle.Fill;
            this.voucherRenumberingControl.Focus();
        }

        public void BindVoucherType(VoucherTypeEnum parentVoucherTypeEnum, short selectedVoucherTypeEnum, DateTime startDate)
        {
            voucherRenumberingControl.BindVoucherType(parentVoucherTypeEnum, selectedVoucherTypeEnum, startDate);
        }

        #region Events

        void VoucherRenumberingControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.Close(); ;
        }

        void VoucherRenumberingControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
        }

        private void frmVoucherRenumbering_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // This form reports its closing from FormClosedCompleted, whereas the tax-number and
            // hardware forms use FormClosed.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.VoucherRenumbering);
        }

        #endregion

    }
}

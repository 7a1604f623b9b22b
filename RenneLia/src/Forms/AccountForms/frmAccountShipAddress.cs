/*
 * Hosts a ship-address user control that fills the form's main panel. The caller creates the form
 * and then passes an account id through LoadShipAddress, which hands it to the control to load.
 * When the control raises its save event, the form closes itself.
 */
using System;
using System.Windows.Forms;

namespace RenneLia.Forms.AccountForms
{
    public partial class frmAccountShipAddress : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        RenneLia.CommonUserControls.ctlAccountShipAddress accountShipAddressControl;

        public frmAccountShipAddress()
        {
            InitializeComponent();
            this.HideShortKeyActions = true;
            this.accountShipAddressControl = new RenneLia.CommonUserControls.ctlAccountShipAddress();


            this.pnlMain.Controls.Add(this.accountShipAddressControl);
            this.accountShipAddressControl.Dock = DockStyle.Fill;
            this.accountShipAddressControl.BringToFront();

            // This subscription is what closes the form, so the form stays open only until the
            // control reports a save.
            this.accountShipAddressControl.SaveEvent += new EventHandler<EventArgs>(AccountShipAddressControl_SaveEvent);
        }
        public void LoadShipAddress(Guid accountId)
        {
            this.accountShipAddressControl.LoadShipAddress(accountId);
        }
        #region Events

        void AccountShipAddressControl_SaveEvent(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

    }
}

/*
 * Edits one ship address for one account inside a WinForms user control. The Load handler fetches
 * the states of the current country into a hidden list view, and LoadShipAddress then binds that
 * list to the state box and fills the fields from the stored address, clearing them if there is
 * none. Save builds a new entity from the fields and hands it to the account business layer. Only
 * when that call returns true are the fields cleared and SaveEvent raised for the host.
 */
using System;
using System.Windows.Forms;
using RenneLia.CoreControls.UserControls;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Master.Account.Entities;
using RenneLia.Common;
using RenneLia.BAL.SystemBAL;
using System.Collections.ObjectModel;
using RenneLia.CommonEntities;

namespace RenneLia.CommonUserControls
{
    public partial class ctlAccountShipAddress : CommonControlsBase
    {
        /// <summary>
        /// Drop-down list for the state box; it starts hidden and is placed over the control's
        /// right edge when an address is loaded.
        /// </summary>
        private GistListViewWithActionBar listViewState = null;
        /// <summary>
        /// Built once with the global user, business and year ids, and used for both reading and
        /// writing the ship address.
        /// </summary>
        private AccountOperationsBAL accountOperationsBAL;
        public event EventHandler<EventArgs> SaveEvent;
        private ShipAddressEntity shipAddressEntity;
        /// <summary>
        /// Assigned only in ctlAccountShipAddress_Load, so LoadShipAddress passes null to BindState
        /// if it runs before that handler.
        /// </summary>
        private ReadOnlyCollection<StateEntity> states;

        public Guid AccountId { get; set; }


        public ctlAccountShipAddress()
        {
            InitializeComponent();
            this.listViewState = new GistListViewWithActionBar { Visible = false };
            this.Controls.Add(this.listViewState);
            this.listViewState.BringToFront();

            accountOperationsBAL = new
                AccountOperationsBAL(GlobalVariables.UserId,
                                    GlobalVariables.BusinessId,
                                    GlobalVariables.YearId);

            this.ListViewCtl.Visible = false;
            this.ListViewCtl.BringToFront();
            // The Load handler calls ClearInput, which sets this back to false, so this value
            // lasts only until the control loads.
            this.txtIsDefault.TextBoxBoolean = true;

            this.txtShipGSTIN.OnLeave += TxtShipGSTIN_OnLeave;

            this.txtShipState.OnFocus += TxtShipState_OnFocus;
        }

        private void TxtShipState_OnFocus (object sender, EventArguments.TextBoxOnFocusEventArgs e)
        {
        }
        private void TxtShipGSTIN_OnLeave(object sender, EventArguments.TextBoxOnLeaveEventArgs e)
        {
            // An empty GSTIN is accepted. The message is only a prompt: it does not keep focus in
            // the field or block saving.
            if (!string.IsNullOrEmpty(this.txtShipGSTIN.Text) && !ValidateInput.IsValidGSTIN(this.txtShipGSTIN.Text))
            {
                ShowMessage("Re-check GSTIN");
            }
        }

        /// <summary>
        /// Sets AccountId first so that a later Save writes to the account whose address is being
        /// shown.
        /// </summary>
        public void LoadShipAddress(Guid accountId)
        {
            AccountId = accountId;

            this.txtShipState.ListviewControl = listViewState;
            this.txtShipState.ShowListviewActualSize = true;
            this.txtShipState.DoNotClearListViewItems = true;

            this.listViewState.Top = 0;
            this.listViewState.Width = 320;
            // Right-aligns the 320-wide list inside the control, so a control 800 wide places it
            // at Left 480.
            this.listViewState.Left = this.Width - this.listViewState.Width;
            this.listViewState.Height = this.Height;
            txtShipState.BindState(states, true);

            shipAddressEntity = accountOperationsBAL.GetShipAddress(accountId);

            // When the account has no ship address yet, the fields are cleared.
            if (shipAddressEntity != null)
            {
                this.txtIsDefault.TextBoxBoolean = shipAddressEntity.IsDefault;
                this.txtShipAddress1.Text = shipAddressEntity.Address1;
                this.txtShipAddress2.Text = shipAddressEntity.Address2;
                this.txtShipCity.Text = shipAddressEntity.City;
                this.txtShipDisplayName.Text = shipAddressEntity.ContactPerson;
                this.txtShipGSTIN.Text = shipAddressEntity.GSTVatNumber;
                this.txtShipMobile.Text = shipAddressEntity.Phone2;
                this.txtShipPAN.Text = shipAddressEntity.PanITNumber;
                this.txtShipPhone.Text = shipAddressEntity.Phone1;
                this.txtShipPinCode.Text = shipAddressEntity.PinCode;
                this.txtShipState.Text = shipAddressEntity.StateName;
                // The state id is restored separately from its text, because Save reads the id
                // back from SelectedId.
                txtShipState.SelectedId = shipAddressEntity.StateId;
            }
            else
            {
                ClearInput();
            }

            txtShipDisplayName.SetFocus();
        }
        /// <summary>
        /// Leaves AccountId unchanged, so a save after clearing still targets the same account.
        /// </summary>
        public override void ClearInput()
        {
            this.txtIsDefault.TextBoxBoolean = false;
            this.txtShipAddress1.Text = string.Empty;
            this.txtShipAddress2.Text = string.Empty;
            this.txtShipCity.Text = string.Empty;
            this.txtShipDisplayName.Text = string.Empty;
            this.txtShipGSTIN.Text = string.Empty;
            this.txtShipMobile.Text = string.Empty;
            this.txtShipPAN.Text = string.Empty;
            this.txtShipPhone.Text = string.Empty;
            this.txtShipPinCode.Text = string.Empty;
            this.txtShipState.Text = string.Empty;
            this.txtShipState.SelectedId = null;

            txtShipDisplayName.SetFocus();

            base.ClearInput();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A new entity is built from the fields on every save; the one read in LoadShipAddress
            // is replaced rather than edited.
            shipAddressEntity = new ShipAddressEntity
            {
                AccountId = this.AccountId,
                IsDefault = txtIsDefault.TextBoxBoolean,
                Address1 = this.txtShipAddress1.Text,
                Address2 = this.txtShipAddress2.Text,
                City = this.txtShipCity.Text,
                ContactPerson = this.txtShipDisplayName.Text,
                GSTVatNumber = this.txtShipGSTIN.Text,
                Phone2 = this.txtShipMobile.Text,
                PanITNumber = this.txtShipPAN.Text,
                Phone1 = this.txtShipPhone.Text,
                PinCode = this.txtShipPinCode.Text,
                StateName = this.txtShipState.Text
            };

            // StateId is set only when a state is selected. int.Parse throws FormatException if
            // the selected id's text is not a whole number.
            if (txtShipState.SelectedId != null && !string.IsNullOrEmpty(txtShipState.SelectedId.ToString()))
            {
                shipAddressEntity.StateId = int.Parse(txtShipState.SelectedId.ToString());
            }

            // If the call returns false, the fields keep what was typed and no event is raised.
            if (accountOperationsBAL.AddUpdateShippingAddress(shipAddressEntity))
            {
                ClearInput();

                if (SaveEvent != null)
                {
                    SaveEvent.Invoke(this, new EventArgs());
                }
            }
        }

        private void ctlAccountShipAddress_Load(object sender, EventArgs e)
        {
            var stateOperations = new StateMasterBAL(GlobalVariables.UserId,
                                            GlobalVariables.BusinessId,
                                            GlobalVariables.YearId);
            states = stateOperations.GetStates(GlobalVariables.CountryId);
            listViewState.Columns.Clear();
            // Column width 300 fits inside the list's 320 width set in LoadShipAddress.
            listViewState.Columns.Add("State", 300);
            ListViewItem listViewItem;
            foreach (StateEntity state in states)
            {
                listViewItem = new ListViewItem();
                listViewItem.Text = state.StateName;
                // Each item's Tag holds the state id beside its visible name.
                listViewItem.Tag = state.StateId;
                listViewState.Items.Add(listViewItem);
            }

            ClearInput();

            txtShipDisplayName.SetFocus();
        }
    }
}

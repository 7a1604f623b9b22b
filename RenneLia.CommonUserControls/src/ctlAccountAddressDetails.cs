/*
 * Edits the billing and shipping address of an account on a purchase or sales voucher. State and
 * dealer-type lists load on a background worker once the control loads, and are then bound to
 * lookup text boxes that open shared popup list views. Assigning AccountAddressEntity pushes its
 * values into the text boxes. The Done button reads them back through SaveDetails, optionally
 * writes the buyer details to the account master, and raises SaveEvent carrying the entity.
 * Pressing space in an empty name box opens a popup of the accounts passed to SetAccounts; picking
 * one refills the fields from that account's master record. AccountId must be set by the caller
 * before the saved-shipping-address lookup, the master update or the manage-ship-address event can
 * use it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.CoreControls.UserControls;
using RenneLia.EventArguments;
using System.Linq;
using RenneLia.Master.Account.Entities;
using RenneLia.BAL.Masters.AccountMastersBAL;
using Convert = System.Convert;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using System.Collections.ObjectModel;
using RenneLia.CommonEntities;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Vouchers.InventoryEntities;
using System.ComponentModel;
using RenneLia.CustomControls;

namespace RenneLia.CommonUserControls
{
    public partial class ctlAccountAddressDetails : UserControlBase
    {
        #region Ctor


        /// <summary>
        /// Popup list for the dealer-type lookup. It is created hidden in the constructor and
        /// positioned each time the control is entered.
        /// </summary>
        GistListViewWithActionBar listViewDealerType;
        /// <summary>
        /// A single popup list serves both txtState and txtShipState, so billing and shipping state
        /// share the same items.
        /// </summary>
        GistListViewWithActionBar listViewState;
        /// <summary>
        /// Created only on the first space press in the name box and removed from Controls after a
        /// selection, so it is null until then; every use is null-checked.
        /// </summary>
        GistListViewWithActionBar listViewAccount;
        /// <summary>
        /// Loads the state and dealer-type masters off the UI thread. Its handlers are attached in
        /// the Load event, not here.
        /// </summary>
        BackgroundWorker backgroundWorkerLoadMaster;
        
        public ctlAccountAddressDetails()
        {
            InitializeComponent();

            backgroundWorkerLoadMaster = new BackgroundWorker();
            listViewDealerType = new GistListViewWithActionBar { Visible = false };
            listViewState = new GistListViewWithActionBar { Visible = false };

            // The popups are added as children and raised above the fields so they overlay them
            // when shown.
            Controls.Add(listViewDealerType);
            Controls.Add(listViewState);
            listViewDealerType.BringToFront();
            listViewState.BringToFront();

            this.txtState.ShowListviewActualSize = true;
            this.txtShipState.ShowListviewActualSize = true;
            this.txtDealerType.ShowListviewActualSize = true;

            // Both state boxes point at the same list view, so they share the items bound in
            // BackgroundWorkerLoadMaster_RunWorkerCompleted.
            this.txtState.ListviewControl = listViewState;
            this.txtShipState.ListviewControl = listViewState;
            this.txtDealerType.ListviewControl = listViewDealerType;

            this.txtState.ListviewOnFocus = true;
            this.txtShipState.ListviewOnFocus = true;
            this.txtDealerType.ListviewOnFocus = true;

            // Dealer type starts as the not-applicable item until the AccountAddressEntity setter
            // overwrites it.
            this.txtDealerType.Text = GistListViewWithActionBar.NotApplicableListItem;
            txtLSTVatGSTNumber.OnLeave += new EventHandler<EventArguments.TextBoxOnLeaveEventArgs>(TxtLSTVatGSTNumber_OnLeave);

            txtCashName.OnKeyPreview += new EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(TxtCashName_OnKeyPreview);
            txtCashName.GotFocus += new EventHandler(TxtCashName_GotFocus);
            txtCashName.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(TxtCashName_AfterSelect);

            // The separate-ship-address box acts as a boolean toggle. It starts false, so the
            // shipping panels stay disabled until the user turns it on.
            txtSeperateShipAddress.IsBooleanValue = true;
            txtSeperateShipAddress.TextBoxBoolean = false;

            txtSeperateShipAddress.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(TxtSeperateShipAddress_OnKeyPreview);
            txtSeperateShipAddress.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(TxtSeperateShipAddress_OnLeave);

        }        

        void TxtSeperateShipAddress_OnLeave(object sender, EventArguments.TextBoxOnLeaveEventArgs e)
        {
            EnableDisableShippingControls();
            //If shipping address is blank then load the account's saved shipping address
            if (this.txtSeperateShipAddress.TextBoxBoolean && string.IsNullOrEmpty(txtShipAddress1.Text))
            {
                AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId,    GlobalVariables.BusinessId, GlobalVariables.YearId);
                ShipAddressEntity shipAddressEntity = accountOperations.GetShipAddress(this.AccountId);

                if (shipAddressEntity != null)
                {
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
                    // SelectedId is set along with Text because SaveDetails takes ShipStateId from
                    // SelectedId, not from the displayed name.
                    this.txtShipState.SelectedId = shipAddressEntity.StateId;
                }
            }
        }

        /// <summary>
        /// Refreshes the panels on each key so that a changed toggle takes effect before focus
        /// leaves it.
        /// </summary>
        void TxtSeperateShipAddress_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            EnableDisableShippingControls();            
        }
        /// <summary>
        /// All three shipping panels follow the toggle. The setter also calls this, so a loaded
        /// entity decides their state.
        /// </summary>
        void EnableDisableShippingControls()
        {
            this.pnlShipAddress.Enabled = txtSeperateShipAddress.TextBoxBoolean;
            this.pnlShipContact.Enabled = txtSeperateShipAddress.TextBoxBoolean;
            this.pnlShipGST.Enabled = txtSeperateShipAddress.TextBoxBoolean;    
        }
        #endregion

        #region Events on controls
        /// <summary>
        /// Hides an account popup left over from an earlier space press whenever the name box
        /// regains focus.
        /// </summary>
        void TxtCashName_GotFocus(object sender, EventArgs e)
        {
            if (this.listViewAccount != null)
                this.listViewAccount.Visible = false;
        }

        /* After select of account from given List choose appropriate address*/
        void TxtCashName_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // Uses txtCashName.SelectedId rather than the event arguments as the account id,
            // converting it to a string and then parsing it as a Guid. A new entity is built from
            // the account master, replacing the current one.
            if (this.txtCashName.SelectedId != null)
            {
                Guid accountID = Guid.Parse(Convert.ToString(this.txtCashName.SelectedId));
                AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                // A brand-new entity is used, so earlier shipping values and any typed edits are
                // not carried over. The setter later writes its empty ship fields into the form.
                accountAddressEntity = new PurSalesAccountAddressEntity();
                accountAddressEntity.CashName = this.txtCashName.Text;

                RenneLia.Master.AccountMasterEntities.AccountEntity account = accountOperations.GetAccount(accountID,false,true,true,true,true);
                if (account.AccountMailingAddress != null)
                {
                    // PurSalesId comes from the control's Id, or Guid.Empty when Id is null.
                    accountAddressEntity.PurSalesId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
                    accountAddressEntity.Address1 = account.AccountMailingAddress.Address1;
                    accountAddressEntity.Address2 = account.AccountMailingAddress.Address2;
                    accountAddressEntity.City = account.AccountMailingAddress.City;
                    accountAddressEntity.PanITNumber = account.AccountMailingAddress.PanITNumber;
                    accountAddressEntity.Phone1 = account.AccountMailingAddress.Phone1;
                    accountAddressEntity.Phone2 = account.AccountMailingAddress.Phone2;
                    accountAddressEntity.PinCode = account.AccountMailingAddress.PinCode;
                    accountAddressEntity.StateId = account.AccountMailingAddress.StateId;
                    accountAddressEntity.License1 = account.AccountMailingAddress.License1;
                    accountAddressEntity.License2 = account.AccountMailingAddress.License2;

                    // StateId is copied whether or not the State object is loaded; the state name
                    // is copied only when it is.
                    if (account.AccountMailingAddress.State != null)
                        accountAddressEntity.StateName = account.AccountMailingAddress.State.StateName;
                }

                if (account.AccountOption != null)
                {
                    // Dealer type and tax numbers come from AccountOption and stay unset when the
                    // account has no options.
                    accountAddressEntity.DealerTypeId = account.AccountOption.DealerTypeId;
                    accountAddressEntity.CSTNumber = account.AccountOption.CSTNo;
                    accountAddressEntity.LstVatNumber = account.AccountOption.LstVATNo;
                    accountAddressEntity.DealerTypeName = account.AccountOption.DealerTypeName;
                }

                // Assigning through the property fills every text box and reapplies the shipping
                // toggle. Because SeperateShipAddress is null here, the toggle resolves to false.
                this.AccountAddressEntity = accountAddressEntity;

                // Detaches and removes the popup but keeps the field. The next space press re-adds
                // the same instance instead of creating a new one.
                txtCashName.ListviewControl = null;
                if (this.listViewAccount != null)
                {
                    this.listViewAccount.Visible = false;
                    this.listViewAccount.SendToBack();
                    this.listViewAccount.Items.Clear();
                    this.Controls.Remove(this.listViewAccount);
                }
            }
        }

        /// <summary>
        /// A space press in an empty name box opens a full-height account popup on the right edge,
        /// listing lstAccounts with their city. Nothing happens until SetAccounts has supplied a
        /// list.
        /// </summary>
        void TxtCashName_OnKeyPreview(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            /* If user press spacebar and there is no text type in name field, than show accounts list */
            if (e.KeyCode == Keys.Space && string.IsNullOrEmpty(this.txtCashName.Text.Trim()) && lstAccounts != null)
            {
                //Most of the time, spacebar press brings select list of data output
                if (this.listViewAccount == null)
                    this.listViewAccount = new GistListViewWithActionBar { Visible = false };
                // Added on every press because a selection removes it from Controls.
                this.Controls.Add(listViewAccount);
                this.listViewAccount.BringToFront();

                // Right-aligns the popup: with a control 800 wide and a popup 300 wide, Left
                // becomes 500.
                this.listViewAccount.Left = this.Width - this.listViewAccount.Width;
                this.listViewAccount.Top = 0;
                this.listViewAccount.Height =this.Height;


                BindAccountListviewWithCity(listViewAccount, lstAccounts);
                txtCashName.DoNotClearListViewItems = true;
                this.txtCashName.ShowListviewActualSize = true;
                // ListviewOnFocus is off for this box, so the account list appears only on a space
                // press and not on every focus.
                this.txtCashName.ListviewOnFocus = false;
                this.txtCashName.ListviewControl = listViewAccount;
                this.listViewAccount.Visible = true;
                this.listViewAccount.BringToFront();
            }
        }

        /// <summary>
        /// Hides the popup and passes the first selected item's text and Tag to the same
        /// after-select handler used by the name box.
        /// </summary>
        void ListViewAccount_DoubleClick(object sender, EventArgs e)
        {
            this.listViewAccount.Visible = false;
            if (listViewAccount.SelectedItems != null && listViewAccount.SelectedItems.Count > 0)
            {
                TxtCashName_AfterSelect(sender, new ListAfterSelectEventArgs { Text = listViewAccount.SelectedItems[0].Text, Id = listViewAccount.SelectedItems[0].Tag });
            }
        }
        /// <summary>
        /// Clears any earlier message when the number box loses focus. If a number is present and
        /// dealer type is blank, dealer type defaults to Registered. The constructor seeds the
        /// not-applicable text, so the default applies only after that field has been emptied, for
        /// example by an entity with a blank dealer-type name.
        /// </summary>
        void TxtLSTVatGSTNumber_OnLeave(object sender, EventArguments.TextBoxOnLeaveEventArgs e)
        {
            HideMessage();
            if (!string.IsNullOrEmpty(txtLSTVatGSTNumber.Text) && string.IsNullOrEmpty(this.txtDealerType.Text))
            {
                this.txtDealerType.Text = "Registered Dealer";
                this.txtDealerType.SelectedId = (short)RenneLia.CoreControls.Enums.DealerTypeEnum.Registered;
            }


            // Only a warning is shown. The value is kept and saved as typed.
            if (!string.IsNullOrEmpty(txtLSTVatGSTNumber.Text) && !RenneLia.Common.ValidateInput.IsValidGSTIN(txtLSTVatGSTNumber.Text))
            {
                ShowMessage("Re-check GSTIN");
            }
        }  
        #endregion

        /// <summary>
        /// Each time the control is entered, both popups are sized to 320 wide and right-aligned;
        /// with a width of 900, Left becomes 580. The master-update option is hidden for cash.
        /// Dealer type is editable for cash or existing vouchers, and read-only for a new non-cash
        /// voucher.
        /// </summary>
        private void ctlSalesBuyerDetails_Enter(object sender, EventArgs e)
        {
            this.listViewState.Width = 320;
            listViewDealerType.Width = 320;

            listViewState.Left = this.Width - listViewState.Width;
            listViewDealerType.Left = this.Width - listViewDealerType.Width;

            listViewState.Top = 0;
            listViewDealerType.Top = 0;
            this.chkUpdateMaster.Visible = !IsCash;
            this.txtDealerType.Visible = true;
            this.txtDealerType.Enabled = IsCash || !IsNewVoucher;
            this.pnlLicense.Visible = true;
            this.txtCashName.SetFocus();
        }
        #region IVchAccount Members

        /// <summary>
        /// Cash vouchers hide the master-update checkbox and skip the master update in
        /// btnDone_Click.
        /// </summary>
        public bool IsCash { get; set; }

        #region Save Details

        /// <summary>
        /// Combined with IsCash on Enter to decide whether dealer type is editable.
        /// </summary>
        public bool IsNewVoucher { get; set; }

        /// <summary>
        /// Used for the saved-shipping-address lookup, the master update and OpenShipAddressForm.
        /// Selecting an account from the popup does not change it.
        /// </summary>
        public System.Guid AccountId { get; set; }


        /// <summary>
        /// Source for the space-bar account popup; while it is null the popup never opens.
        /// </summary>
        List<AccountSqlHelperEntity> lstAccounts;

        public void SetAccounts(List<AccountSqlHelperEntity> lstAccounts)
        {
            this.lstAccounts = lstAccounts;
        }

        PurSalesAccountAddressEntity accountAddressEntity;
        /// <summary>
        /// The setter replaces null with an empty entity through a nested assignment, which clears
        /// the form. Every assignment also re-checks the master-update box and recomputes the
        /// shipping panels.
        /// </summary>
        public PurSalesAccountAddressEntity AccountAddressEntity
        {
            get
            {
                return accountAddressEntity;
            }
            set
            {
                accountAddressEntity = value;


                if (AccountAddressEntity == null)
                {
                    AccountAddressEntity = new PurSalesAccountAddressEntity();
                }
               
                txtAddress1.Text = accountAddressEntity.Address1;
                txtAddress2.Text = accountAddressEntity.Address2;
                txtCashName.Text = accountAddressEntity.CashName;
                txtCity.Text = accountAddressEntity.City;
                txtCSTNumber.Text = accountAddressEntity.CSTNumber;
                txtDealerType.Text = accountAddressEntity.DealerTypeName;
                txtDealerType.SelectedId = accountAddressEntity.DealerTypeId;
                txtLSTVatGSTNumber.Text = accountAddressEntity.LstVatNumber;
                txtPanITNumber.Text = accountAddressEntity.PanITNumber;
                txtPhone1.Text = accountAddressEntity.Phone1;
                txtPhone2.Text = accountAddressEntity.Phone2;
                txtPinCode.Text = accountAddressEntity.PinCode;
                txtState.Text = accountAddressEntity.StateName;
                txtState.SelectedId = accountAddressEntity.StateId;
                txtLicense1.Text = accountAddressEntity.License1;
                txtLicense2.Text = accountAddressEntity.License2;
                // Reset to checked on every assignment, so the user must untick it again for each
                // newly loaded entity.
                chkUpdateMaster.Checked = true;
               

                txtShipAddress1.Text = accountAddressEntity.ShipAddress1;
                txtShipAddress2.Text = accountAddressEntity.ShipAddress2;
                txtShipDisplayName.Text = accountAddressEntity.ShipDisplayName;
                txtShipCity.Text = accountAddressEntity.ShipCity;
                txtShipGSTIN.Text = accountAddressEntity.ShipGSTIN;
                txtShipPAN.Text = accountAddressEntity.ShipPAN;
                txtShipMobile.Text = accountAddressEntity.ShipPhone1;
                txtShipPhone.Text = accountAddressEntity.ShipPhone2;
                txtShipPinCode.Text = accountAddressEntity.ShipPinCode;
                txtShipState.Text = accountAddressEntity.ShipStateName;
                txtShipState.SelectedId = accountAddressEntity.ShipStateId;
                // A null SeperateShipAddress is treated as false, which leaves the shipping panels
                // disabled.
                txtSeperateShipAddress.TextBoxBoolean = AccountAddressEntity.SeperateShipAddress.HasValue ? AccountAddressEntity.SeperateShipAddress.Value : false;

                EnableDisableShippingControls();
            }
        }


        /// <summary>
        /// Copies every text box back into AccountAddressEntity, creating one if none is set. In
        /// the shown code it always returns true.
        /// </summary>
        private bool SaveDetails()
        {
            if (AccountAddressEntity == null)
            {
                AccountAddressEntity = new PurSalesAccountAddressEntity();
            }

            AccountAddressEntity.Address1 = txtAddress1.Text;
            AccountAddressEntity.Address2 = txtAddress2.Text;
            AccountAddressEntity.CashName = txtCashName.Text;
            AccountAddressEntity.City = txtCity.Text;
            AccountAddressEntity.CSTNumber = txtCSTNumber.Text;
            AccountAddressEntity.LstVatNumber = txtLSTVatGSTNumber.Text;
            AccountAddressEntity.PanITNumber = txtPanITNumber.Text;
            AccountAddressEntity.Phone1 = txtPhone1.Text;
            AccountAddressEntity.Phone2 = txtPhone2.Text;
            AccountAddressEntity.PinCode = txtPinCode.Text;
            AccountAddressEntity.StateName = txtState.Text;
            AccountAddressEntity.DealerTypeName = txtDealerType.Text;
            AccountAddressEntity.License1 = txtLicense1.Text;
            AccountAddressEntity.License2 = txtLicense2.Text;

            // A null or empty state selection stores a null StateId. Otherwise the selection's
            // string form is parsed as an int.
            if (txtState.SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(txtState.SelectedId)))
                AccountAddressEntity.StateId = int.Parse(txtState.SelectedId.ToString());
            else
                AccountAddressEntity.StateId = null;
            // Dealer type is checked only for null before its string form is parsed as a short.
            if (txtDealerType.SelectedId != null)
                AccountAddressEntity.DealerTypeId = short.Parse(this.txtDealerType.SelectedId.ToString());
            else
                AccountAddressEntity.DealerTypeId = null;


            AccountAddressEntity.ShipAddress1 = txtShipAddress1.Text;
            AccountAddressEntity.ShipAddress2 = txtShipAddress2.Text;
            AccountAddressEntity.ShipDisplayName = txtShipDisplayName.Text;
            AccountAddressEntity.ShipCity = txtShipCity.Text;
            AccountAddressEntity.ShipGSTIN = txtShipGSTIN.Text;
            AccountAddressEntity.ShipPAN = txtShipPAN.Text;
            AccountAddressEntity.ShipPhone1 = txtShipMobile.Text;
            AccountAddressEntity.ShipPhone2 = txtShipPhone.Text;
            AccountAddressEntity.ShipPinCode = txtShipPinCode.Text;
            // The toggle is saved as a definite bool, never null, even though the setter accepts
            // null.
            AccountAddressEntity.SeperateShipAddress = txtSeperateShipAddress.TextBoxBoolean;
            AccountAddressEntity.ShipStateName = txtShipState.Text;
            if (txtShipState.SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(txtShipState.SelectedId)))
                AccountAddressEntity.ShipStateId = int.Parse(txtShipState.SelectedId.ToString());
            else
                AccountAddressEntity.ShipStateId = null;

            return true;
        }

        #endregion
        /// <summary>
        /// After saving, buyer details are written to the account master only when the checkbox is
        /// visible and checked and the voucher is not cash. Shipping fields are not sent to the
        /// master. SaveEvent then carries the entity with DialogResult.Yes.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (SaveDetails())
            {
                //If master update check box checked
                if (this.chkUpdateMaster.Visible && chkUpdateMaster.Checked && !IsCash)
                {
                    AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

                    accountOperations.UpdateBuyerDetails(this.AccountId, AccountAddressEntity.Address1, AccountAddressEntity.Address2,
                   AccountAddressEntity.City, AccountAddressEntity.Phone1, AccountAddressEntity.Phone2, AccountAddressEntity.PanITNumber,
                   AccountAddressEntity.LstVatNumber, AccountAddressEntity.CSTNumber, AccountAddressEntity.PinCode, AccountAddressEntity.StateId,
                   AccountAddressEntity.DealerTypeId, txtLicense1.Text, txtLicense2.Text);
                }
                if (SaveEvent != null)
                    SaveEvent(this, new SaveEventArgs { AdditionalInfo = AccountAddressEntity, DialogAnswer = DialogResult.Yes });
            }
        }

        #endregion

        /// <summary>
        /// Handlers are attached each time Load runs. The worker starts only if it is not already
        /// running.
        /// </summary>
        private void ctlAccountAddressDetails_Load(object sender, EventArgs e)
        {
            backgroundWorkerLoadMaster.DoWork += new DoWorkEventHandler(BackgroundWorkerLoadMaster_DoWork);
            backgroundWorkerLoadMaster.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerLoadMaster_RunWorkerCompleted);

            if (!backgroundWorkerLoadMaster.IsBusy)
            {
                backgroundWorkerLoadMaster.RunWorkerAsync();
            }
            
        }

        /// <summary>
        /// Runs after DoWork finishes and binds the loaded lists into the lookup boxes. The same
        /// states collection feeds both billing and shipping state.
        /// </summary>
        void BackgroundWorkerLoadMaster_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
           
            txtState.BindState(states,true);
            txtShipState.BindState(states,true);
            txtDealerType.BindDealerType(dealerType, true);
        }

        /// <summary>
        /// Runs on a worker thread and only fills the states and dealerType fields, touching no
        /// controls. Binding waits for the completed handler.
        /// </summary>
        void BackgroundWorkerLoadMaster_DoWork(object sender, DoWorkEventArgs e)
        {
            SystemOperationsBAL systemOperationsBAL = new SystemOperationsBAL(Common.GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            StateMasterBAL stateMasterBAL = new StateMasterBAL(Common.GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            states = stateMasterBAL.GetStates(GlobalVariables.CountryId);

            dealerType = systemOperationsBAL.GetDealerType();

        }

        /// <summary>
        /// Raised by btnDone_Click with the saved entity in AdditionalInfo.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;


        #region Load Masters
        /// <summary>
        /// Filled by the background worker and read by its completed handler; null until the worker
        /// has run.
        /// </summary>
        ReadOnlyCollection<StateEntity> states;
        ReadOnlyCollection<TaxDealerTypeEntity> dealerType;
        
        #endregion

        #region Manage Ship Address
        /// <summary>
        /// Raised with AccountId in Id so a subscriber can open a shipping-address form for that
        /// account.
        /// </summary>
        public event EventHandler<SaveEventArgs> OpenShipAddressForm;
        /// <summary>
        /// Does nothing without a subscriber. Otherwise it turns the toggle off and focuses it
        /// before raising the event. The panels are not refreshed here; they follow the toggle only
        /// when its key or leave handlers run.
        /// </summary>
        private void lblManageShipAddress_Click(object sender, EventArgs e)
        {
            if (OpenShipAddressForm != null)
            {
                txtSeperateShipAddress.TextBoxBoolean = false;
                txtSeperateShipAddress.SetFocus();
                OpenShipAddressForm.Invoke(this, new SaveEventArgs { Id = AccountId });
            }
        }
        #endregion
    }
}

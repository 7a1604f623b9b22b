/*
 * Edits an account master record in a WinForms control: the constructor builds hidden pick-list
 * views, wires leave, select and key handlers, sets defaults and clears the input. Leaving or
 * picking the group looks the group up and, by its system-defined id, shows either the duty/tax
 * panel with its type list or a tax ITC child control. Picking a country loads its states into the
 * shared list view, and leaving the state shows that state's code. Name and alias are checked for
 * duplicates through the business layer, and GSTIN and dealer type check each other. Bank, excise
 * and bill adjustment panels open as popups of the parent form, which the casts require to be a
 * BaseWindow.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.AccountControls.TaxAndGST;

namespace RenneLia.AccountControls
{
    public partial class ctlAccount : AccountControlsBase
    {
        #region Events

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        #endregion

        #region Variables

        /// <summary>
        /// Created once in the constructor for the current user, business and year, and shared by
        /// the duty/tax type and class lookups.
        /// </summary>
        private SystemOperationsBAL systemOperations;
        /// <summary>
        /// Reset to false on every name or alias leave before the business-layer check, so it
        /// reflects only the latest check.
        /// </summary>
        private bool isDuplicateAccountName = false;
        private ReadOnlyCollection<AccountGroupEntity> lstGroup;
        /// <summary>
        /// Created on the first opening of the bill adjustment window and reused after that;
        /// Cloning clears its grid rows.
        /// </summary>
        private ctlAccountOpeningBill accountOpeningBillControl = null;
        /// <summary>
        /// Nullable debit and credit opening totals.
        /// </summary>
        private decimal? totalDebitOpening, totalCreditOpening;
        private GistListViewWithActionBar listviewDutyTaxType;
        private GistListViewWithActionBar listviewDutyTaxClass;
        private GistListViewWithActionBar listviewCurrency;
        private GistListViewWithActionBar listviewCountry;
        private GistListViewWithActionBar listviewDealerType;
        /// <summary>
        /// Created on demand by InitAccountTaxITCControl. It is set back to null when a
        /// DutiesAndTax group is chosen, so a later tax group gets a new instance.
        /// </summary>
        private TaxAndGST.ctlAccountTaxITC accountTaxITCControl;
        private System.Collections.ObjectModel.ReadOnlyCollection<CurrencyEntity> lstCurrency;
        private System.Collections.ObjectModel.ReadOnlyCollection<CountryEntity> lstCountry;
        private System.Collections.ObjectModel.ReadOnlyCollection<TaxDealerTypeEntity> lstDealerType;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private NormalPanel panelAdvance;
        private ctlGistTextBox txtLicense2;
        private ctlGistTextBox txtLicense1;
        private ctlGistTextBox txtBillAdjustment;
        private ctlGistTextBox txtChargesAfterDue;
        private ctlGistTextBox txtCreditDays;
        private ctlGistTextBox txtCreditLimit;
        private NormalPanel panelAddress;
        private ctlGistTextBox txtPin;
        private ctlGistTextBox txtEmail;
        private ctlGistTextBox txtPhone2;
        private ctlGistTextBox txtPhone1;
        private ctlGistTextBox txtCountry;
        private ctlGistTextBox txtState;
        private ctlGistTextBox txtCity;
        private ctlGistTextBox txtAddress2;
        private BoldLabel boldLabel2;
        private ctlGistTextBox txtAddress1;
        private ctlGistTextBox txtOpeningBalanceType;
        private ctlGistTextBox txtCurrency;
        private ctlGistTextBox txtOpeningBalance;
        private ctlGistTextBox txtGroupName;
        private ctlGistTextBox txtAlias;
        private ctlGistTextBox txtAccountName;
        private ctlGistTextBox txtCaptureExcise;
        private ctlGistTextBox txtAdvance;
        private ctlGistTextBox txtContactPerson;
        private ctlGistTextBox txtPANItNumber;
        private ctlGistTextBox txtCaptureBank;
        private NormalPanel pnlBank;
        private ctlGistTextBox txtBankName;
        private ctlGistTextBox txtBankAccountNumber;
        private ctlGistTextBox txtIFSCCode;
        private NormalPanel pnlExcise;
        private ctlGistTextBox txtExciseRegistNumber;
        private ctlGistTextBox txtIECCode;
        private ctlGistTextBox txtRange;
        private ctlGistTextBox txtDivision;
        private ctlGistTextBox txtCommisionrate;
        private System.Windows.Forms.GroupBox lineAdvance;
        private ctlGistTextBox txtOpeningDate;
        private ctlGistTextBox txtRegDate;
        private CloseButton btnClose;
        private SaveButton btnSave;
        private System.Windows.Forms.GroupBox groupBoxHDevider;
        private NormalPanel normalPanelBalance;
        private BigBoldLabel bigBoldLabel1;
        private BoldLabel lblTotalDebit;
        private HintLabel hintLabel1;
        private BoldLabel lblTotalCredit;
        private BoldLabel lblBalance;
        private NormalPanel pnlBillAdjustment;
        private NormalPanel pnlTaxInformation;
        private ctlGistTextBox txtDutyTaxClass;
        private ctlGistTextBox txtDutyTaxType;
        private ctlGistTextBox txtTaxPercentage;
        private BoldLabel boldLabel1;
        private ctlGistTextBox txtLstVatGSTNo;
        private ctlGistTextBox txtCSTNo;
        private ctlGistTextBox txtDealerType;
        private ctlGistTextBox txtEnableCostCenter;
        private HintLabel lblStateCode;
        private HintLabel lblStateCode2;
        private ctlGistTextBox txtEcomGSTIN;
        private NormalPanel pnlProductFooter;
        private ctlGistTextBox txtIsActive;
        private BoldLabel lblBillAdjustmentWindow;
        private HintLabel lblDealerTypeWarning;
        private NormalPanel pnlAdvanceOtherOptions;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the designer controls first, because every later step uses them: panels, text
        /// boxes and the shared ListViewCtl.
        /// </summary>
        public ctlAccount()
        {
            InitializeComponent();

            // The business-layer object is built from the global user, business and year ids, so
            // it follows the session context that is active at construction.
            systemOperations = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The pick lists start hidden and are added to this control's Controls so they can
            // later sit as overlays. ShowDutyTaxDetails sizes the duty/tax ones.
            this.listviewDealerType = new GistListViewWithActionBar() { Visible = false };
            this.listviewCountry = new GistListViewWithActionBar() { Visible = false };
            this.listviewCurrency = new GistListViewWithActionBar() { Visible = false };

            this.listviewDutyTaxType = new GistListViewWithActionBar() { Visible = false };
            this.listviewDutyTaxType.Visible = false;
            this.Controls.Add(this.listviewDutyTaxType);
            this.Controls.Add(this.listviewCurrency);
            this.Controls.Add(this.listviewCountry);
            this.Controls.Add(this.listviewDealerType);
            this.listviewDutyTaxClass = new GistListViewWithActionBar();
            this.listviewDutyTaxClass.Visible = false;
            this.Controls.Add(this.listviewDutyTaxClass);
            // Default account type. The overload taking an AccountTypeEnum overwrites it after
            // this constructor finishes.
            SelectedAccountType = AccountTypeEnum.AccountGroups;

            // Bank and excise panels stay hidden until they are shown as popups from their capture
            // fields.
            this.pnlBank.Visible = false;
            this.pnlExcise.Visible = false;

            // The opening date defaults to the start of the current financial year.
            txtOpeningDate.TextBoxDate = GlobalVariables.YearStartDate;

            // The shared list view is docked on the right at 530 wide. BindState points the state
            // field at it.
            this.ListViewCtl.Width = 530;
            this.ListViewCtl.Dock = DockStyle.Right;

            //Assign Event handler
            txtBillAdjustment.TextBoxBoolean = false;
            txtCaptureBank.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtCaptureBank_OnKeyPreview);
            txtCaptureExcise.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtCaptureExcise_OnKeyPreview);
            txtBillAdjustment.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtBillAdjustment_OnKeyPreview);
            txtAdvance.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtAdvance_OnKeyPreview);
            txtIFSCCode.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtIFSCCode_OnKeyPreview);
            txtCommisionrate.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtCommisionrate_OnKeyPreview);
            // Picking a country reloads states, and focusing an empty country field fills in the
            // business's own country.
            txtCountry.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtCountry_AfterSelect);
            txtCountry.OnFocus += TxtCountry_OnFocus;
            this.txtOpeningBalanceType.Text = string.Empty;
            txtAccountName.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtAccountName_OnLeave);
            // The alias shares the name handler because the duplicate check takes both name and
            // alias together.
            txtAlias.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtAccountName_OnLeave);
            txtGroupName.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtGroupName_AfterSelect);
            txtState.OnLeave += TxtState_OnLeave;
            txtGroupName.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtGroupName_OnLeave);
            this.txtDutyTaxType.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtDutyTaxType_AfterSelect);
            txtOpeningBalance.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtOpeningBalance_OnLeave);
            txtLstVatGSTNo.OnLeave += TxtLstVatGSTNo_OnLeave;
            txtDealerType.Leave += TxtDealerType_Leave;
            this.txtAdvance.TextBoxBoolean = false;
            // New accounts default to active, while advance and bill adjustment default to No.
            this.txtIsActive.TextBoxBoolean = true;
            this.txtAlias.MaxLength = 20;
            // ClearInput runs last, after handlers and defaults are in place.
            this.ClearInput();
        }

        private void TxtDealerType_Leave(object sender, EventArgs e)
        {
            // Needs both visible text and a non-empty selected id, so free text that was never
            // picked from the list is ignored.
            if (string.IsNullOrEmpty(txtDealerType.Text) == false && txtDealerType.SelectedId != null && string.IsNullOrEmpty(Convert.ToString(txtDealerType.SelectedId)) == false)
            {
                HideMessage();
                // The id is parsed as a short, so a non-numeric id would throw a FormatException
                // here.
                var dealerTypeId = Int16.Parse(Convert.ToString(txtDealerType.SelectedId));
                // Id 1 is the value TxtLstVatGSTNo_OnLeave pairs with "Registered Dealer". For
                // that type an empty GSTIN/Tax# field brings up a prompt.
                if (dealerTypeId == 1)
                {
                    if (string.IsNullOrEmpty(txtLstVatGSTNo.Text))
                    {
                        ShowMessage("GSTIN/Tax# should be entered.");
                    }
                }
            }
        }

        private void TxtLstVatGSTNo_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            HideMessage();
            // The dealer type is filled only when it is blank, so a type the user already picked
            // is kept.
            if (string.IsNullOrEmpty(txtLstVatGSTNo.Text) == false && string.IsNullOrEmpty(txtDealerType.Text))
            {
                txtDealerType.Text = "Registered Dealer";
                // Boxed as a short so TxtDealerType_Leave reads the same id through
                // Convert.ToString and Int16.Parse.
                txtDealerType.SelectedId = (short)1;
            }

            if (string.IsNullOrEmpty(txtLstVatGSTNo.Text) == false)
            {
                // Format validation runs only on a non-empty value. A blank GSTIN gives no message
                // here.
                var isValid = ValidateInput.IsValidGSTIN(txtLstVatGSTNo.Text);
                if (!isValid)
                {
                    ShowMessage("Re-check GSTIN");
                }
            }
        }

        private void TxtCountry_OnFocus(object sender, TextBoxOnFocusEventArgs e)
        {
            if (string.IsNullOrEmpty(txtCountry.Text))
            {
                // Only an empty field is prefilled, so a typed or picked country is not replaced
                // on later focus.
                txtCountry.Text = SettingVariables.Business.BusinessDetail.CountryName;
            }
        }

        /// <summary>
        /// Prefills the group from a system-defined group id. If no group is found the field is
        /// left as it was. This does not call ShowDutyTaxDetails; the tax panels follow when the
        /// group field is left or picked.
        /// </summary>
        public void SetDefaultGroup(AccountGroupSystemIdEnum groupEnums)
        {
            var operations = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var Group = operations.GetAccountGroupBySystemDefinedId(groupEnums);

            if (Group != null)
            {
                txtGroupName.Text = Group.GroupName;
                txtGroupName.SelectedId = Group.GroupId;
                if (groupEnums == AccountGroupSystemIdEnum.DutiesAndTax)
                {
                    // A DutiesAndTax group starts with a Dr opening balance type.
                    txtOpeningBalanceType.TextBoxDrCr = AmountTypeEnum.Dr;
                }
            }
        }

        private void TxtState_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            // Looks up the state only when an id was picked, not for free text.
            if (txtState.SelectedId != null && string.IsNullOrEmpty(txtState.SelectedId.ToString()) == false)
            {
                var operations = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                var state = operations.GetState(Int16.Parse(txtState.SelectedId.ToString()));

                if (state != null)
                {
                    // For a state whose Code is 27, both labels read "(state code: 27)".
                    lblStateCode.Text = string.Format("(state code: {0})", state.Code);
                    lblStateCode2.Text = lblStateCode.Text;
                }
            }
        }

        private void txtGroupName_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            ShowDutyTaxDetails();
        }

        private void txtOpeningBalance_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            // Rewrites the text with the business amount format. For example, 1500 with a format
            // such as N2 becomes 1,500.00 in a culture that uses commas for grouping.
            this.txtOpeningBalance.Text = this.txtOpeningBalance.TextBoxDecimal.ToString(SettingVariables.Business.AmountFormat);
        }

        private void txtDutyTaxType_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtDutyTaxType.SelectedId != null)
            {
                short dutyTaxTypeId = Int16.Parse(Convert.ToString(txtDutyTaxType.SelectedId));
                // Classes depend on the chosen type, so each new type selection rebinds the class
                // list from systemOperations.
                txtDutyTaxClass.BindDutyTaxClass(systemOperations.GetDutyTaxClasses(dutyTaxTypeId));
            }
        }

        private void txtGroupName_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            this.ShowDutyTaxDetails();
        }

        /// <summary>
        /// Shows the tax section that fits the selected group. With no selected group nothing
        /// changes.
        /// </summary>
        private void ShowDutyTaxDetails()
        {
            if (this.txtGroupName.SelectedId != null)
            {
                // The group id is parsed as a Guid, so a selected id that is not a GUID string
                // throws here.
                Guid groupId = Guid.Parse(Convert.ToString(txtGroupName.SelectedId));
                AccountGroupOperationsBAL accountGroupOperations = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                var accountGroup = accountGroupOperations.GetAccountGroup(groupId);

                // Both tax sections are hidden first, so switching groups leaves visible only the
                // one that matches the new group, or neither.
                if (accountTaxITCControl != null)
                    accountTaxITCControl.Visible = false;

                pnlTaxInformation.Visible = false;

                if (accountGroup != null && accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.DutiesAndTax)
                {
                    pnlTaxInformation.Visible = true;

                    // Both lists overlay the right edge of this control at full height and 375
                    // wide, as lists tied to their text boxes.
                    listviewDutyTaxType.Width = 375;
                    listviewDutyTaxType.Left = this.Width - listviewDutyTaxType.Width;
                    listviewDutyTaxType.Top = 0;
                    listviewDutyTaxType.Height = this.Height;

                    listviewDutyTaxClass.Width = 375;
                    listviewDutyTaxClass.Left = this.Width - listviewDutyTaxClass.Width;
                    listviewDutyTaxClass.Top = 0;
                    listviewDutyTaxClass.Height = this.Height;

                    txtDutyTaxClass.ListviewControl = this.listviewDutyTaxClass;
                    txtDutyTaxType.ListviewControl = this.listviewDutyTaxType;

                    var lstDutyTaxType = systemOperations.GetDutyTaxTypes(null);
                    // The duty/tax types are bound each time a DutiesAndTax group is chosen.
                    // Classes are bound only after a type is picked.
                    txtDutyTaxType.BindDutyTaxType(lstDutyTaxType, false);
                    this.accountTaxITCControl = null;
                }
                else if (accountGroup != null &&
                        (accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.CSTPaid
                        || accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.CSTPayable
                        || accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.VATPaid
                        || accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.VATPayable
                        || accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.ServiceTaxPaid
                        || accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.ServiceTaxPayable
                        || accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.SalesTax
                        || accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.EducationalCess
                        || accountGroup.SystemDefinedId == (Int16?)AccountGroupSystemIdEnum.CGSTInput))
                {
                    // The ITC control covers the listed CST, VAT, service tax, sales tax, cess and
                    // CGST-input groups.
                    InitAccountTaxITCControl();
                }
            }
        }

        private void InitAccountTaxITCControl()
        {
            // Reuses an existing instance, so repeated calls only make it visible again.
            if (this.accountTaxITCControl == null)
            {
                accountTaxITCControl = new TaxAndGST.ctlAccountTaxITC();
                // It sits just below the horizontal divider, and its tab order comes right after
                // the currency field.
                accountTaxITCControl.Top = this.groupBoxHDevider.Top + 5;
                accountTaxITCControl.Left = 10;
                this.Controls.Add(accountTaxITCControl);
                accountTaxITCControl.BringToFront();
                accountTaxITCControl.TabIndex = this.txtCurrency.TabIndex + 1;
            }
            accountTaxITCControl.Visible = true;
        }

        private void AccountTaxITCControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // The percentage is copied only on a Yes answer. The parent popup is hidden whatever
            // the answer.
            if (e.DialogAnswer == System.Windows.Forms.DialogResult.Yes)
            {
                txtTaxPercentage.TextBoxDecimal = accountTaxITCControl.TaxPercentage;
            }
            ((RenneLia.BaseWindow)this.ParentForm).HidePopup();
        }

        private void txtAccountName_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            HideMessage();

            isDuplicateAccountName = false;
            var accountOperation = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // An unsaved record, whose Id is null, passes Guid.Empty as its own id to the
            // duplicate check.
            var inputId = this.Id != null ? System.Guid.Parse(Convert.ToString(this.Id, CultureInfo.CurrentUICulture)) : Guid.Empty;
            isDuplicateAccountName = accountOperation.IsDuplicateAccountName(inputId, txtAccountName.Text, txtAlias.Text);

            if (this.isDuplicateAccountName)
            {
                // A duplicate message takes priority. The name-format check runs only when the
                // name is not a duplicate.
                ShowMessage(Common.Resources.GistResource.DuplicateAccountName);
            }
            else
            {
                ShowMessage(ValidateInput.IsInvalidNameInput(txtAccountName.Text));
            }
        }

        /// <summary>
        /// Makes the loaded record act as unsaved: Id becomes null, and any opening bill rows
        /// already loaded are cleared.
        /// </summary>
        public void Cloning()
        {
            this.Id = null;
            if (this.accountOpeningBillControl != null && this.accountOpeningBillControl.GridObject != null)
            {
                this.accountOpeningBillControl.GridObject.ClearRows();
                // Clears the bill control's binding flag along with its rows.
                this.accountOpeningBillControl.IsBinded = false;
            }
        }

        private void txtBillAdjustment_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
        }
        /// <summary>
        /// This method shows the bill adjustment window.
        /// </summary>
        private void ShowBillAdjustmentWindow()
        {
            // The bill control gets the opening balance and type text boxes themselves, not their
            // values, so it can read and set them directly.
            if (accountOpeningBillControl == null)
            {
                accountOpeningBillControl = new ctlAccountOpeningBill(this.txtOpeningBalance, this.txtOpeningBalanceType);
                accountOpeningBillControl.Dock = DockStyle.Fill;
                pnlBillAdjustment.Controls.Add(accountOpeningBillControl);
            }

            // The panel is undocked and sized to 650 by 450 before ShowPopup, so it shows as a
            // fixed-size popup tied to the bill adjustment field.
            pnlBillAdjustment.Dock = DockStyle.None;
            pnlBillAdjustment.Height = 450;
            pnlBillAdjustment.Width = 650;
            ((RenneLia.BaseWindow)this.ParentForm).ShowPopup(pnlBillAdjustment, txtBillAdjustment);
            // Runs on every opening, after the popup is shown, so the bill control gets the
            // current id, name and opening balance even if they changed since the last opening.
            accountOpeningBillControl.SetAccountDetail(this.Id, txtAccountName.Text, txtOpeningBalance.TextBoxDecimal);
            accountOpeningBillControl.Focus();
        }

        private void txtCountry_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // Reloads states only when the selection carries an id.
            if (e.Id != null)
            {
                BindState();
            }
        }

        /// <summary>
        /// Loads the states of the selected country into the state field.
        /// </summary>
        private void BindState()
        {
            if (txtCountry.SelectedId != null && string.IsNullOrEmpty((txtCountry.SelectedId).ToString()) == false)
            {
                var operations = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                // The country id is parsed as a short with the invariant culture.
                var states = operations.GetStates(Int16.Parse(Convert.ToString(txtCountry.SelectedId, System.Globalization.CultureInfo.InvariantCulture)));
                // The state picker uses the shared right-docked ListViewCtl, not one of the
                // dedicated hidden lists.
                this.txtState.ListviewControl = this.ListViewCtl;
                txtState.BindState(states, true);
            }
        }

        /// <summary>
        /// Runs the parameterless constructor first, then replaces its default AccountGroups type.
        /// </summary>
        public ctlAccount(AccountTypeEnum accountType)
            : this()
        {
            this.SelectedAccountType = accountType;
        }

        private void txtCommisionrate_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab or Enter in this field closes the popup the parent form is showing.
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                ((RenneLia.BaseWindow)this.ParentForm).HidePopup();
            }
        }

        private void txtIFSCCode_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab or Enter closes the popup and moves focus to the contact person, so entry goes
            // on in the main form.
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                ((RenneLia.BaseWindow)this.ParentForm).HidePopup();
                txtContactPerson.SetFocus();
            }
        }

        #endregion

        /// <summary>
        /// Account type this control works with. Defaults to AccountGroups unless the typed
        /// constructor sets it.
        /// </summary>
        public AccountTypeEnum SelectedAccountType { get; set; }

        #region Advance

        /// <summary>
        /// Advance settings are applied only when the user moves on with Tab or Enter, not on every
        /// change of value.
        /// </summary>
        private void txtAdvance_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                EnableDisableAdvancePanel();
            }
        }

        private void EnableDisableAdvancePanel()
        {
            // The extra advance options are visible only while the advance field holds Yes.
            pnlAdvanceOtherOptions.Visible = txtAdvance.TextBoxBoolean;
        }

        #endregion

        #region Excise

        private void txtCaptureExcise_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // The excise popup opens only when capture excise is Yes. With No, Tab and Enter move
            // on normally.
            if (this.txtCaptureExcise.TextBoxBoolean)
            {
                if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                {
                    // The panel is undocked and sized to 550 by 120 before it is shown as a popup
                    // tied to the capture field, and focus moves to its first input, the
                    // registration number.
                    pnlExcise.Dock = DockStyle.None;
                    pnlExcise.Height = 120;
                    pnlExcise.Width = 550;
                    ((RenneLia.BaseWindow)this.ParentForm).ShowPopup(pnlExcise, txtCaptureExcise);
                    txtExciseRegistNumber.SetFocus();
                }
            }
        }

        #endregion
    }
}

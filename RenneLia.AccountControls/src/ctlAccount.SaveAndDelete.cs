/*
 * Saves and deletes one account master record that is edited on this control. Save reads the
 * control's inputs into local values and stops early if the state lookup, the parent BaseWindow's
 * input validation or the duplicate-name flag fails. It then chooses an add or update call on
 * AccountOperationsBAL, based on whether Id is set and on the selected account type. After that it
 * saves opening bills, hands the account's Id to the parent window, raises SaveAccountEvent, runs
 * the base Save and, for a new record, reloads the control. Delete removes the loaded record
 * through the same business class, and the button handlers call into these paths.
 */
#region Using Directives

using RenneLia.AccountControls.TaxAndGST;
using Enums = RenneLia.Enums;
using RenneLia;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Common.Resources;
using RenneLia.CoreControls.UserControls;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common.DeleteOperations;
using RenneLia.EventArguments;
using System.Windows.Forms;
using System.Globalization;
using System;


#endregion

namespace RenneLia.AccountControls
{
    public partial class ctlAccount
        : AccountControlsBase
    {
        #region Methods

        #region Standard Method

        /// <summary>
        /// Saves through a fixed order of steps. Each early return (bad state lookup, failed
        /// validation or duplicate name) leaves the record unsaved and raises no event.
        /// </summary>
        public override void Save()
        {
            // Runs before any lookup or check, so this hook runs even when the save later returns
            // early.
            BeforeMasterSave();
            // Remembers whether the control started without an Id. The flag is passed to the
            // opening-bill save after the add or update, where Id alone no longer tells a new
            // account from an edited one.
            bool isInsert = false;
            // For a new account this stays Guid.Empty until an Add call returns the Id of the
            // created record.
            Guid accountId = Guid.Empty;
            AccountEntity oldAccount = null;

            // One business object, scoped to the current user, business and year, serves both the
            // lookup of the existing record and the write below.
            AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Id being non-null means an existing record is being edited.
            if (Id != null)
            {
                // Id's text must parse as a Guid; Guid.Parse throws FormatException otherwise.
                accountId = Guid.Parse(Id.ToString());
                // The existing record is loaded so that update calls can pass its DivisionId
                // through unchanged. New records are instead created with the Active division
                // status.
                oldAccount = accountOperations.GetAccountEdit(accountId);
            }
            else
                isInsert = true;

            // State text that is neither empty nor the not-applicable list item must match a
            // chosen list entry.
            if (!string.IsNullOrEmpty(txtState.Text) && txtState.Text != GistListViewWithActionBar.NotApplicableListItem)
            {
                // Typed state text with no selected entry stops the save with no message; only the
                // focus moves to the state box.
                if (txtState.SelectedId == null || string.IsNullOrEmpty(txtState.SelectedId.ToString()))
                {
                    // Moves the cursor to the state box so the user can pick an entry before
                    // saving again.
                    txtState.SetFocus();
                    return;
                }
            }

            // These stay null when the matching lookup has nothing selected, so the add and update
            // calls receive null rather than zero.
            Int32? state = null, dutytaxClass = null;
            Int16 ? taxation = null, countryId = null;
            // These defaults, and the tax percentage from the text box, are used only when no ITC
            // control is present.
            Enums.ITCEligibilityEnum gstITCEligibility = Enums.ITCEligibilityEnum.ITCEligibilityAllowed;
            Enums.ReverseChargeTypeEnum gstITCReverseChargeType = Enums.ReverseChargeTypeEnum.NoReverseCharge;
            string gstHSNCode = string.Empty;
            // Starts as the text box value and is replaced by the ITC control's rate when that
            // control exists.
            decimal taxPercentage = txtTaxPercentage.TextBoxDecimal;
                // Accounts start as Taxable unless the ITC control reports another type.
                Enums.ProductTaxTypeEnum taxabilityType = Enums.ProductTaxTypeEnum.Taxable;

            if (txtState.SelectedId != null)
                state = int.Parse(txtState.SelectedId.ToString(), CultureInfo.CurrentCulture);

            // Country and the other lookups are parsed into Int16, which throws OverflowException
            // for ids above 32767.
            if (txtCountry.SelectedId != null)
                countryId = Int16.Parse(txtCountry.SelectedId.ToString(), CultureInfo.InvariantCulture);

            // The duty/tax type id becomes the taxation argument, which only the default
            // account-type branch passes on.
            if (txtDutyTaxType.SelectedId != null)
                taxation = Int16.Parse(txtDutyTaxType.SelectedId.ToString(), CultureInfo.InvariantCulture);

            // The tax class is kept as a full int, unlike the Int16 lookups around it.
            if (txtDutyTaxClass.SelectedId != null)
                dutytaxClass = int.Parse(txtDutyTaxClass.SelectedId.ToString(), CultureInfo.InvariantCulture);

            // Stays null when no dealer type is selected, and is passed only by the debtor and
            // creditor calls.
            Int16? DealarType = null;

            if (txtDealerType.SelectedId != null)
                DealarType = Int16.Parse(txtDealerType.SelectedId.ToString(), CultureInfo.InvariantCulture);

            //Validate Input Starts Here

            if (!((BaseWindow)ParentForm).ValidateInput(this, false))
                return;

            // The whole control, the address panel and the product footer are validated in turn.
            // The first panel that fails ends the save.
            if (!((BaseWindow)ParentForm).ValidateInput(panelAddress, false))
                return;

            // The product footer is the last panel checked before the ITC values are read.
            if (!((BaseWindow)ParentForm).ValidateInput(pnlProductFooter, false))
                return;
            //Validate Input Ends Here

            if (accountTaxITCControl != null)
            {
                // The ITC control's eligibility, reverse-charge type, HSN code, rate and
                // taxability replace all the defaults set above.
                gstITCEligibility = accountTaxITCControl.GSTITCEligibility;
                gstITCReverseChargeType = accountTaxITCControl.GSTReverseChargeType;
                gstHSNCode = accountTaxITCControl.HSNCode;
                taxPercentage = accountTaxITCControl.TaxPercentage;
                        taxabilityType = accountTaxITCControl.TaxabilityType;
            }

            // The flag is only read here; this method does not recompute whether the name is
            // taken.
            if (isDuplicateAccountName)
            {
                // Shows the duplicate-name error against the account name box, and nothing is
                // written.
                ShowMessage(txtAccountName, GistResource.DuplicateRecordTitle, GistResource.DuplicateAccountName, MessageBoxIcon.Error);
                return;
            }

            // The account type chooses which add or update call runs. Creditor, Transporter, Debtor and
            // DebtorCreditor share one debtor/creditor call; Banks has its own; every other type
            // goes to the default branch, the only one that carries tax type, tax class, rate and
            // ITC settings.
            switch (SelectedAccountType)
            {
                // Group and currency must have selections, because their ids are parsed without a
                // null check in every branch.
                case Enums.AccountTypeEnum.Creditor:
                case Enums.AccountTypeEnum.Transporter:
                    // Add returns the new Guid, which is kept in accountId. Update keeps the Id
                    // parsed earlier. In Add the CST and VAT numbers come after the excise fields
                    // and Advance comes before PAN; Update takes them in a different order.
                    if (Id == null)
                        accountId = accountOperations.AddDebtorsCreditors(Guid.Parse(txtGroupName.SelectedId.ToString()), txtAccountName.Text, txtAlias.Text,
                                (short)SelectedAccountType, (short)Enums.DivisionStatusTypeEnum.Active, short.Parse(txtCurrency.SelectedId.ToString(), CultureInfo.CurrentCulture)
                                , txtOpeningBalance.TextBoxDecimal, txtOpeningDate.TextBoxDate.Value, txtOpeningBalanceType.TextBoxDrCr
                                , 0, txtOpeningBalanceType.TextBoxDrCr, txtAddress1.Text, txtAddress2.Text, txtCity.Text, state, countryId
                                , txtPhone1.Text, txtPhone2.Text, txtEmail.Text, txtPin.Text, txtLicense1.Text, txtLicense2.Text
                                , txtBillAdjustment.TextBoxBoolean, txtCreditLimit.TextBoxDecimal, txtCreditDays.TextBoxShort, txtChargesAfterDue.TextBoxDecimal
                                , txtIsActive.TextBoxBoolean, txtContactPerson.Text, txtCaptureBank.TextBoxBoolean, txtBankName.Text, txtBankAccountNumber.Text, txtIFSCCode.Text
                                , txtCaptureExcise.TextBoxBoolean, txtExciseRegistNumber.Text, txtRegDate.TextBoxDate, txtIECCode.Text, txtRange.Text, txtDivision.Text, txtCommisionrate.Text
                                , txtCSTNo.Text, txtLstVatGSTNo.Text, DealarType, txtAdvance.TextBoxBoolean, txtPANItNumber.Text, txtEcomGSTIN.Text, false);
                    else
                        accountOperations.UpdateDebtorsCreditors(accountId, Guid.Parse(txtGroupName.SelectedId.ToString()), txtAccountName.Text, txtAlias.Text, (short)SelectedAccountType,
                                    oldAccount.DivisionId, short.Parse(txtCurrency.SelectedId.ToString(), CultureInfo.CurrentCulture), txtOpeningBalance.TextBoxDecimal, txtOpeningDate.TextBoxDate.Value,
                                    txtOpeningBalanceType.TextBoxDrCr, 0, txtOpeningBalanceType.TextBoxDrCr, txtAddress1.Text,
                                    txtAddress2.Text, txtCity.Text, state, countryId, txtPhone1.Text, txtPhone2.Text, txtEmail.Text, txtPin.Text,
                                    txtLicense1.Text, txtLicense2.Text, txtBillAdjustment.TextBoxBoolean, txtCreditLimit.TextBoxDecimal,
                                    txtCreditDays.TextBoxShort, txtChargesAfterDue.TextBoxDecimal,
                                    txtIsActive.TextBoxBoolean, txtContactPerson.Text, txtCaptureBank.TextBoxBoolean, txtBankName.Text,
                                    txtBankAccountNumber.Text, txtIFSCCode.Text, txtCSTNo.Text, txtLstVatGSTNo.Text, txtCaptureExcise.TextBoxBoolean,
                                    txtExciseRegistNumber.Text, txtRegDate.TextBoxDate, txtIECCode.Text, txtRange.Text, txtDivision.Text, txtCommisionrate.Text, DealarType, txtPANItNumber.Text, txtEcomGSTIN.Text, txtAdvance.TextBoxBoolean);
                    
                    // Ends the creditor and transporter branch, whose calls match the debtor
                    // branch argument for argument.
                    break;

                // Passes exactly the same arguments as the creditor and transporter case, so a
                // change to one list may need to be made in the other.
                case Enums.AccountTypeEnum.Debtor:
                case Enums.AccountTypeEnum.DebtorCreditor:
                    // As in the creditor branch, Add ends with a literal false that the Update
                    // call does not take.
                    if (Id == null)
                        accountId = accountOperations.AddDebtorsCreditors(Guid.Parse(txtGroupName.SelectedId.ToString()), txtAccountName.Text, txtAlias.Text,
                                (short)SelectedAccountType, (short)Enums.DivisionStatusTypeEnum.Active, short.Parse(txtCurrency.SelectedId.ToString(), CultureInfo.CurrentCulture)
                                , txtOpeningBalance.TextBoxDecimal, txtOpeningDate.TextBoxDate.Value, txtOpeningBalanceType.TextBoxDrCr
                                , 0, txtOpeningBalanceType.TextBoxDrCr, txtAddress1.Text, txtAddress2.Text, txtCity.Text, state, countryId,
                                txtPhone1.Text, txtPhone2.Text, txtEmail.Text, txtPin.Text, txtLicense1.Text, txtLicense2.Text,
                                txtBillAdjustment.TextBoxBoolean, txtCreditLimit.TextBoxDecimal, txtCreditDays.TextBoxShort, txtChargesAfterDue.TextBoxDecimal,
                                txtIsActive.TextBoxBoolean, txtContactPerson.Text, txtCaptureBank.TextBoxBoolean, txtBankName.Text, txtBankAccountNumber.Text, txtIFSCCode.Text
                                , txtCaptureExcise.TextBoxBoolean, txtExciseRegistNumber.Text, txtRegDate.TextBoxDate, txtIECCode.Text, txtRange.Text, txtDivision.Text, txtCommisionrate.Text
                                , txtCSTNo.Text, txtLstVatGSTNo.Text, DealarType, txtAdvance.TextBoxBoolean, txtPANItNumber.Text, txtEcomGSTIN.Text, false);
                    else
                        accountOperations.UpdateDebtorsCreditors(accountId, Guid.Parse(txtGroupName.SelectedId.ToString()), txtAccountName.Text, txtAlias.Text, (short)SelectedAccountType,
                                    oldAccount.DivisionId, short.Parse(txtCurrency.SelectedId.ToString(), CultureInfo.CurrentCulture), txtOpeningBalance.TextBoxDecimal, txtOpeningDate.TextBoxDate.Value,
                                    txtOpeningBalanceType.TextBoxDrCr, 0, txtOpeningBalanceType.TextBoxDrCr, txtAddress1.Text, txtAddress2.Text, txtCity.Text, state, countryId,
                                    txtPhone1.Text, txtPhone2.Text, txtEmail.Text, txtPin.Text, txtLicense1.Text, txtLicense2.Text,
                                    txtBillAdjustment.TextBoxBoolean, txtCreditLimit.TextBoxDecimal, txtCreditDays.TextBoxShort, txtChargesAfterDue.TextBoxDecimal,
                                    txtIsActive.TextBoxBoolean, txtContactPerson.Text, txtCaptureBank.TextBoxBoolean, txtBankName.Text, txtBankAccountNumber.Text,
                                    txtIFSCCode.Text, txtCSTNo.Text, txtLstVatGSTNo.Text, txtCaptureExcise.TextBoxBoolean, txtExciseRegistNumber.Text, txtRegDate.TextBoxDate, txtIECCode.Text, txtRange.Text, txtDivision.Text, txtCommisionrate.Text, DealarType, txtPANItNumber.Text, txtEcomGSTIN.Text, txtAdvance.TextBoxBoolean);
                    // Ends the debtor branch. The credit, licence, excise and dealer fields are
                    // sent only by the two debtor and creditor branches.
                    break;

                // Bank calls drop the credit, excise, licence and tax fields and keep the address,
                // contact and bank-detail inputs.
                case Enums.AccountTypeEnum.Banks:
                    // Add repeats the form's Dr/Cr type on both sides of the literal 0, while
                    // Update passes a fixed Cr in the second place.
                    if (Id == null)
                        accountId = accountOperations.AddBanks(Guid.Parse(txtGroupName.SelectedId.ToString()), txtAccountName.Text, txtAlias.Text,
                                (short)SelectedAccountType, (short)Enums.DivisionStatusTypeEnum.Active, short.Parse(txtCurrency.SelectedId.ToString(), CultureInfo.CurrentCulture)
                                , txtOpeningBalance.TextBoxDecimal, txtOpeningDate.TextBoxDate.Value, txtOpeningBalanceType.TextBoxDrCr
                                , 0, txtOpeningBalanceType.TextBoxDrCr, txtAddress1.Text, txtAddress2.Text, txtCity.Text, state, countryId,
                                txtPhone1.Text, txtPhone2.Text, txtEmail.Text, txtPin.Text, txtCaptureBank.TextBoxBoolean, txtBankName.Text, txtBankAccountNumber.Text
                                , txtIFSCCode.Text, txtContactPerson.Text, txtIsActive.TextBoxBoolean);
                    else
                        accountOperations.UpdateBank(accountId, Guid.Parse(txtGroupName.SelectedId.ToString()), txtAccountName.Text, txtAlias.Text, (short)SelectedAccountType,
                                    oldAccount.DivisionId, short.Parse(txtCurrency.SelectedId.ToString(), CultureInfo.CurrentCulture), txtOpeningBalance.TextBoxDecimal, txtOpeningDate.TextBoxDate.Value,
                                    txtOpeningBalanceType.TextBoxDrCr, 0, Enums.AmountTypeEnum.Cr, txtAddress1.Text, txtAddress2.Text, txtCity.Text, state, countryId,
                                    txtPhone1.Text, txtPhone2.Text, txtEmail.Text, txtPin.Text, txtCaptureBank.TextBoxBoolean, txtBankName.Text, txtBankAccountNumber.Text, txtIFSCCode.Text, txtContactPerson.Text, txtIsActive.TextBoxBoolean);
                    // Ends the bank branch; accountId now holds the created or edited record's Id.
                    break;

                // Send no address or contact details, only group, currency, tax and
                // opening-balance data plus the cost-centre flag.
                default:
                    // As with banks, Add repeats the form's Dr/Cr type, while Update passes a
                    // fixed Cr in that second place.
                    if (Id == null)
                    accountId = accountOperations.AddOtherAccounts(Guid.Parse(txtGroupName.SelectedId.ToString()), txtAccountName.Text, txtAlias.Text,
                            (short)SelectedAccountType, (short)Enums.DivisionStatusTypeEnum.Active, short.Parse(txtCurrency.SelectedId.ToString(), CultureInfo.CurrentCulture)
                            , taxation, dutytaxClass, taxPercentage, txtOpeningBalance.TextBoxDecimal, txtOpeningDate.TextBoxDate.Value, txtOpeningBalanceType.TextBoxDrCr
                            , 0, txtOpeningBalanceType.TextBoxDrCr,
                            txtIsActive.TextBoxBoolean, txtEnableCostCenter.TextBoxBoolean, gstITCReverseChargeType, gstITCEligibility, gstHSNCode, taxabilityType);
                    else
                        accountOperations.UpdateOtherAccount(accountId, Guid.Parse(txtGroupName.SelectedId.ToString()), txtAccountName.Text, txtAlias.Text, (short)SelectedAccountType
                                    , oldAccount.DivisionId, taxation, dutytaxClass, taxPercentage, short.Parse(txtCurrency.SelectedId.ToString(), CultureInfo.CurrentCulture), txtOpeningBalance.TextBoxDecimal, txtOpeningDate.TextBoxDate.Value,
                                    txtOpeningBalanceType.TextBoxDrCr, 0, Enums.AmountTypeEnum.Cr, txtIsActive.TextBoxBoolean, txtEnableCostCenter.TextBoxBoolean, gstITCReverseChargeType, gstITCEligibility, gstHSNCode, taxabilityType);
                    
                    // Every branch ends with accountId set, which the steps after the switch rely
                    // on.
                    break;
            }

            // Runs after the switch so that a new account already has its Id, and receives the
            // insert flag captured at the start.
            if (accountOpeningBillControl != null)
                accountOpeningBillControl.SaveAccountPendingBillOpening(isInsert, accountId);


            ((BaseWindow)ParentForm).Id = new IdValue() { Id = accountId, Text = txtAccountName.Text};
            
            // By this point the parent window already carries the saved Id and the account name,
            // so subscribers see the saved record.
            if (SaveAccountEvent != null)
                SaveAccountEvent(this, new SaveEventArgs() { Id = accountId, Form = ParentForm as BaseWindow, DialogAnswer = DialogResult.OK });
            // The base Save runs only after the account row, the opening bills and the event have
            // been handled.
            base.Save();

            // Id is read again after the save. If it is still null, the control is reloaded with
            // LoadAsync(null) so the next new account can be entered.
            if (Id == null)
                LoadAsync(null);
        }

        /// <summary>
        /// Does nothing when no record is loaded.
        /// </summary>
        public override void Delete()
        {
            if (Id != null)
            {
                // Runs only when there is a record to delete, before the delete call.
                BeforeMasterDelete();
                // Id goes through Convert.ToString before Guid.Parse, so it must hold text in Guid
                // format.
                var accountId = Guid.Parse(Convert.ToString(Id));
                // The business class reports the outcome in a DeleteResult rather than throwing.
                DeleteResult deleteResult = (new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).DeleteAccount(accountId);
                // On success the inputs are cleared. On failure the result's message is shown and
                // the record stays on screen.
                if (deleteResult.Status == DeleteResult.DeleteState.DeleteSuccess)
                    ClearInput();
                else
                    ShowMessage(deleteResult.Message);

                // The base class gets the result in both cases, whether or not the delete
                // succeeded.
                base.Delete(deleteResult);
            }
        }


        #endregion

        #region Event Handler Methods

        /// <summary>
        /// Event handler for the Load event of the txtCaptureBank control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtCaptureBank_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The Save button takes the same path as any other caller of Save.
            Save();
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing saves nothing. Only when there are subscribers is the event raised, with
            // Cancel, no error and the control's current Id.
            if (ControlCloseEvent != null)
                ControlCloseEvent(sender, new WindowCloseEventArgs() { Result = DialogResult.Cancel, Form = ParentForm as BaseWindow, Error = null, Id = new IdValue() { Id = Id } });
        }
        #endregion

        #endregion
    }
}

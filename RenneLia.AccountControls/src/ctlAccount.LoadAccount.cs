/*
 * Fills the account editor from a stored account and gets its lookup lists ready in the
 * background. LoadAccount fetches one account through the business layer and clears the inputs. It
 * then copies the account and each related record that is present (options, mailing address,
 * opening balance for the current year, excise, tax) into the inputs, and finishes by refreshing
 * state, the advance panel and visibility. DoLoadAsyncRecords runs as the background work and
 * stores currencies, countries, dealer types and opening totals in fields.
 * LoadAsyncRecords_Completed reads those fields to bind the lists and show totals and the net
 * balance, so it depends on the work having finished first. Dispose unhooks the key-preview
 * handlers before releasing components.
 */
namespace RenneLia.AccountControls
{
    #region Project Reference
    using RenneLia.AccountControls.TaxAndGST;
    using RenneLia.BAL.Masters.AccountMastersBAL;
    using RenneLia.BAL.SystemBAL;
    using RenneLia.Common.Settings;
    using RenneLia.CommonEntities;
    using RenneLia.CustomControls;
    using Master.AccountMasterEntities;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Enums;
    using RenneLia.Common;
    #endregion
    /// <summary>
    /// control form
    /// </summary>
    public partial class ctlAccount : AccountControlsBase
    {
        /// <summary>
        /// Load account
        /// </summary>
        /// <param name="accountId">account id</param>
        public void LoadAccount(Guid accountId)
        {
            // The business layer is scoped to the current user, business and year from
            // GlobalVariables; when the lookup yields null the method does nothing and the inputs
            // keep whatever they held.
            AccountOperationsBAL _accountOperation = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            AccountEntity _account = _accountOperation.GetAccountEdit(accountId);
            if (_account != null)
            {
                // Clearing comes first because each related-record branch below is skipped when
                // that record is null, so without it values from a previously loaded account would
                // stay on screen.
                ClearInput();
                this.Id = _account.AccountId;
                // The stored type id is cast directly, with no check that it is a defined
                // AccountTypeEnum value.
                this.SelectedAccountType = (AccountTypeEnum)_account.AccountTypeId;
                this.txtAccountName.Text = _account.AccountName;
                this.txtAlias.Text = _account.Alias;
                // AccountGroup is read without a null check, so an account returned without its
                // group throws here.
                this.txtGroupName.Text = _account.AccountGroup.GroupName;
                this.txtGroupName.SelectedId = _account.GroupId;
                // A null cost-center flag is shown as false, as are the other nullable flags
                // further down.
                this.txtEnableCostCenter.TextBoxBoolean = _account.EnableCostCenter == null ? false : _account.EnableCostCenter.Value;
                this.txtIsActive.TextBoxBoolean = _account.IsActive;
                // The tax panel and the ITC control start hidden; the control may not exist yet,
                // hence the null guard.
                this.pnlTaxInformation.Visible = false;
                if (this.accountTaxITCControl != null)
                {
                    this.accountTaxITCControl.Visible = false;
                }
                // Change visibility
                if (_account.SystemDefinedId != null)
                {
                    // Any nonzero system-defined id locks the group field and warns the user,
                    // while zero and null both unlock it; in the locked case the Enabled flags are
                    // left as they were.
                    if (_account.SystemDefinedId != (short)0)
                    {
                        this.txtGroupName.ReadOnly = true;
                        this.ShowMessage("You should not change group of system defined account(s).");
                    }
                    else
                    {
                        this.txtGroupName.ReadOnly = false;
                        this.txtAccountName.Enabled = true;
                        this.txtGroupName.Enabled = true;
                    }
                }
                else
                {
                    this.txtGroupName.ReadOnly = false;
                    this.txtAccountName.Enabled = true;
                    this.txtGroupName.Enabled = true;
                }                
                this.txtAccountName.SetFocus();

                // Currency text and id are only set when the currency record is loaded; otherwise
                // the cleared values stay.
                if (_account.Currency != null)
                {
                    this.txtCurrency.Text = _account.Currency.CurrencyName;
                    this.txtCurrency.SelectedId = _account.CurrencyId;
                }
                this.txtEcomGSTIN.Text = _account.ECommerceGSTIN;
                if (_account.AccountOption != null)
                {
                    this.txtAdvance.TextBoxBoolean = _account.AccountOption.Advance == null ? false : _account.AccountOption.Advance.Value;
                    this.txtBillAdjustment.TextBoxBoolean = _account.AccountOption.BillAdjustment == null ? false : _account.AccountOption.BillAdjustment.Value;
                    // Invariant culture keeps the numeric text independent of the machine's
                    // regional settings, while the credit limit uses the business amount format
                    // instead.
                    this.txtChargesAfterDue.Text = Convert.ToString(_account.AccountOption.ChargesAfterDue, CultureInfo.InvariantCulture);
                    this.txtCreditDays.Text = Convert.ToString(_account.AccountOption.CreditDays, CultureInfo.InvariantCulture);
                    this.txtCreditLimit.Text = _account.AccountOption.CreditLimit == null ? string.Empty : _account.AccountOption.CreditLimit.Value.ToString(SettingVariables.Business.AmountFormat);
                    this.txtLstVatGSTNo.Text = _account.AccountOption.LstVATNo;
                    this.txtCSTNo.Text = _account.AccountOption.CSTNo;
                    // Dealer type text and id are set together only when the related type record
                    // is present.
                    if (_account.AccountOption.TaxDealerType != null)
                    {
                        this.txtDealerType.Text = _account.AccountOption.TaxDealerType.TypeName;
                        this.txtDealerType.SelectedId = _account.AccountOption.DealerTypeId;
                    }
                }
                // Every address, contact and bank field comes from the mailing-address record, so
                // a null record leaves all of them cleared.
                if (_account.AccountMailingAddress != null)
                {
                    this.txtAddress1.Text = _account.AccountMailingAddress.Address1;
                    this.txtAddress2.Text = _account.AccountMailingAddress.Address2;
                    this.txtCity.Text = _account.AccountMailingAddress.City;
                    this.txtEmail.Text = _account.AccountMailingAddress.Email;
                    this.txtLicense1.Text = _account.AccountMailingAddress.License1;
                    this.txtLicense2.Text = _account.AccountMailingAddress.License2;
                    this.txtPhone1.Text = _account.AccountMailingAddress.Phone1;
                    this.txtPhone2.Text = _account.AccountMailingAddress.Phone2;
                    this.txtPin.Text = _account.AccountMailingAddress.PinCode;
                    this.txtPANItNumber.Text = _account.AccountMailingAddress.PanITNumber;
                    // State and country are set only when their lookup records are loaded, keeping
                    // the display name and selected id in step.
                    if (_account.AccountMailingAddress.State != null)
                    {
                        this.txtState.Text = _account.AccountMailingAddress.State.StateName;
                        this.txtState.SelectedId = _account.AccountMailingAddress.StateId;
                    }
                    if (_account.AccountMailingAddress.Country != null)
                    {
                        this.txtCountry.Text = _account.AccountMailingAddress.Country.CountryName;
                        this.txtCountry.SelectedId = _account.AccountMailingAddress.CountryId;
                    }
                    this.txtContactPerson.Text = _account.AccountMailingAddress.ContactPerson;
                    this.txtCaptureBank.TextBoxBoolean = _account.AccountMailingAddress.CaptureBankDetail == null ? false : _account.AccountMailingAddress.CaptureBankDetail.Value;
                    this.txtBankName.Text = _account.AccountMailingAddress.BankName;
                    this.txtBankAccountNumber.Text = _account.AccountMailingAddress.BankAccountNumber;
                    this.txtIFSCCode.Text = _account.AccountMailingAddress.IFSCCode;
                }
                // Only the mapping for the current year is used; with no match the opening
                // balance, type and date stay cleared. The mapping collection itself is read
                // without a null check.
                AccountFinancialYearMappingEntity _financialYearMapping = _account.AccountFinancialYearMappings.Where(w => w.YearId == GlobalVariables.YearId).FirstOrDefault();
                if (_financialYearMapping != null)
                {
                    // Credit wins whenever it is above zero: credit 0 and debit 250 show "250" as
                    // Dr, while credit 300 shows "300" as Cr whatever the debit holds.
                    this.txtOpeningBalance.Text = Convert.ToString(_financialYearMapping.OpeningBalanceCredit > decimal.Zero ? _financialYearMapping.OpeningBalanceCredit : _financialYearMapping.OpeningBalanceDebit, CultureInfo.InvariantCulture);
                    this.txtOpeningBalanceType.Text = _financialYearMapping.OpeningBalanceCredit > decimal.Zero ? "Cr" : "Dr";
                    // The opening date is shown in the business date format.
                    this.txtOpeningDate.Text = _financialYearMapping.OpeningDate.ToString(SettingVariables.Business.DateFormat);
                }
                // The excise flag and all excise fields come from one record and are skipped
                // together when it is null.
                if (_account.AccountsExciseDetail != null)
                {
                    this.txtCaptureExcise.TextBoxBoolean = _account.AccountsExciseDetail.ExciseDetails;
                    this.txtIECCode.Text = _account.AccountsExciseDetail.IECCode;
                    this.txtExciseRegistNumber.Text = _account.AccountsExciseDetail.ExciseRegistrationNumber;
                    this.txtRange.Text = _account.AccountsExciseDetail.Range;
                    this.txtDivision.Text = _account.AccountsExciseDetail.Division;
                    this.txtCommisionrate.Text = _account.AccountsExciseDetail.Commisionrate;
                }

                if (_account.AccountTax != null)
                {
                    // The tax percentage goes both to this text box and to the ITC control below.
                    this.txtTaxPercentage.TextBoxDecimal = _account.AccountTax.TaxPercentage;
                    if (_account.AccountTax.DutyTaxType != null)
                    {
                        this.txtDutyTaxType.Text = _account.AccountTax.DutyTaxType.TaxTypeName;
                        this.txtDutyTaxType.SelectedId = _account.AccountTax.TaxDutyTypeId;
                    }
                    if (_account.AccountTax.DutyTaxClass != null)
                    {
                        this.txtDutyTaxClass.Text = _account.AccountTax.DutyTaxClass.TaxClassName;
                        this.txtDutyTaxClass.SelectedId = _account.AccountTax.TaxClassId;
                    }

                    // The ITC control can be null before this point, so it is initialised before
                    // any of its properties are written.
                    this.InitAccountTaxITCControl();
                    this.accountTaxITCControl.TaxPercentage = _account.AccountTax.TaxPercentage;
                    this.accountTaxITCControl.HSNCode = _account.AccountTax.HSNCode;
                    // Null eligibility and reverse-charge values become enum value 0, and a null
                    // taxability becomes 5; the casts do not check that these are defined members.
                    this.accountTaxITCControl.GSTITCEligibility = (ITCEligibilityEnum)(_account.AccountTax.GSTITCEligibility == null ? 0 : _account.AccountTax.GSTITCEligibility.Value);
                    this.accountTaxITCControl.GSTReverseChargeType = (ReverseChargeTypeEnum)(_account.AccountTax.GSTReverseChargeType == null ? 0 : _account.AccountTax.GSTReverseChargeType.Value);
                    this.accountTaxITCControl.TaxabilityType = (ProductTaxTypeEnum)(_account.AccountTax.TaxabilityType == null ? 5 : _account.AccountTax.TaxabilityType.Value);
                    // The control is hidden again after being filled, so loading an account never
                    // shows it by itself.
                    this.accountTaxITCControl.Visible = false;
                }
                // These refreshes run last so they act on the values just loaded rather than on
                // the cleared inputs.
                this.BindState();
                this.EnableDisableAdvancePanel();
                this.SetControlVisibility();
            }
        }

        /// <summary>
        /// Load async records
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // This runs as the background work, so results are only stored in fields; the
            // completion handler binds them to the controls.
            AccountOperationsBAL _accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CurrencyMasterBAL _currencyOperation = new CurrencyMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.lstCurrency = _currencyOperation.GetCurrencies(GlobalVariables.CountryId);
            this.lstCountry = this.systemOperations.GetCountries();
            this.lstDealerType = this.systemOperations.GetDealerType();
            // The two opening totals may be null, and the completion handler treats null as zero.
            this.totalDebitOpening = _accountOperations.GetOpeningTotalDebit(false);
            this.totalCreditOpening = _accountOperations.GetOpeningTotalCredit(false);
            // The base call comes after every field is filled.
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// Load async records
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the worker's error is rethrown here, so no list is bound and the base
            // completion is not reached.
            if (e.Error == null)
            {
                this.SetCurrencyListview();
                // Bank-balance accounts skip country and dealer-type binding; currency is bound
                // for every type.
                if (this.SelectedAccountType != AccountTypeEnum.BankBalance)
                {
                    this.SetCountryListview();
                    this.SetDealerTypeListview();
                    this.txtCountry.BindCountry(this.lstCountry, false);
                    this.txtDealerType.BindDealerType(this.lstDealerType, true);
                }
                this.txtCurrency.BindCurrency(this.lstCurrency, false);
                // Both totals are formatted with the business amount format, and a missing total
                // is shown as zero.
                this.lblTotalDebit.Text = string.Format("{0} Dr", (totalDebitOpening.HasValue
                                                                ? totalDebitOpening.Value : decimal.Zero).ToString(SettingVariables.Business.AmountFormat));
                this.lblTotalCredit.Text = string.Format("{0} Cr", (totalCreditOpening.HasValue
                                                                ? totalCreditOpening.Value : decimal.Zero).ToString(SettingVariables.Business.AmountFormat));
                // A null total counts as zero, so the net follows the other side's value. For
                // example, debit 1500 and credit 2000 give -500, shown as "500 Cr".
                decimal? _totalTotalBalance = ((totalDebitOpening ?? decimal.Zero) - (totalCreditOpening ?? decimal.Zero));
                _totalTotalBalance = _totalTotalBalance.HasValue ? _totalTotalBalance.Value : decimal.Zero;
                // A zero or positive net is labelled Dr: debit 2000 and credit 1500 give 500,
                // shown as "500 Dr", and equal totals show zero as Dr. Math.Abs drops the sign
                // because the suffix carries it.
                if (_totalTotalBalance >= decimal.Zero)
                {
                    this.lblBalance.Text = string.Format("{0} Dr", Math.Abs(_totalTotalBalance.Value).ToString(SettingVariables.Business.AmountFormat));
                }
                else
                {
                    this.lblBalance.Text = string.Format("{0} Cr", Math.Abs(_totalTotalBalance.Value).ToString(SettingVariables.Business.AmountFormat));
                }
            }
            else
            {
                throw e.Error;
            }
            // The base completion runs only after the lists and labels are set.
            base.LoadAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Handle click event of bill adjustment window
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void lblBillAdjustmentWindow_Click(object sender, EventArgs e)
        {
            // Clicking the label opens the bill adjustment window.
            this.ShowBillAdjustmentWindow();
        }

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed only when disposing managed resources and components exist; the
            // base dispose runs in every case.
            if (disposing && (components != null))
            {
                this.txtCaptureBank.OnKeyPreview -= this.txtCaptureBank_OnKeyPreview;
                this.txtCaptureExcise.OnKeyPreview -= this.txtCaptureExcise_OnKeyPreview;
                this.txtAdvance.OnKeyPreview -= this.txtAdvance_OnKeyPreview;
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

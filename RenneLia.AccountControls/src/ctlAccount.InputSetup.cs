/*
 * Prepares the account entry form: it clears input, lays out pop-up list views, shows or hides
 * panels by account type, and loads the account groups on offer. SetControlVisibility runs when
 * the control gains focus. It applies the layout and default Dr/Cr for SelectedAccountType, then
 * calls LoadGroups when the cached lstGroup is empty or was loaded for another type. LoadGroups
 * fills lstGroup and records the type in lstGroupAccountType, which drives that check. ClearInput
 * resets every field and flag before handing over to the base class. The bank capture key handler
 * opens the bank details panel as a popup.
 */
using RenneLia.Common.Settings;


#region NameSpaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;

//Custom Controls
using RenneLia.CustomControls;
using RenneLia.CoreControls.UserControls;

//Enumerators
using EnumSpace = RenneLia.Enums;

using RenneLia.Common;

#endregion

namespace RenneLia.AccountControls
{
    public partial class ctlAccount : AccountControlsBase
    {
        #region Events

        #region Event Helpers

        /// <summary>
        /// Acts only while the bank capture toggle is on and the key is Tab or Return. The bank
        /// panel then opens as a 550 by 120 popup anchored to txtCaptureBank, and focus moves to
        /// the bank name box. The cast requires the parent form to be a RenneLia.BaseWindow.
        /// </summary>
        private void txtCaptureBank_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (txtCaptureBank.TextBoxBoolean)
            {
                if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                {
                    // Undocking comes first because a docked panel is sized by its container,
                    // which would override the fixed height and width set next.
                    pnlBank.Dock = DockStyle.None;
                    pnlBank.Height = 120;
                    pnlBank.Width = 550;
                    ((RenneLia.BaseWindow)ParentForm).ShowPopup(pnlBank, txtCaptureBank);
                    txtBankName.SetFocus();
                }
            }
        }

        #endregion Event Helpers

        #endregion Events

        #region Methods

        /// <summary>
        /// Empties the text fields and clears the dealer type and duty tax selections. It then
        /// resets the toggles and flags, clears the opening bill grid and ITC control when they
        /// exist, and clears Id. base.ClearInput runs last, after this control's own state is
        /// reset.
        /// </summary>
        public override void ClearInput()
        {
            txtAccountName.Text = string.Empty;
            txtAddress1.Text = string.Empty;
            txtAddress2.Text = string.Empty;
            txtCity.Text = string.Empty;
            txtAlias.Text = string.Empty;
            txtChargesAfterDue.Text = string.Empty;
            txtCity.Text = string.Empty;
            txtCreditDays.Text = string.Empty;
            txtCreditLimit.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtLicense1.Text = string.Empty;
            txtLicense2.Text = string.Empty;
            txtOpeningBalance.Text = string.Empty;
            txtPhone1.Text = string.Empty;
            txtPhone2.Text = string.Empty;
            txtPin.Text = string.Empty;
            txtState.Text = string.Empty;
            txtContactPerson.Text = string.Empty;
            txtBankName.Text = string.Empty;
            txtBankAccountNumber.Text = string.Empty;
            txtIFSCCode.Text = string.Empty;

            // Lookup boxes get SelectedId set to null as well as empty text, so a previous
            // selection does not survive behind a blank box.
            txtEnableCostCenter.TextBoxBoolean = false;
            txtDealerType.Text = string.Empty;
            txtDealerType.SelectedId = null;



            txtIECCode.Text = string.Empty;
            txtExciseRegistNumber.Text = string.Empty;
            txtRange.Text = string.Empty;
            txtEcomGSTIN.Text = string.Empty;
            txtDivision.Text = string.Empty;
            txtCommisionrate.Text = string.Empty;
            txtDutyTaxClass.Text = string.Empty;
            txtDutyTaxClass.SelectedId = null;
            txtDutyTaxType.Text = string.Empty;
            txtDutyTaxType.SelectedId = null;
            txtTaxPercentage.Text = string.Empty;
            lblStateCode.Text = string.Empty;
            lblStateCode2.Text = string.Empty;
            txtPANItNumber.Text = string.Empty;
            txtLstVatGSTNo.Text = string.Empty;
            txtCSTNo.Text = string.Empty;

            // A cleared form defaults to an active account, unlike the other toggles, which reset
            // to false.
            txtIsActive.TextBoxBoolean = true;

            // The opening bill control or its grid may not exist yet, so both are checked before
            // rows are cleared and the control is marked unbound.
            if (accountOpeningBillControl != null && accountOpeningBillControl.GridObject != null)
            {
                accountOpeningBillControl.GridObject.ClearRows();
                accountOpeningBillControl.IsBinded = false;
            }

            if (accountTaxITCControl != null)
            {
                accountTaxITCControl.ClearInput();
            }
            // Cleared so a duplicate-name result from the previous record does not carry over to
            // the new entry.
            isDuplicateAccountName = false;
            txtAdvance.TextBoxBoolean = false;
            txtCaptureBank.TextBoxBoolean = false;
            txtCaptureExcise.TextBoxBoolean = false;
            txtAccountName.Enabled = true;
            // Runs after txtAdvance is set to false, so the advance panel reflects the cleared
            // toggle.
            EnableDisableAdvancePanel();
            txtAccountName.SetFocus();
            Id = null;
            base.ClearInput();
        }

        /// <summary>
        /// Initializes the currency list view
        /// </summary>
        private void SetCurrencyListview()
        {
            listviewCurrency.BringToFront();
            listviewCurrency.Width = 400;
            // Pins the list to the right edge; for a control 1000 wide, Left becomes 1000 - 400 =
            // 600, and the list spans the full height.
            listviewCurrency.Left = (Width - listviewCurrency.Width);
            listviewCurrency.Top = 0;
            listviewCurrency.Height = Height;
            txtCurrency.ListviewControl = listviewCurrency;
            listviewCurrency.Visible = false;
        }

        /// <summary>
        /// Account type that lstGroup was last loaded for; null until LoadGroups first runs.
        /// SetControlVisibility compares it with SelectedAccountType to decide whether to reload.
        /// </summary>
        private EnumSpace.AccountTypeEnum? lstGroupAccountType;

        /// <summary>
        /// Builds the groups BAL from the global user, business and year. It picks the groups for
        /// the account type: Bank gets groups under BankAccounts, Client and CreditCustomer get
        /// SundryDebitors, and AssetOrLiability gets OtherAssets, each fetched recursively.
        /// Employee gets the three named system groups without recursion, and any other type gets
        /// all groups. The result is bound to txtGroupName.
        /// </summary>
        public void LoadGroups()
        {
            var accBAL = new RenneLia.BAL.Masters.AccountMastersBAL.AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // The group box uses the shared ListViewCtl rather than a list view of its own.
            txtGroupName.ListviewControl = this.ListViewCtl;


            var list = new List<Guid>();
            switch (SelectedAccountType)
            {
                case EnumSpace.AccountTypeEnum.Bank:
                    lstGroup = accBAL.GetRecursiveAccountGroups(new List<EnumSpace.AccountGroupSystemIdEnum>()
                {
                    EnumSpace.AccountGroupSystemIdEnum.BankAccounts
                });
                    break;

                case EnumSpace.AccountTypeEnum.Client:
                case EnumSpace.AccountTypeEnum.CreditCustomer:
                    lstGroup = accBAL.GetRecursiveAccountGroups(new List<EnumSpace.AccountGroupSystemIdEnum>()
                {
                    EnumSpace.AccountGroupSystemIdEnum.SundryDebitors
                });
                    break;

                case EnumSpace.AccountTypeEnum.AssetOrLiability:
                    lstGroup = accBAL.GetRecursiveAccountGroups(new List<EnumSpace.AccountGroupSystemIdEnum>()
                          {
                              EnumSpace.AccountGroupSystemIdEnum.OtherAssets
                          });
                    break;

                case EnumSpace.AccountTypeEnum.Employee:
                    list.Add(Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty);
                    lstGroup = accBAL.GetAccountGroups(new List<EnumSpace.AccountGroupSystemIdEnum>()
                {
                    EnumSpace.AccountGroupSystemIdEnum.BankAccounts,
                    EnumSpace.AccountGroupSystemIdEnum.SundryDebitors,
                    EnumSpace.AccountGroupSystemIdEnum.OtherAssets
                });
                    break;

                default:
                    lstGroup = accBAL.GetAccountGroups();
                    break;
            }

            txtGroupName.BindAccountGroup(lstGroup, false);
            // Recorded after binding so the stale-list check in SetControlVisibility matches what
            // is now shown.
            lstGroupAccountType = SelectedAccountType;
        }

        /// <summary>
        /// Initializes the dealer type list view
        /// </summary>
        private void SetDealerTypeListview()
        {
            listviewDealerType.BringToFront();
            // Left adds the panel offset, the box offset and the list width; for 20, 100 and 200
            // this gives 320. Width itself is not changed here.
            listviewDealerType.Left = panelAdvance.Left + txtDealerType.Left + listviewDealerType.Width;
            // Top lines up with the dealer type box inside the advance panel.
            listviewDealerType.Top = panelAdvance.Top + txtDealerType.Top;
            listviewDealerType.Height = 400;
            txtDealerType.ListviewControl = this.listviewDealerType;
            txtDealerType.ShowListviewActualSize = true;
            listviewDealerType.Visible = false;
        }

        /// <summary>
        /// Same layout as the currency list but 300 wide: right-aligned, full height and hidden
        /// until needed. It also shows at actual size, like the dealer type list.
        /// </summary>
        private void SetCountryListview()
        {
            listviewCountry.BringToFront();
            listviewCountry.Width = 300;
            listviewCountry.Left = (Width - listviewCountry.Width);
            listviewCountry.Top = 0;
            listviewCountry.Height = Height;
            txtCountry.ListviewControl = listviewCountry;
            txtCountry.ShowListviewActualSize = true;
            listviewCountry.Visible = false;
        }

        #endregion Methods

        #region EventHelpers

        /// <summary>
        /// Reapplies the layout each time the control gains focus, so it follows the current
        /// SelectedAccountType.
        /// </summary>
        private void ctlAccount_Enter(object sender, EventArgs e)
        {
            SetControlVisibility();
        }

        private void txtAdvance_Load(object sender, EventArgs e)
        {
        }

        private void ctlAccount_Load(object sender, EventArgs e)
        {
            LoadAsync(null);
        }

        /// <summary>
        /// Shows or hides panels and toggles per account type. It sets the opening balance side
        /// only while that box is empty, so a value already chosen is kept: Dr for Bank and
        /// AssetOrLiability, Cr for Creditors, Transporter, Client and CreditCustomer. Types not
        /// listed keep their current layout.
        /// </summary>
        private void SetControlVisibility()
        {
            switch (SelectedAccountType)
            {
                case EnumSpace.AccountTypeEnum.Employee:
                    // Employee shows the cost centre toggle only when the business setting enables
                    // cost centres.
                    txtEnableCostCenter.Visible = (SettingVariables.Business.EnableCostCenter);
                    panelAddress.Visible = false;
                    panelAdvance.Visible = false;
                    lineAdvance.Visible = false;
                    txtCaptureExcise.Visible = false;
                    txtCaptureBank.Visible = false;
                    txtAdvance.Visible = false;
                    groupBoxHDevider.Visible = false;
                    // With the address panel hidden, the tax panel moves into its place.
                    pnlTaxInformation.Left = panelAddress.Left;
                    pnlTaxInformation.Top = panelAddress.Top;
                    break;

                case EnumSpace.AccountTypeEnum.Bank:
                    panelAddress.Visible = true;
                    panelAdvance.Visible = true;
                    txtAdvance.Visible = true;
                    panelAdvance.Visible = true;
                    lineAdvance.Visible = true;
                    txtCaptureBank.Visible = true;
                    txtLicense1.Visible = true;
                    txtLicense2.Visible = true;
                    // The excise toggle appears only when the business allows excise.
                    txtCaptureExcise.Visible = SettingVariables.Business.ExciseAllowed;
                    if (string.IsNullOrEmpty(txtOpeningBalanceType.Text))
                    {
                        txtOpeningBalanceType.TextBoxDrCr = EnumSpace.AmountTypeEnum.Dr;
                    }
                    break;

                case EnumSpace.AccountTypeEnum.Creditors:
                case EnumSpace.AccountTypeEnum.Transporter:
                case EnumSpace.AccountTypeEnum.Client:
                    panelAddress.Visible = true;
                    panelAdvance.Visible = true;
                    txtAdvance.Visible = true;
                    txtCaptureBank.Visible = true;
                    txtLicense1.Visible = true;
                    txtLicense2.Visible = true;
                    txtCaptureExcise.Visible = SettingVariables.Business.ExciseAllowed;
                    if (string.IsNullOrEmpty(txtOpeningBalanceType.Text))
                    {
                        txtOpeningBalanceType.TextBoxDrCr = EnumSpace.AmountTypeEnum.Cr;
                    }
                    break;

                case EnumSpace.AccountTypeEnum.CreditCustomer:
                    panelAddress.Visible = true;
                    panelAdvance.Visible = true;
                    txtAdvance.Visible = true;
                    txtCaptureBank.Visible = true;
                    // Credit customers hide both licence boxes and the excise toggle.
                    txtLicense1.Visible = false;
                    txtLicense2.Visible = false;
                    txtCaptureExcise.Visible = false;
                    if (string.IsNullOrEmpty(txtOpeningBalanceType.Text))
                    {
                        txtOpeningBalanceType.TextBoxDrCr = EnumSpace.AmountTypeEnum.Cr;
                    }
                    break;

                case EnumSpace.AccountTypeEnum.AssetOrLiability:
                    panelAddress.Visible = true;
                    panelAdvance.Visible = false;
                    txtCaptureExcise.Visible = false;
                    txtCaptureBank.Visible = true;
                    txtAdvance.Visible = false;
                    // With the advance panel hidden, contact person is given no next-focus target.
                    txtContactPerson.NextFocusControl = null;
                    lineAdvance.Visible = false;
                    if (string.IsNullOrEmpty(txtOpeningBalanceType.Text))
                    {
                        txtOpeningBalanceType.TextBoxDrCr = EnumSpace.AmountTypeEnum.Dr;
                    }
                    break;

                default:
                    break;
            }
            // Raised above the panels so the group list draws on top when it opens.
            ListViewCtl.BringToFront();
            // Groups load while the cached list is null or empty, and again when
            // SelectedAccountType differs from the type the list was loaded for.
            if (lstGroup == null || lstGroup.Count <= 0 || lstGroupAccountType != SelectedAccountType)
            {
                LoadGroups();
            }
        }

        private void txtCaptureBank_Leave(object sender, EventArgs e)
        {
        }
        private void txtCaptureExcise_Leave(object sender, EventArgs e)
        {
        }

        #endregion EventHelpers
    }
}

using System;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;

namespace InventoryControls.TaxControls
{
    /// <summary>
    /// Popup that creates the missing tax ledger for a rate typed on a voucher line: the ledger
    /// goes under Duties &amp; Taxes with the voucher's tax class and the given percentage.
    /// </summary>
    public partial class ctlTaxCreatePopupControl : InventoryControlBase
    {
        private VoucherTypeEnum voucherType;
        private int taxClassId;
        private ctlGistTextBox sourceControl;

        /// <summary>
        /// Raised after the ledger is created (DialogAnswer Yes, Id = the new account id) or when
        /// the user cancels (DialogAnswer No). The sender is the voucher's tax box that asked for
        /// the ledger, so the voucher can put the focus back on it.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        public ctlTaxCreatePopupControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the ledger that will be created for the rate typed in sourceControl.
        /// </summary>
        public void BindTaxDetails(VoucherTypeEnum voucherType, int taxClassId, decimal taxPercentage, ctlGistTextBox sourceControl)
        {
            this.voucherType = voucherType;
            this.taxClassId = taxClassId;
            this.sourceControl = sourceControl;
            DutyTaxClassEntity taxClass = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDutyTaxClass(taxClassId);
            txtTaxClass.Text = taxClass != null ? taxClass.TaxClassName : string.Empty;
            txtTaxPercentage.Text = taxPercentage.ToString(SettingVariables.Business.AmountFormat);
            txtAccountName.Text = TaxAccountCreator.GetTaxAccountName(voucherType, taxPercentage);
        }

        public new void Focus()
        {
            txtAccountName.Focus();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtAccountName.Text))
            {
                ShowMessage(txtAccountName, Text, "Enter the tax account name.", MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Guid accountId = TaxAccountCreator.CreateTaxAccount(voucherType, taxClassId, txtTaxPercentage.TextBoxDecimal, txtAccountName.Text.Trim());
                RaiseSaveAccount(new SaveEventArgs { Id = accountId, Text = txtAccountName.Text, DialogAnswer = DialogResult.Yes });
            }
            catch (Exception ex)
            {
                ShowMessage(txtAccountName, RenneLia.Common.Resources.GistResource.ErrorTitle, ex.Message, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            RaiseSaveAccount(new SaveEventArgs { DialogAnswer = DialogResult.No });
        }

        private void RaiseSaveAccount(SaveEventArgs args)
        {
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(sourceControl != null ? (object)sourceControl : this, args);
            }
        }
    }

    /// <summary>
    /// Creates tax ledgers for the tax create popup and the purchase import.
    /// </summary>
    internal static class TaxAccountCreator
    {
        internal static string GetTaxAccountName(VoucherTypeEnum voucherType, decimal taxPercentage)
        {
            return string.Format("{0} Tax {1}%", voucherType, taxPercentage.ToString(SettingVariables.Business.AmountFormat));
        }

        /// <summary>
        /// Adds an active ledger under Duties &amp; Taxes carrying the tax type of the class and the
        /// percentage, and returns its id.
        /// </summary>
        internal static Guid CreateTaxAccount(VoucherTypeEnum voucherType, int taxClassId, decimal taxPercentage, string accountName)
        {
            DutyTaxClassEntity taxClass = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDutyTaxClass(taxClassId);
            if (taxClass == null)
            {
                throw new InvalidOperationException(string.Format("Tax class {0} not found.", taxClassId));
            }
            AccountGroupEntity taxGroup = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(AccountGroupSystemIdEnum.DutiesAndTaxes);
            if (taxGroup == null)
            {
                throw new InvalidOperationException("Duties & Taxes group not found.");
            }
            AccountOperationsBAL accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            return accountOperationsBAL.AddOtherAccounts(taxGroup.GroupId, accountName, string.Empty, (short)AccountTypeEnum.Other,
                (short)DivisionStatusTypeEnum.Active, null, taxClass.TaxTypeId, taxClass.ClassId, taxPercentage,
                0, GlobalVariables.YearStartDate, AmountTypeEnum.Dr, 0, AmountTypeEnum.Dr, true, false,
                ReverseChargeTypeEnum.Not_Applicable, ITCEligibilityEnum.None, string.Empty, ProductTaxTypeEnum.Taxable);
        }

        /// <summary>
        /// The tax class a new ledger for the voucher type gets: the lowest class id of the
        /// voucher's tax type shown in purchase (purchase side) or in sales.
        /// </summary>
        internal static int? GetDefaultTaxClassId(VoucherTypeEnum voucherType, bool purchaseSide)
        {
            SystemOperationsBAL systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            VoucherTypeEntity voucherTypeEntity = systemOperationsBAL.GetVoucherType((short)voucherType);
            if (voucherTypeEntity == null || !voucherTypeEntity.TaxTypeId.HasValue)
            {
                return null;
            }
            var classes = purchaseSide ? systemOperationsBAL.GetDutyTaxClassesForPurchase(voucherTypeEntity.TaxTypeId.Value)
                                       : systemOperationsBAL.GetDutyTaxClassesForSales(voucherTypeEntity.TaxTypeId.Value);
            int? classId = null;
            foreach (DutyTaxClassEntity taxClass in classes)
            {
                if (!classId.HasValue || taxClass.ClassId < classId.Value)
                {
                    classId = taxClass.ClassId;
                }
            }
            return classId;
        }
    }
}

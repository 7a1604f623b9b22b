/*
 * Specialises frmReturnConfigBase for purchase returns. It supplies the purchase-return accounts
 * as the voucher account list and copies the stored purchase return configuration onto the base
 * form's three flags and three account boxes. It saves those six values back and reports its own
 * window instance when closed.
 */
using System.Collections.ObjectModel;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Configurations;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.PurchaseReturnConfig.Configurations
{
    /// <summary>
    /// Purchase Return voucher settings of the current business (WindowInstances.PurchaseReturnConfigurations), read and saved
    /// through ConfigManagerOperationsBAL.
    /// </summary>
    public partial class frmPurchaseReturnConfig : frmReturnConfigBase
    {
        public frmPurchaseReturnConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the default account box is looked up in this list; the discount and round-off boxes
        /// use expenceAccounts.
        /// </summary>
        protected override ReadOnlyCollection<AccountEntity> GetVoucherAccounts(AccountOperationsBAL accountOperations)
        {
            return accountOperations.GetPurchaseReturnAccounts();
        }

        protected override void OnConfigurationClosed()
        {
            // Reports the purchase return window instance, not the purchase one.
            WindowManager.WindowClosed(WindowManager.WindowInstances.PurchaseReturnConfigurations);
        }

        protected override void LoadConfiguration()
        {
            // A null configuration means nothing has been saved yet, so the boxes keep their
            // designer defaults.
            var config = configManagerOperationsBAL.GetPurchaseReturnConfiguration();
            if (config == null)
                return;
            txtWarnOnNegativeStock.TextBoxBoolean = config.WarnOnNegativeStock;
            txtUseCRDR.TextBoxBoolean = config.UseCRDR;
            txtEnableAccountSelection.TextBoxBoolean = config.EnablePurchaseRetAccountSelection;
            // The purchase-return-specific id is stored in the base form's generic
            // txtDefaultAccount.
            SetAccount(txtDefaultAccount, config.DefaultPurchaseRetAccountId, voucherAccounts);
            SetAccount(txtDefaultDiscountAccount, config.DefaultDiscountAccountId, expenceAccounts);
            SetAccount(txtDefaultRoundOffAccount, config.DefaultRoundOffAccountId, expenceAccounts);
        }

        protected override void SaveConfiguration()
        {
            // Arguments are positional: the three flags, then the default, discount and round-off
            // account ids. All three account boxes are marked RequiredField in the base designer.
            configManagerOperationsBAL.AddUpdatePurchaseReturnConfiguration(GlobalVariables.BusinessId,
                txtWarnOnNegativeStock.TextBoxBoolean,
                txtUseCRDR.TextBoxBoolean,
                txtEnableAccountSelection.TextBoxBoolean,
                GetAccount(txtDefaultAccount).Value,
                GetAccount(txtDefaultDiscountAccount).Value,
                GetAccount(txtDefaultRoundOffAccount).Value);
        }
    }
}

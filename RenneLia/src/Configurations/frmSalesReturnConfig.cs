/*
 * Shows the stored sales return settings of the current business on the form and writes them back,
 * by overriding the base form's overridable steps. LoadConfiguration copies each stored value into
 * its control, SaveConfiguration sends the control values back, and GetVoucherAccounts supplies
 * the sales return accounts that the base form works with. Closing the form is reported to
 * WindowManager so the window can be opened again.
 */
using System.Collections.ObjectModel;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Configurations;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.SalesReturnConfig.Configurations
{
    /// <summary>
    /// Sales Return voucher settings of the current business (WindowInstances.SalesReturnConfigurations), read and saved
    /// through ConfigManagerOperationsBAL.
    /// </summary>
    public partial class frmSalesReturnConfig : frmReturnConfigBase
    {
        public frmSalesReturnConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the base form the sales return accounts as its voucher account list, in place of
        /// the account list of another voucher type.
        /// </summary>
        protected override ReadOnlyCollection<AccountEntity> GetVoucherAccounts(AccountOperationsBAL accountOperations)
        {
            return accountOperations.GetSalesReturnAccounts();
        }

        protected override void OnConfigurationClosed()
        {
            // Reports this window instance as closed to WindowManager, keyed by the sales return
            // configuration entry.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesReturnConfigurations);
        }

        protected override void LoadConfiguration()
        {
            var config = configManagerOperationsBAL.GetSalesReturnConfiguration();
            // When no configuration is stored yet, nothing is copied, so every control keeps its
            // designer default.
            if (config == null)
                return;
            // The == true comparison makes a flag that is stored as null read as off. The account
            // selection flag is assigned as it stands.
            txtWarnOnNegativeStock.TextBoxBoolean = config.WarnOnNegativeStock == true;
            txtUseCRDR.TextBoxBoolean = config.UseCRDR == true;
            txtEnableAccountSelection.TextBoxBoolean = config.EnableSalesReturnAccountSelection;
            txtSkipDateInput.TextBoxBoolean = config.SkipDateInput == true;
            // The default return account is looked up among the voucher accounts, while the
            // discount and round-off accounts are looked up among the expense accounts.
            SetAccount(txtDefaultAccount, config.DefaultSalesReturnAccountId, voucherAccounts);
            SetAccount(txtDefaultDiscountAccount, config.DefaultDiscountAccountId, expenceAccounts);
            SetAccount(txtDefaultRoundOffAccount, config.DefaultRoundOffAccountId, expenceAccounts);
        }

        protected override void SaveConfiguration()
        {
            // The arguments are positional: the business id, the three flags, the three account
            // ids, and the skip-date flag last, so their order must match
            // AddUpdateSalesReturnConfiguration.
            configManagerOperationsBAL.AddUpdateSalesReturnConfiguration(GlobalVariables.BusinessId,
                txtWarnOnNegativeStock.TextBoxBoolean,
                txtUseCRDR.TextBoxBoolean,
                txtEnableAccountSelection.TextBoxBoolean,
                GetAccount(txtDefaultAccount).Value,
                GetAccount(txtDefaultDiscountAccount).Value,
                GetAccount(txtDefaultRoundOffAccount).Value,
                txtSkipDateInput.TextBoxBoolean);
        }
    }
}

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.BusinessBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.PurchaseReturnConfig.Configurations
{
    /// <summary>
    /// Purchase Return voucher settings of the current business (WindowInstances.PurchaseReturnConfigurations), read and saved
    /// through ConfigManagerOperationsBAL.
    /// </summary>
    public partial class frmPurchaseReturnConfig : RenneLia.BaseDialogs.BaseEntryForm
    {
        private readonly ConfigManagerOperationsBAL configManagerOperationsBAL;
        private readonly GistListViewWithActionBar accountListView;
        private ReadOnlyCollection<AccountEntity> voucherAccounts;
        private ReadOnlyCollection<AccountEntity> expenceAccounts;

        public frmPurchaseReturnConfig()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            configManagerOperationsBAL = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            accountListView = new GistListViewWithActionBar { Visible = false };
            Controls.Add(accountListView);
            txtDefaultAccount.ListviewControl = accountListView;
            txtDefaultDiscountAccount.ListviewControl = accountListView;
            txtDefaultRoundOffAccount.ListviewControl = accountListView;
        }

        private void frmPurchaseReturnConfig_Load(object sender, EventArgs e)
        {
            AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            voucherAccounts = accountOperations.GetPurchaseReturnAccounts();
            expenceAccounts = accountOperations.GetSalesPurchaseExpencesAccounts();
            txtDefaultAccount.BindAccount(voucherAccounts, false, false, false);
            txtDefaultDiscountAccount.BindAccount(expenceAccounts, false, false, false);
            txtDefaultRoundOffAccount.BindAccount(expenceAccounts, false, false, false);
            LoadConfiguration();
            txtWarnOnNegativeStock.SetFocus();
        }

        private static void SetAccount(ctlGistTextBox box, Guid? accountId, ReadOnlyCollection<AccountEntity> accounts)
        {
            var account = accountId.HasValue ? accounts.FirstOrDefault(a => a.AccountId == accountId.Value) : null;
            box.SelectedId = account != null ? (object)account.AccountId : null;
            box.Text = account != null ? account.AccountName : string.Empty;
        }

        private static Guid? GetAccount(ctlGistTextBox box)
        {
            Guid id;
            if (box.SelectedId != null && Guid.TryParse(box.SelectedId.ToString(), out id) && id != Guid.Empty)
                return id;
            return null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateInput(pnlMain))
                return;
            // The three default accounts must be picked from their lists, not only typed.
            foreach (ctlGistTextBox box in new[] { txtDefaultAccount, txtDefaultDiscountAccount, txtDefaultRoundOffAccount })
            {
                if (GetAccount(box) == null)
                {
                    ShowMessage(box, "Purchase Return Configuration", string.Format("Select {0} from the list.", box.Label), MessageBoxIcon.Error);
                    box.SetFocus();
                    return;
                }
            }
            SaveConfiguration();
            // The shared configuration is reloaded before closing so voucher entry reads the new
            // settings.
            RenneLia.Menu.frmMainEntryMenu.LoadAllConfigurations();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPurchaseReturnConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.PurchaseReturnConfigurations);
        }

        private void LoadConfiguration()
        {
            var config = configManagerOperationsBAL.GetPurchaseReturnConfiguration();
            if (config == null)
                return;
            txtWarnOnNegativeStock.TextBoxBoolean = config.WarnOnNegativeStock;
            txtUseCRDR.TextBoxBoolean = config.UseCRDR;
            txtEnableAccountSelection.TextBoxBoolean = config.EnablePurchaseRetAccountSelection;
            SetAccount(txtDefaultAccount, config.DefaultPurchaseRetAccountId, voucherAccounts);
            SetAccount(txtDefaultDiscountAccount, config.DefaultDiscountAccountId, expenceAccounts);
            SetAccount(txtDefaultRoundOffAccount, config.DefaultRoundOffAccountId, expenceAccounts);
        }

        private void SaveConfiguration()
        {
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

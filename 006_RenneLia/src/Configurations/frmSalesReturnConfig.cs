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

namespace RenneLia.SalesReturnConfig.Configurations
{
    /// <summary>
    /// Sales Return voucher settings of the current business (WindowInstances.SalesReturnConfigurations), read and saved
    /// through ConfigManagerOperationsBAL.
    /// </summary>
    public partial class frmSalesReturnConfig : RenneLia.BaseDialogs.BaseEntryForm
    {
        private readonly ConfigManagerOperationsBAL configManagerOperationsBAL;
        private readonly GistListViewWithActionBar accountListView;
        private ReadOnlyCollection<AccountEntity> voucherAccounts;
        private ReadOnlyCollection<AccountEntity> expenceAccounts;

        public frmSalesReturnConfig()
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

        private void frmSalesReturnConfig_Load(object sender, EventArgs e)
        {
            AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            voucherAccounts = accountOperations.GetSalesReturnAccounts();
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
                    ShowMessage(box, "Sales Return Configuration", string.Format("Select {0} from the list.", box.Label), MessageBoxIcon.Error);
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

        private void frmSalesReturnConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesReturnConfigurations);
        }

        private void LoadConfiguration()
        {
            var config = configManagerOperationsBAL.GetSalesReturnConfiguration();
            if (config == null)
                return;
            txtWarnOnNegativeStock.TextBoxBoolean = config.WarnOnNegativeStock == true;
            txtUseCRDR.TextBoxBoolean = config.UseCRDR == true;
            txtEnableAccountSelection.TextBoxBoolean = config.EnableSalesReturnAccountSelection;
            txtSkipDateInput.TextBoxBoolean = config.SkipDateInput == true;
            SetAccount(txtDefaultAccount, config.DefaultSalesReturnAccountId, voucherAccounts);
            SetAccount(txtDefaultDiscountAccount, config.DefaultDiscountAccountId, expenceAccounts);
            SetAccount(txtDefaultRoundOffAccount, config.DefaultRoundOffAccountId, expenceAccounts);
        }

        private void SaveConfiguration()
        {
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

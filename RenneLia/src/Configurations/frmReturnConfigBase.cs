using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.BusinessBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.Configurations
{
    /// <summary>
    /// The return voucher settings window shared by frmPurchaseReturnConfig and frmSalesReturnConfig:
    /// the flags, the three default accounts picked from their lists, and the save. A derived form
    /// gives its return accounts, the configuration it reads and saves, and the window it stands for.
    /// </summary>
    public partial class frmReturnConfigBase : RenneLia.BaseDialogs.BaseEntryForm
    {
        protected readonly ConfigManagerOperationsBAL configManagerOperationsBAL;
        private readonly GistListViewWithActionBar accountListView;
        protected ReadOnlyCollection<AccountEntity> voucherAccounts;
        protected ReadOnlyCollection<AccountEntity> expenceAccounts;

        public frmReturnConfigBase()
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

        /// <summary>
        /// The accounts the default return account is picked from.
        /// </summary>
        protected virtual ReadOnlyCollection<AccountEntity> GetVoucherAccounts(AccountOperationsBAL accountOperations)
        {
            return new ReadOnlyCollection<AccountEntity>(new List<AccountEntity>());
        }

        /// <summary>
        /// Shows the saved configuration; the account lists are bound by then.
        /// </summary>
        protected virtual void LoadConfiguration()
        {
        }

        /// <summary>
        /// Saves the shown settings; the three default accounts have been picked by then.
        /// </summary>
        protected virtual void SaveConfiguration()
        {
        }

        /// <summary>
        /// Tells the window manager which window has closed.
        /// </summary>
        protected virtual void OnConfigurationClosed()
        {
        }

        private void frmReturnConfigBase_Load(object sender, EventArgs e)
        {
            AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            voucherAccounts = GetVoucherAccounts(accountOperations);
            expenceAccounts = accountOperations.GetSalesPurchaseExpencesAccounts();
            txtDefaultAccount.BindAccount(voucherAccounts, false, false, false);
            txtDefaultDiscountAccount.BindAccount(expenceAccounts, false, false, false);
            txtDefaultRoundOffAccount.BindAccount(expenceAccounts, false, false, false);
            LoadConfiguration();
            txtWarnOnNegativeStock.SetFocus();
        }

        protected static void SetAccount(ctlGistTextBox box, Guid? accountId, ReadOnlyCollection<AccountEntity> accounts)
        {
            var account = accountId.HasValue ? accounts.FirstOrDefault(a => a.AccountId == accountId.Value) : null;
            box.SelectedId = account != null ? (object)account.AccountId : null;
            box.Text = account != null ? account.AccountName : string.Empty;
        }

        protected static Guid? GetAccount(ctlGistTextBox box)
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
                    ShowMessage(box, Text, string.Format("Select {0} from the list.", box.Label), MessageBoxIcon.Error);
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

        private void frmReturnConfigBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            OnConfigurationClosed();
        }
    }
}

/*
 * Edits the current business's purchase voucher settings. On load it fetches the purchase, expense
 * and tax account lists and binds them to the seven account boxes. If a stored purchase
 * configuration exists, it then copies every yes/no flag and account id onto the boxes. Saving
 * validates the panel and requires the three default accounts to be picked. It then writes every
 * value in one AddUpdatePurchaseConfiguration call, reloads the shared configurations and closes
 * with OK. SetAccount and GetAccount convert between stored account ids and each box's SelectedId
 * and Text, and every close reports the window to WindowManager.
 */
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

namespace RenneLia.Configurations
{
    /// <summary>
    /// Purchase voucher settings of the current business (WindowInstances.PurchaseConfigurations),
    /// read and saved through ConfigManagerOperationsBAL like frmSalesConfig does for sales.
    /// </summary>
    public partial class frmPurchaseConfig : RenneLia.BaseDialogs.BaseEntryForm
    {
        /// <summary>
        /// Built once with the user, business and year ids; it reads the configuration on load and
        /// writes it on save.
        /// </summary>
        private readonly ConfigManagerOperationsBAL configManagerOperationsBAL;
        /// <summary>
        /// A single hidden list view serves all seven account boxes; it is added to the form's
        /// controls so the boxes can display it.
        /// </summary>
        private readonly GistListViewWithActionBar accountListView;
        /// <summary>
        /// Filled on load and kept, so SetAccount resolves a stored id against the same list that
        /// was bound to that box.
        /// </summary>
        private ReadOnlyCollection<AccountEntity> purchaseAccounts;
        private ReadOnlyCollection<AccountEntity> expenceAccounts;
        private ReadOnlyCollection<AccountEntity> taxAccounts;

        public frmPurchaseConfig()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            configManagerOperationsBAL = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            accountListView = new GistListViewWithActionBar { Visible = false };
            Controls.Add(accountListView);
            // Only the account boxes get the list view; the yes/no boxes never use it.
            foreach (ctlGistTextBox box in new[] { txtDefaultPurchaseAccount, txtDefaultDiscountAccount, txtDefaultRoundOffAccount, txtTax2Account, txtTax3Account, txtChargePerQtyAccount, txtFixChargeAccount })
            {
                box.ListviewControl = accountListView;
            }
        }

        private void frmPurchaseConfig_Load(object sender, EventArgs e)
        {
            AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            purchaseAccounts = accountOperations.GetPurchaseAccounts();
            expenceAccounts = accountOperations.GetSalesPurchaseExpencesAccounts();
            taxAccounts = accountOperations.GetTaxAccounts();
            // The second argument is true only for the four optional boxes (tax and item charge),
            // which save passes as nullable ids. It is false for the three defaults that save
            // insists on. Discount and round-off share the expense list.
            txtDefaultPurchaseAccount.BindAccount(purchaseAccounts, false, false, false);
            txtDefaultDiscountAccount.BindAccount(expenceAccounts, false, false, false);
            txtDefaultRoundOffAccount.BindAccount(expenceAccounts, false, false, false);
            txtChargePerQtyAccount.BindAccount(expenceAccounts, true, false, false);
            txtFixChargeAccount.BindAccount(expenceAccounts, true, false, false);
            txtTax2Account.BindAccount(taxAccounts, true, false, false);
            txtTax3Account.BindAccount(taxAccounts, true, false, false);

            // When nothing has been saved yet the result is null, so every box keeps its designer
            // default and the account boxes stay empty.
            var config = configManagerOperationsBAL.GetPurchaseConfiguration();
            if (config != null)
            {
                txtSeperateBuyerConsignee.TextBoxBoolean = config.SeperateBuyerConsignee;
                txtProductDescription.TextBoxBoolean = config.AdditionalDescriptionForProduct;
                txtAccountDescription.TextBoxBoolean = config.AdditionalDescriptionForAccount;
                txtShowImportDetails.TextBoxBoolean = config.ShowImportDetails;
                txtMarksContainerNumber.TextBoxBoolean = config.MarksContainerNumber;
                txtKindOfPackages.TextBoxBoolean = config.KindOfPackages;
                txtWarnOnNegativeStock.TextBoxBoolean = config.WarnOnNegativeStock;
                txtUseCRDR.TextBoxBoolean = config.UseCRDR;
                txtEnablePurchaseAccount.TextBoxBoolean = config.EnablePurchaseAccountSelection;
                txtBackCalculation.TextBoxBoolean = config.EnableBackCalculation;
                txtShowTax2Column.TextBoxBoolean = config.ShowTax2Column;
                txtShowTax3Column.TextBoxBoolean = config.ShowTax3Column;
                txtFastProductSelection.TextBoxBoolean = config.FastProductSelection;
                txtEnableChargePerQty.TextBoxBoolean = config.EnableItemChargePerQty;
                txtEnableFixCharge.TextBoxBoolean = config.EnableItemChargeFixAmount;
                txtAutoRoundOff.TextBoxBoolean = config.AutoRoundOff;
                txtAllowTaxRoundOff.TextBoxBoolean = config.AllowTaxRoundOff;
                txtAllowSalesRateEntry.TextBoxBoolean = config.AllowSalesRateEntry;
                txtShowAssessValue.TextBoxBoolean = config.ShowAssessValue;
                // A stored id that is missing from its list leaves the box empty. For the three
                // defaults, save will then demand a fresh pick.
                SetAccount(txtDefaultPurchaseAccount, config.DefaultPurchaseAccountId, purchaseAccounts);
                SetAccount(txtDefaultDiscountAccount, config.DefaultDiscountAccountId, expenceAccounts);
                SetAccount(txtDefaultRoundOffAccount, config.DefaultRoundOffAccountId, expenceAccounts);
                SetAccount(txtTax2Account, config.Tax2AccountId, taxAccounts);
                SetAccount(txtTax3Account, config.Tax3AccountId, taxAccounts);
                SetAccount(txtChargePerQtyAccount, config.ItemChargePerQtyAccountId, expenceAccounts);
                SetAccount(txtFixChargeAccount, config.ItemChargeFixAmountAccountId, expenceAccounts);
            }
            // Focus is set only after all values are filled, on the first setting.
            txtSeperateBuyerConsignee.SetFocus();
        }

        /// <summary>
        /// Takes the first account whose AccountId matches. For example, a null id or an unmatched
        /// id gives SelectedId null and Text empty, while a match gives SelectedId the Guid and
        /// Text the account name.
        /// </summary>
        private static void SetAccount(ctlGistTextBox box, Guid? accountId, ReadOnlyCollection<AccountEntity> accounts)
        {
            var account = accountId.HasValue ? accounts.FirstOrDefault(a => a.AccountId == accountId.Value) : null;
            box.SelectedId = account != null ? (object)account.AccountId : null;
            box.Text = account != null ? account.AccountName : string.Empty;
        }

        /// <summary>
        /// SelectedId is converted through ToString and parsed, so either a Guid or its string form
        /// works. Null, unparseable text and Guid.Empty all return null, meaning "no account".
        /// </summary>
        private static Guid? GetAccount(ctlGistTextBox box)
        {
            Guid id;
            if (box.SelectedId != null && Guid.TryParse(box.SelectedId.ToString(), out id) && id != Guid.Empty)
                return id;
            return null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The general panel validation runs first; the default-account checks below run only
            // if it passes.
            if (!ValidateInput(pnlMain))
                return;
            // The three default accounts must be picked from their lists, not only typed.
            foreach (ctlGistTextBox box in new[] { txtDefaultPurchaseAccount, txtDefaultDiscountAccount, txtDefaultRoundOffAccount })
            {
                // Stops at the first empty default, shows an error naming that box's Label,
                // focuses it and saves nothing.
                if (GetAccount(box) == null)
                {
                    ShowMessage(box, "Purchase Configuration", string.Format("Select {0} from the list.", box.Label), MessageBoxIcon.Error);
                    box.SetFocus();
                    return;
                }
            }

            // All arguments are positional and most are bools, so a reordering would silently
            // store values under the wrong setting. The loop above guarantees the three .Value
            // calls have a value, while the four optional accounts pass null when unselected.
            configManagerOperationsBAL.AddUpdatePurchaseConfiguration(GlobalVariables.BusinessId,
                txtSeperateBuyerConsignee.TextBoxBoolean,
                txtProductDescription.TextBoxBoolean,
                txtAccountDescription.TextBoxBoolean,
                txtShowImportDetails.TextBoxBoolean,
                txtMarksContainerNumber.TextBoxBoolean,
                txtKindOfPackages.TextBoxBoolean,
                txtWarnOnNegativeStock.TextBoxBoolean,
                txtUseCRDR.TextBoxBoolean,
                txtEnablePurchaseAccount.TextBoxBoolean,
                GetAccount(txtDefaultPurchaseAccount).Value,
                GetAccount(txtDefaultDiscountAccount).Value,
                GetAccount(txtDefaultRoundOffAccount).Value,
                txtBackCalculation.TextBoxBoolean,
                txtShowTax2Column.TextBoxBoolean,
                GetAccount(txtTax2Account),
                txtShowTax3Column.TextBoxBoolean,
                GetAccount(txtTax3Account),
                txtFastProductSelection.TextBoxBoolean,
                txtEnableChargePerQty.TextBoxBoolean,
                GetAccount(txtChargePerQtyAccount),
                txtEnableFixCharge.TextBoxBoolean,
                GetAccount(txtFixChargeAccount),
                txtAutoRoundOff.TextBoxBoolean,
                txtAllowTaxRoundOff.TextBoxBoolean,
                txtAllowSalesRateEntry.TextBoxBoolean,
                txtShowAssessValue.TextBoxBoolean);

            // The shared configuration is reloaded before closing so purchase entry reads the new
            // settings.
            RenneLia.Menu.frmMainEntryMenu.LoadAllConfigurations();
            // DialogResult is set to OK only on this path; closing through btnClose leaves it
            // unset.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which reports the window to WindowManager.
            Close();
        }

        private void frmPurchaseConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both save and close, since each ends in Close.
            WindowManager.WindowClosed(WindowManager.WindowInstances.PurchaseConfigurations);
        }
    }
}

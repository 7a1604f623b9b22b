/*
 * Opens as a picker for one book or ledger. The constructor fixes the window instance, the range
 * (the whole financial year) and the title. BindAccount fills the list for that instance, called
 * either by the opener or by the Load handler when the list is still empty. Double-click, Enter
 * and Select all end in OpenLedger, which opens the account ledger window for the chosen account
 * with this window's range and title. Closing the window reports the instance to WindowManager.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia
{
    /// <summary>
    /// Account picker for the books, registers and ledgers (cash book, bank book, purchase and
    /// sales books, return and journal registers, debtor, creditor and other ledgers). The window
    /// instance it is opened for decides which accounts are listed; choosing one opens its ledger
    /// for this window's date range.
    /// </summary>
    public partial class frmSelectAccount : RenneLia.BaseWindow
    {
        /// <summary>
        /// Chooses the accounts BindAccount lists, and is the instance reported when the window
        /// closes.
        /// </summary>
        private readonly WindowManager.WindowInstances instance;

        public frmSelectAccount(WindowManager.WindowInstances windowInstance)
        {
            InitializeComponent();
            instance = windowInstance;
            // The range defaults to the full financial year, and the ledger opened later gets
            // these dates.
            StartDate = GlobalVariables.YearStartDate;
            EndDate = GlobalVariables.YearEndDate;
            // The title is the instance name with underscores as spaces; for example,
            // Sundry_Debtors_Ledger gives "Sundry Debtors Ledger".
            Text = windowInstance.ToString().Replace('_', ' ');
            lblTitle.Text = Text;
        }

        /// <summary>
        /// The same picker opened through the older clsWindowManager.
        /// </summary>
        public frmSelectAccount(clsWindowManager.WindowInstances windowInstance)
            : this(ToWindowInstance(windowInstance))
        {
        }

        private static WindowManager.WindowInstances ToWindowInstance(clsWindowManager.WindowInstances windowInstance)
        {
            // Maps clsWindowManager instances onto WindowManager ones, for example PurchageBook to
            // Purchase_Book. Any value not listed becomes SelectAccount, which BindAccount answers
            // with all active accounts.
            switch (windowInstance)
            {
                case clsWindowManager.WindowInstances.Cash_Book: return WindowManager.WindowInstances.Cash_Book;
                case clsWindowManager.WindowInstances.Bank_Book: return WindowManager.WindowInstances.Bank_Book;
                case clsWindowManager.WindowInstances.PurchageBook: return WindowManager.WindowInstances.Purchase_Book;
                case clsWindowManager.WindowInstances.SalesBook: return WindowManager.WindowInstances.Sales_Book;
                case clsWindowManager.WindowInstances.Purchage_Return_Register: return WindowManager.WindowInstances.Purchage_Return_Register;
                case clsWindowManager.WindowInstances.Sales_Return_Register: return WindowManager.WindowInstances.Sales_Return_Register;
                case clsWindowManager.WindowInstances.Journal_Register: return WindowManager.WindowInstances.Journal_Register;
                case clsWindowManager.WindowInstances.Sundry_Debtors_Ledger: return WindowManager.WindowInstances.Sundry_Debtors_Ledger;
                case clsWindowManager.WindowInstances.Sundry_Creditors_Ledger: return WindowManager.WindowInstances.Sundry_Creditors_Ledger;
                case clsWindowManager.WindowInstances.Other_Ledger: return WindowManager.WindowInstances.Other_Ledger;
                default: return WindowManager.WindowInstances.SelectAccount;
            }
        }

        /// <summary>
        /// Fills the list with the accounts this book or ledger is kept for.
        /// </summary>
        public void BindAccount()
        {
            AccountOperationsBAL accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<AccountEntity> accounts;
            // Journal_Register has no case here, so it lists all active accounts, the same as
            // SelectAccount.
            switch (instance)
            {
                case WindowManager.WindowInstances.Cash_Book: accounts = accountOperations.GetCashAccounts(); break;
                case WindowManager.WindowInstances.Bank_Book: accounts = accountOperations.GetBankAccounts(); break;
                case WindowManager.WindowInstances.Purchase_Book: accounts = accountOperations.GetPurchaseAccounts(); break;
                case WindowManager.WindowInstances.Sales_Book: accounts = accountOperations.GetSalesAccounts(); break;
                case WindowManager.WindowInstances.Purchage_Return_Register: accounts = accountOperations.GetPurchaseReturnAccounts(); break;
                case WindowManager.WindowInstances.Sales_Return_Register: accounts = accountOperations.GetSalesReturnAccounts(); break;
                // The debtor, creditor and other ledgers take every account of their type, because
                // the search text is empty.
                case WindowManager.WindowInstances.Sundry_Debtors_Ledger: accounts = accountOperations.GetAccountsContains(AccountTypeEnum.Customer, string.Empty); break;
                case WindowManager.WindowInstances.Sundry_Creditors_Ledger: accounts = accountOperations.GetAccountsContains(AccountTypeEnum.Supplier, string.Empty); break;
                case WindowManager.WindowInstances.Other_Ledger: accounts = accountOperations.GetAccountsContains(AccountTypeEnum.Other, string.Empty); break;
                default: accounts = accountOperations.GetAllActiveAccounts(); break;
            }

            // Clearing first keeps a second call from adding the accounts twice.
            listViewAccount.Items.Clear();
            foreach (AccountEntity account in accounts)
            {
                // The Tag keeps the account id, and OpenLedger casts it to Guid.
                listViewAccount.Items.Add(new ListViewItem(account.AccountName) { Tag = account.AccountId });
            }
            // The first account is selected and focused so Enter or Select works at once. An empty
            // result leaves nothing selected, and OpenLedger then does nothing.
            if (listViewAccount.Items.Count > 0)
            {
                listViewAccount.Items[0].Selected = true;
                listViewAccount.Items[0].Focused = true;
            }
        }

        private void OpenLedger()
        {
            if (listViewAccount.SelectedItems.Count == 0)
                return;
            ListViewItem item = listViewAccount.SelectedItems[0];
            // Id keeps the chosen account's id and name on this window.
            Id = new IdValue { Id = item.Tag, Text = item.Text };
            // The ledger window comes from WindowManager, and the cast expects it to be a
            // frmAccountLedgerReport.
            var ledger = (RenneLia.ReportForms.Ledgers.frmAccountLedgerReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_Ledger, true);
            // This window's title goes to the ledger along with the account id, the range and the
            // account name.
            ledger.LoadLedger((Guid)item.Tag, StartDate, EndDate, item.Text, Text);
        }

        private void listViewAccount_DoubleClick(object sender, EventArgs e)
        {
            OpenLedger();
        }

        private void listViewAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OpenLedger();
                // Handled stops the list from processing the Enter key any further.
                e.Handled = true;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenLedger();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSelectAccount_Load(object sender, EventArgs e)
        {
            // SelectAccount itself is created without BindAccount; the book cases bind before the
            // window is hosted.
            if (listViewAccount.Items.Count == 0)
                BindAccount();
        }

        private void frmSelectAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the instance this window was opened as; when the clsWindowManager
            // constructor was used, this is the mapped instance.
            WindowManager.WindowClosed(instance);
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.ReportForms;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The account list opened from the menu, the Other Accounts screen's address and the sales
    /// screen's New Sales.
    /// </summary>
    [Collection("program database")]
    public class AccountListAndSalesTests
    {
        public AccountListAndSalesTests(ProgramDatabase database)
        {
            database.LogIn(new DateTime(2026, 10, 27));
        }

        [Fact]
        public void TheAccountListOpenedFromTheMenuListsTheAccounts()
        {
            Guid party = StockTests.AddParty("Menu List Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            WindowManager.WindowClosed(WindowManager.WindowInstances.Account_List);
            Ui.InTabWindow(() =>
            {
                var list = (frmAccountList)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_List, true, true);
                Ui.WaitFor(() => list.ListViewObject.Items.Cast<ListViewItem>().Any(i => (Guid)i.Tag == party));
            });
        }
    }
}

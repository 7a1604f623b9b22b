/*
 * UI tests that open the account list, the Other Accounts master and the sales screen through
 * WindowManager inside Ui.InTabWindow, and read their private controls by field name with
 * Ui.Field. The constructor logs the shared database in at a fixed working date before each test,
 * so GlobalVariables holds the user, business and year the BAL calls use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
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
            // The first cash-type account is the one the list must show; First throws if the
            // business has none.
            Guid cash = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashBankAccounts()
                .First(a => a.AccountTypeId == (short)Enums.AccountTypeEnum.Cash).AccountId;
            // WindowClosed is called for the account list before it is opened, so the OpenWindow
            // call below starts from a list that WindowManager counts as closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Account_List);
            Ui.InTabWindow(() =>
            {
                var list = (frmAccountList)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_List, true, true);
                // List items are matched by the account Guid kept in each item's Tag, not by the
                // text shown.
                Ui.WaitFor(() => list.ListViewObject.Items.Cast<ListViewItem>().Any(i => (Guid)i.Tag == cash));
            });
        }
    
        [Fact]
        public void AnOtherAccountIsSavedWithoutAnAddressItWouldNotStore()
        {
            Guid income = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.IndirectIncome).GroupId;
            object saved = null;
            Ui.InTabWindow(() =>
            {
                var master = (frmAccount)WindowManager.OpenWindow(WindowManager.WindowInstances.Other_Accounts, true);
                var account = Ui.Field<ctlAccount>(master, "ctlAccount1");
                var currency = Ui.Field<ctlGistTextBox>(account, "txtCurrency");
                // The currency box fills its item list in the background; the INR item is taken
                // from that list below, so the test waits until the list exists.
                Ui.WaitFor(() => Ui.Field<List<ListViewItem>>(currency, "listItems") != null);
                // OnEnter is protected, so reflection runs the control's enter handling as if
                // focus had moved into it.
                typeof(Control).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(account, new object[] { EventArgs.Empty });
                Ui.Field<ctlGistTextBox>(account, "txtAccountName").Text = "Menu Commission Received";
                Ui.Field<ctlGistTextBox>(account, "txtGroupName").SelectData(income, "Indirect Income");
                Ui.Field<ctlGistTextBox>(account, "txtOpeningBalance").Text = "0";
                Ui.Field<ctlGistTextBox>(account, "txtOpeningBalanceType").TextBoxDrCr = Enums.AmountTypeEnum.Cr;
                ListViewItem inr = Ui.Field<List<ListViewItem>>(currency, "listItems").First(i => i.Tag != null && i.Tag.ToString() == ((short)Enums.CurrenciesEnum.INR).ToString());
                // SelectItem is private; it is called with the tag, text and item of the INR
                // entry, as a pick from the list would do.
                typeof(ctlGistTextBox).GetMethod("SelectItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(currency, new object[] { inr.Tag, inr.Text, inr });
                account.Save();
                // master.Id stays null when the save is refused, and the assertion after the
                // window run relies on that.
                saved = master.Id != null ? master.Id.Id : null;
                // Setting this stops the window asking for confirmation when the test leaves it
                // open.
                master.DonotConfirmForClose = true;
            });
            Assert.NotNull(saved);
        }
    
        [Fact]
        public void NewSalesOffersTheNextBillNumberOnEnter()
        {
            string number = null;
            Ui.InTabWindow(() =>
            {
                var sales = (Form)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true);
                Ui.Field<ToolStripItem>(sales, "btnNewSale").PerformClick();
                // The screen's own focus moves settle first.
                Application.DoEvents();
                var box = Ui.Field<ctlGistTextBox>(Ui.Field<Control>(sales, "ctlSales1"), "txtInvoiceNumber");
                box.Focus();
                // Enter in the invoice box should fill it with the next number; the test only asks
                // that some text is present.
                Ui.Press(box, Keys.Enter);
                number = box.Text;
            });
            Assert.False(string.IsNullOrEmpty(number));
        }
    }
}

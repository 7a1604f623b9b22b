/*
 * UI tests that open the master, configuration and user screens, fill in their private controls
 * through Ui.Field and press their save buttons. Each test then reads the database back through a
 * BAL to check what the screen saved or refused. The BAL objects are built from the
 * GlobalVariables session that the constructor sets. The "program database" collection gives every
 * test the same ProgramDatabase fixture, and xUnit does not run tests in one collection in
 * parallel. Screen work happens inside Ui.Run, and the database checks that follow it run after
 * the screen has closed.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using InventoryControls;
using RenneLia.BAL.BusinessBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.Configurations;
using RenneLia.CustomControls;
using RenneLia.Forms.UserForms;
using RenneLia.InventoryForms;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.UserManagementControls;
using RenneLia.UserManagementForms;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The master, configuration and user screens, each opened as WindowManager opens it, with the
    /// session set as frmLogin sets it.
    /// </summary>
    [Collection("program database")]
    public class MasterScreenTests
    {
        private readonly ProgramDatabase database;

        public MasterScreenTests(ProgramDatabase database)
        {
            this.database = database;
            // xUnit makes a new instance for every test, so each test logs in again with the
            // current date before any BAL reads the session values.
            database.LogIn(DateTime.Now);
        }

        [Fact]
        public void AUnitIsSavedThroughItsControlAndAnEmptyNameIsRefused()
        {
            // Built outside the screen so the test can read back, by name, what the unit control
            // stored.
            var units = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            Ui.Run(() =>
            {
                using (frmUnit form = new frmUnit())
                {
                    form.Show();
                    ctlUnit control = Ui.Field<ctlUnit>(form, "ctlUnit1");
                    ctlGistTextBox name = Ui.Field<ctlGistTextBox>(control, "txtUnitName");
                    SaveButton save = Ui.Field<SaveButton>(control, "btnSave");

                    // A name of spaces only must be refused. Then the control has no Id and the
                    // form has shown a message.
                    name.Text = "  ";
                    save.PerformClick();
                    Assert.Null(control.Id);
                    Assert.NotNull(Ui.MessageShown(form));

                    // A real name is saved. The Single in the next line also fails if an earlier
                    // run left the same unit behind.
                    name.Text = "Dozen Box";
                    save.PerformClick();
                    Assert.Equal("Dozen Box", units.GetListByNameEquals("Dozen Box").Single().UnitName);

                    // The same name again is a duplicate and is not saved a second time.
                    name.Text = "Dozen Box";
                    save.PerformClick();
                    Assert.Contains("Dozen Box", Ui.MessageShown(form));
                    // Assert.Single proves the second save added no row, on top of the message
                    // naming the duplicate.
                    Assert.Single(units.GetListByNameEquals("Dozen Box"));
                }
            });
        }

        [Fact]
        public void PurchaseSettingsAreSavedAndAnUnpickedDefaultAccountIsRefused()
        {
            var configurations = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The stored flag is read first and the test writes its opposite, so the test works
            // whatever value it starts from.
            bool warnBefore = configurations.GetPurchaseConfiguration().WarnOnNegativeStock;
            Ui.Run(() =>
            {
                frmPurchaseConfig form = new frmPurchaseConfig();
                form.Show();
                // Pumps pending messages so that whatever the form does on showing has finished
                // before its fields are read.
                Application.DoEvents();
                ctlGistTextBox account = Ui.Field<ctlGistTextBox>(form, "txtDefaultPurchaseAccount");
                // The account the form loaded is kept so it can be restored for the second, valid
                // save.
                object pickedAccount = account.SelectedId;
                string accountName = account.Text;
                Ui.Field<ctlGistTextBox>(form, "txtWarnOnNegativeStock").TextBoxBoolean = !warnBefore;
                // The new company has no default discount or round-off account yet: picked from their list.
                AccountEntity expense = Ui.Field<ReadOnlyCollection<AccountEntity>>(form, "expenceAccounts").First();
                Ui.Field<ctlGistTextBox>(form, "txtDefaultDiscountAccount").SelectData(expense.AccountId, expense.AccountName);
                Ui.Field<ctlGistTextBox>(form, "txtDefaultRoundOffAccount").SelectData(expense.AccountId, expense.AccountName);

                // Text with no SelectedId is a typed, unpicked account. The save must leave the
                // form open, show a message and leave the flag as it was.
                account.SelectedId = null;
                account.Text = "Typed Account";
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                Assert.False(form.IsDisposed);
                Assert.NotNull(Ui.MessageShown(form));
                Assert.Equal(warnBefore, configurations.GetPurchaseConfiguration().WarnOnNegativeStock);

                // With the original pick restored the save goes through and closes the form. That
                // is why the form is not wrapped in using.
                account.SelectedId = pickedAccount;
                account.Text = accountName;
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                Assert.True(form.IsDisposed);
            });
            // Read after Ui.Run: the toggled flag is now stored.
            Assert.Equal(!warnBefore, configurations.GetPurchaseConfiguration().WarnOnNegativeStock);
        }

        [Fact]
        public void SalesSettingsWithAnEmptyDefaultAccountSayItIsRequiredAndSaveNothing()
        {
            var configurations = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The null-conditional allows for no sales configuration at all. The later comparison
            // is then null against null.
            Guid? salesAccountBefore = configurations.GetSalesConfiguration()?.DefaultSalesAccountId;
            Ui.Run(() =>
            {
                using (frmSalesConfig form = new frmSalesConfig())
                {
                    form.Show();
                    Application.DoEvents();
                    // The sales fields sit on an inner control, so they are looked up on it rather
                    // than on the form.
                    var settings = Ui.Field<Control>(form, "ctlSalesConfig1");
                    ctlGistTextBox account = Ui.Field<ctlGistTextBox>(settings, "txtDefaultSalesAccount");
                    account.SelectedId = null;
                    account.Text = string.Empty;
                    Ui.Field<SaveButton>(settings, "saveButton1").PerformClick();
                    // The exact wording is checked, not only that some message appeared.
                    Assert.Equal("Default Sales Account is required.", Ui.MessageShown(form));
                }
            });
            // The refused save must leave the stored default sales account unchanged.
            Assert.Equal(salesAccountBefore, configurations.GetSalesConfiguration()?.DefaultSalesAccountId);
        }

        [Fact]
        public void ANewUserWithARoleLogsInAndKeepsThePermissionsSavedForIt()
        {
            // Declared outside the closure so the role picked on the screen can be compared after
            // Ui.Run returns.
            string roleId = null;
            Ui.Run(() =>
            {
                using (frmManageUser form = new frmManageUser())
                {
                    form.Show();
                    Ui.Field<ctlGistTextBox>(form, "txtFirstName").Text = "Meena";
                    Ui.Field<ctlGistTextBox>(form, "txtLoginId").Text = "meena";
                    Ui.Field<ctlGistTextBox>(form, "txtPassword").Text = "counter@1";
                    // The confirmation differs from the password, so the first save must create no
                    // user. The null from AuthenticateUser below checks this.
                    Ui.Field<ctlGistTextBox>(form, "txtConfirmPassword").Text = "counter@2";
                    ctlGistTextBox role = Ui.Field<ctlGistTextBox>(form, "txtRole");
                    // The first row of the role list is picked by setting both its id and its
                    // name, as a selection from the list would.
                    var firstRole = role.ListDataRows.First();
                    roleId = firstRole.Values["RoleId"];
                    role.SelectedId = roleId;
                    role.Text = firstRole.Values["RoleName"];
                    SaveButton save = Ui.Field<SaveButton>(form, "btnSave");

                    save.PerformClick();
                    Assert.Null(new LoginOperationsBAL().AuthenticateUser(database.BusinessId, "meena", "counter@1"));

                    // Only the confirmation is corrected. The second save on the same form then
                    // creates the user.
                    Ui.Field<ctlGistTextBox>(form, "txtConfirmPassword").Text = "counter@1";
                    save.PerformClick();
                }
            });

            var user = new LoginOperationsBAL().AuthenticateUser(database.BusinessId, "meena", "counter@1");
            Assert.NotNull(user);
            // The user has exactly one role. RoleId is compared as a string because the list row
            // holds its values as strings.
            Assert.Equal(roleId, user.UserRoles.Single().RoleId.ToString());

            Ui.Run(() =>
            {
                using (frmManagePermissions form = new frmManagePermissions())
                {
                    form.Show();
                    // The user's permissions are loaded only after the form is shown.
                    form.BindData(user.UId);
                    ctlManagePermissions control = Ui.Field<ctlManagePermissions>(form, "managePermissionControl");
                    foreach (ListViewItem item in Ui.Field<ListView>(control, "listViewPermissions").Items)
                        item.Checked = (int)item.Tag == -1000;
                    Ui.Field<ctlGistTextBox>(control, "txtMaxBackDays").Text = "30";
                    Ui.Field<SaveButton>(control, "btnSave").PerformClick();
                }
            });

            // A fresh BAL reads the saved user after the permissions form has closed.
            var saved = new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(user.UId);
            Assert.True(saved.AddUpdateMaster);
            Assert.False(saved.DeleteMaster);
            Assert.Equal(30, saved.MaxBackDaysFilter);
            var screens = new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetUserPermissions(user.UId);
            Assert.NotEmpty(screens);
            Assert.All(screens, p => Assert.False(p.Allow));
        }
    }
}

/*
 * Exercises the custom text box on several screens: a numeric box set by typing and Enter, a
 * lookup list opened with F2, and a refused save's field message. Enter and Pick copy keyboard
 * use, and Pick chooses a list row by the key in its tag. Tests that log in as another year or
 * another user restore the shared session in finally blocks, so later tests run as the admin on
 * the class's day. The decimal places test writes the business's own value back on its second
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.BusinessBAL;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.UserBAL;
using RenneLia.Business;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.Login;
using RenneLia.Master.UserEntities;
using RenneLia.UserManagementForms;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The UI core's text box as the screens use it: a whole number typed into a numeric box is
    /// kept whole, a lookup list shows the rows its screen adds after handing them over, a check
    /// that stops a save says which field it wants, and the message goes once the field is put right.
    /// </summary>
    [Collection("program database")]
    public class TextBoxAndPickerTests
    {
        private static readonly DateTime Dated = new DateTime(2026, 8, 14);
        private readonly ProgramDatabase database;

        public TextBoxAndPickerTests(ProgramDatabase database)
        {
            this.database = database;
            // Each test starts logged in as the admin on the class's day.
            database.LogIn(Dated);
        }

        /// <summary>
        /// Types into the box as the user does and presses Enter, which formats and checks the value.
        /// </summary>
        private static void Enter(ctlGistTextBox box, string text)
        {
            // Selecting all first makes the typed text replace the current value instead of adding
            // to it.
            box.SelectAll();
            Ui.TypeInto(box, text);
            Ui.Press(box, Keys.Enter);
        }

        /// <summary>
        /// Opens the box's list with F2 and picks the row with the given key, as arrowing to it and
        /// pressing Enter does.
        /// </summary>
        private static void Pick(ctlGistTextBox box, string id)
        {
            // DoEvents lets pending messages run before F2 opens the list, such as rows that the
            // screen added after handing the list over.
            Application.DoEvents();
            Ui.Press(box, Keys.F2);
            ListView list = box.ListviewControl;
            Assert.True(list.Visible);
            // Cleared first, so that the chosen row is the only one selected when Enter picks.
            list.SelectedItems.Clear();
            // Single compares the key string with each row's tag, and throws when the row is
            // missing or appears twice.
            list.Items.Cast<ListViewItem>().Single(i => id.Equals(i.Tag)).Selected = true;
            Ui.Press(box, Keys.Enter);
        }

        [Fact]
        public void TheBusinessConfigurationSavesTheDecimalPlacesTypedAndShowsThemAgain()
        {
            var shown = new List<string>();
            // 3 is saved and shown again; 2, the company's own, is put back the same way.
            foreach (string typed in new[] { "3", "2" })
            {
                // Each pass opens a new window, so shown records the value loaded from the saved
                // configuration: first the business's own 2, then the 3 saved on the first pass.
                Ui.Run(() =>
                {
                    var form = new frmBusinessConfig();
                    form.Show();
                    ctlGistTextBox places = Ui.Field<ctlGistTextBox>(form, "txtAmountDecimalPlaces");
                    shown.Add(places.Text);
                    Enter(places, typed);
                    Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                    // The form disposes only on a successful save; otherwise the message it showed
                    // becomes the failure text.
                    Assert.True(form.IsDisposed, Ui.MessageShown(form));
                });
            }
            Assert.Equal(new[] { "2", "3" }, shown);
            // The second pass restores 2, so the stored value ends up as the company's own.
            Assert.Equal(2, new BusinessOperationsBAL().GetBusiness(database.BusinessId).AmountDecimalPlaces);
        }

        [Fact]
        public void TheYearPickerListsTheYearsAndSelectsTheEarlierOne()
        {
            // A new business with a random suffix on its name gets its first financial year from
            // YearStart and YearEnd.
            Guid businessId = new BusinessOperationsBAL().AddNewBusinessDetails(new BusinessConfigAddUpdateEntity
            {
                BusinessType = (short)Enums.BusinessTypeEnum.General,
                BusinessName = "Picker Year Traders " + Guid.NewGuid().ToString("N").Substring(0, 6),
                Address1 = "4 Station Road",
                City = "Nagpur",
                CountryId = (short)Enums.CountryIdEnum.India,
                YearStart = new DateTime(2026, 4, 1),
                YearEnd = new DateTime(2027, 3, 31),
                BookStart = new DateTime(2026, 4, 1),
                MantainInventory = true,
                DateFormat = "dd-MM-yyyy",
                AmountDecimalPlaces = 2,
                BusinessTaxType = (short)Enums.BusinessTaxTypeEnum.GST,
                LoginId = ProgramDatabase.AdminLogin,
                Password = ProgramDatabase.AdminPassword
            });
            try
            {
                Guid firstYear = new CompanySqlHelperBAL().GetSelectedYear(businessId).Item1;
                Guid nextYear = new FinancialYearOperationsBAL(businessId, GlobalVariables.UserId).AddFinancialYear(businessId, new DateTime(2027, 4, 1), new DateTime(2028, 3, 31), new DateTime(2027, 4, 1));
                // Logging into the second year makes picking the first year in the window a real
                // change of year.
                Assert.True(ProgramDatabase.LogIn(businessId, nextYear, ProgramDatabase.AdminPassword, Dated));
                Ui.Run(() =>
                {
                    var form = new frmListFinancialYear();
                    form.Show();
                    form.BindList(businessId, GlobalVariables.BusinessName);
                    ctlGistTextBox years = Ui.Field<ctlGistTextBox>(form, "txtFinancialYear");
                    Pick(years, firstYear.ToString());
                    // The picked year's text starts with its start date in dd-MM-yyyy order, so it
                    // begins with "01".
                    Assert.StartsWith("01", years.Text);
                    Ui.Field<Button>(form, "btnSelect").PerformClick();
                    Assert.True(form.IsDisposed);
                });
                Assert.Equal(firstYear, GlobalVariables.YearId);
                Assert.Equal(new DateTime(2026, 4, 1), GlobalVariables.YearStartDate);
            }
            finally
            {
                // Restores the shared session even when an assertion above fails.
                database.LogIn(Dated);
            }
        }

        [Fact]
        public void AUserGivenARoleFromTheListLogsInAndIsRefusedAScreenNotAllowed()
        {
            string login = "clerk" + Guid.NewGuid().ToString("N").Substring(0, 4);
            // The last role listed is the one picked, by its id, from the role box's list below.
            short roleId = new RoleOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetRoles().Last().RoleId;
            Ui.Run(() =>
            {
                using (var form = new frmManageUser())
                {
                    form.Show();
                    Ui.Field<ctlGistTextBox>(form, "txtFirstName").Text = "Ravi";
                    Ui.Field<ctlGistTextBox>(form, "txtLoginId").Text = login;
                    Ui.Field<ctlGistTextBox>(form, "txtPassword").Text = "clerk@1";
                    Ui.Field<ctlGistTextBox>(form, "txtConfirmPassword").Text = "clerk@1";
                    Pick(Ui.Field<ctlGistTextBox>(form, "txtRole"), roleId.ToString());
                    Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                }
            });
            var users = new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The new user is authenticated with the password typed on the form, which shows that
            // the form saved both the login and the role.
            var user = new LoginOperationsBAL().AuthenticateUser(database.BusinessId, login, "clerk@1");
            Assert.Equal(roleId, user.UserRoles.Single().RoleId);
            // The business configuration is kept from the user, as the permission screen saves it.
            int configuration = (int)WindowManager.WindowInstances.Business_Configuration;
            // The configuration window's sub menu is found by its window enum value.
            var subMenu = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSubMenu((short)8).First(s => s.EnumValue == configuration);
            // Saves one permission that denies this user the configuration window.
            users.AddUpdatePermissions(user.UId, 0, new List<UserPermissionsEntity> { new UserPermissionsEntity { UId = user.UId, SubMenuId = subMenu.SubMenuId, Allow = false } });
            try
            {
                bool loggedIn = false;
                Ui.Run(() =>
                {
                    var form = new frmLogin();
                    form.Show();
                    Ui.Field<ctlGistTextBox>(form, "txtLoginName").Text = login;
                    Ui.Field<ctlGistTextBox>(form, "txtPassword").Text = "clerk@1";
                    Ui.Field<Button>(form, "btnLogin").PerformClick();
                    var loading = Ui.Field<System.ComponentModel.BackgroundWorker>(form, "backgroundWorkerLoadConfig");
                    // Waits for either outcome: the form disposed with its configuration loader
                    // finished, or the form still open and showing a message.
                    Ui.WaitFor(() => form.IsDisposed && !loading.IsBusy || !form.IsDisposed && Ui.MessageShown(form) != null);
                    loggedIn = form.IsDisposed;
                    if (!form.IsDisposed)
                        form.Close();
                });
                Assert.True(loggedIn);
                Assert.Equal(user.UId, GlobalVariables.UserId);
                Assert.Equal(roleId, (short)GlobalVariables.UserRole);
                // With the new user's role, WindowManager refuses to open the denied window.
                Assert.Throws<UnauthorizedAccessException>(() => WindowManager.OpenWindow(WindowManager.WindowInstances.Business_Configuration));
            }
            finally
            {
                // Logs back in as the admin so that later tests are not run as the clerk.
                database.LogIn(Dated);
            }
        }

        [Fact]
        public void ARefusedSaveSaysWhichFieldItWantsAndTheMessageGoesOnceItIsGiven()
        {
            Ui.Run(() =>
            {
                using (var form = new frmAccount(Enums.AccountTypeEnum.Debtors))
                {
                    form.Show();
                    ctlAccount control = Ui.Field<ctlAccount>(form, "ctlAccount1");
                    ctlGistTextBox name = Ui.Field<ctlGistTextBox>(control, "txtAccountName");
                    // The name is emptied so that the required-field check stops the save.
                    name.Text = string.Empty;
                    Ui.Field<SaveButton>(control, "btnSave").PerformClick();
                    Assert.Equal("Name is required.", Ui.MessageShown(form));
                    Ui.TypeInto(name, "Picker Buyer");
                    // Typing a name clears the message without another save being made.
                    Assert.Null(Ui.MessageShown(form));
                }
            });
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.Login;
using RenneLia.Menu;
using RenneLia.UI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The program's start: what Program.Main does up to Application.Run, on the
    /// configured database with its company, reaches the home screen in the tab window, which
    /// opens the login window; after the login the home screen's menu is enabled and F2 opens the
    /// main menu.
    /// </summary>
    [Collection("program database")]
    public class StartTests
    {
        private readonly ProgramDatabase database;

        public StartTests(ProgramDatabase database)
        {
            this.database = database;
        }

        [Fact]
        public void TheStartPathGoesThroughTheLoginWindowToTheHomeScreenAndTheMainMenu()
        {
            Ui.Run(() =>
            {
                // The company an earlier session logged in to (frmLogin selects it), and a fresh
                // start: nobody has logged in yet.
                var company = new CompanySqlHelperBAL();
                company.SetSelectedCompany(database.BusinessId, company.GetSelectedYear(database.BusinessId).Item1);
                GlobalVariables.UserId = Guid.Empty;

                SourceGrid.Cells.Editors.TextBox.ControlFactory = () => new RenneLia.CustomControls.ctlGistTextBox();
                DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();
                Assert.Equal(database.File, connection.DatabaseName);
                BaseClass.ConnectionStringInfo = new ConnectionInfo
                {
                    DatabaseProvider = (short)connection.DatabaseProvider,
                    ConnectionString = RegistryOperations.GetConnectionString()
                };
                OperatingSystem os = Environment.OSVersion;
                WindowManager.IsWindowsXPOS = os.Platform == PlatformID.Win32NT && os.Version.Major < 6;
                UIGlobalVariables.Window = new TabWindow();
                clsUIGlobalVariables.Window = UIGlobalVariables.Window;

                var home = (frmHome)WindowManager.OpenWindow(WindowManager.WindowInstances.MainMenu, true);
                bool companyLoaded = false;
                home.CompanyLoadCompleted += (sender, e) => companyLoaded = true;
                UIGlobalVariables.Window.Show();
                Ui.WaitFor(() => companyLoaded);

                Assert.Contains(UIGlobalVariables.Window.Tabs, t => t.Content == home);
                Assert.Equal(database.BusinessId, GlobalVariables.BusinessId);
                Assert.Equal("Shree Traders", GlobalVariables.BusinessName);
                Assert.False(Ui.Field<Control>(home, "btnInitDBConfigurations").Visible);
                Assert.False(Ui.Field<Control>(home, "panelMainButtons").Enabled && Ui.Field<Control>(home, "panelMain").Enabled);
                // The home screen goes on to open the login window beside it; the admin logs in there.
                var login = (frmLogin)UIGlobalVariables.Window.Tabs.Single(t => t.Content is frmLogin).Content;
                // Its company list stays left of the login boxes.
                Assert.True(Ui.Field<Control>(login, "pnlCompanies").Right < Ui.Field<Control>(login, "pnlLogin").Left);
                Assert.Equal(Guid.Empty, GlobalVariables.UserId);
                Ui.Field<RenneLia.CustomControls.ctlGistTextBox>(login, "txtLoginName").Text = ProgramDatabase.AdminLogin;
                Ui.Field<RenneLia.CustomControls.ctlGistTextBox>(login, "txtPassword").Text = ProgramDatabase.AdminPassword;
                Ui.Field<Button>(login, "btnLogin").PerformClick();
                var loading = Ui.Field<System.ComponentModel.BackgroundWorker>(login, "backgroundWorkerLoadConfig");
                Ui.WaitFor(() => login.IsDisposed && !loading.IsBusy);

                // The home screen follows the login: its menu is enabled, and F2 opens the main menu.
                Assert.NotEqual(Guid.Empty, GlobalVariables.UserId);
                Assert.True(Ui.Field<Control>(home, "panelMainButtons").Enabled);
                Assert.True(Ui.Field<Control>(home, "panelMain").Enabled);
                Ui.Press(home, Keys.F2);
                Ui.WaitFor(() => UIGlobalVariables.Window.Tabs.Any(t => t.Content is frmMainEntryMenu)
                    && !Ui.Field<System.ComponentModel.BackgroundWorker>(home, "backgroundWorkerLoadConfig").IsBusy);
                // The window shows the form of the tab the strip marks (the main menu, or the
                // registration window it opens at once).
                Assert.All(UIGlobalVariables.Window.Tabs, t => Assert.Equal(t == UIGlobalVariables.Window.SelectedTab, t.Content.Visible));

                UIGlobalVariables.Window.Close();
            });
        }
    }
}

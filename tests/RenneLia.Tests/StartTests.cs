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
    /// The program's start (issue 15): what Program.Main does up to Application.Run, on the
    /// configured database with its company, reaches the home screen in the tab window, which
    /// offers the login.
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
        public void TheStartPathOpensTheHomeScreenInTheTabWindowAndOffersTheLogin()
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
                Button login = Ui.Field<Button>(home, "btnLogin");
                Assert.True(login.Enabled);
                Assert.False(Ui.Field<Control>(home, "btnInitDBConfigurations").Visible);
                // The home screen goes on to open the login window beside it.
                Assert.Contains(UIGlobalVariables.Window.Tabs, t => t.Content is frmLogin);
                Assert.Equal(Guid.Empty, GlobalVariables.UserId);

                UIGlobalVariables.Window.Close();
            });
        }
    }
}

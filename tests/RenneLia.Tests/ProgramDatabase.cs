using System;
using System.IO;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Configurations;
using RenneLia.Login;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// One database for the tests that need one, made the program's way: the database configuration
    /// window (SQL CE mode) creates the file and runs the create script, then a company is added
    /// with its year and admin user as the company window adds it.
    /// </summary>
    public partial class ProgramDatabase
    {
        public const string AdminLogin = "Admin";
        public const string AdminPassword = "admin@123";

        public string File { get; }
        public Guid BusinessId { get; }
        public Guid YearId { get; }

        public ProgramDatabase()
        {
            // As the start registers them before any data is read.
            Program.MapEntities();
            File = TestDatabase.NewFile("company");
            // The window copies its empty database from beside the running program, which under the
            // test runner is the runner; the same empty file, shipped beside the tests, is put in place.
            System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlCEDB", "GistCEEmpty.sdf"), File);
            Ui.Run(() =>
            {
                frmDatabaseConfigurations form = new frmDatabaseConfigurations();
                form.Show();
                Ui.Field<CustomControls.ctlGistTextBox>(form, "txtDatabaseName").Text = File;
                Ui.Field<CustomControls.ctlGistTextBox>(form, "txtPassword").Text = GlobalVariables.DefaultSqlCEDbPassword;
                Ui.Field<CustomControls.SaveButton>(form, "btnSave").PerformClick();
                Ui.WaitFor(() => form.IsDisposed || form.IsConnectionStringFound);
                if (!form.IsDisposed)
                    form.Close();
            });

            BusinessId = new BusinessOperationsBAL().AddNewBusinessDetails(new BusinessConfigAddUpdateEntity
            {
                BusinessType = (short)Enums.BusinessTypeEnum.General,
                BusinessName = "Shree Traders",
                Address1 = "12 Market Road",
                City = "Pune",
                CountryId = (short)Enums.CountryIdEnum.India,
                YearStart = new DateTime(2026, 4, 1),
                YearEnd = new DateTime(2027, 3, 31),
                BookStart = new DateTime(2026, 4, 1),
                MantainInventory = true,
                DateFormat = "dd-MM-yyyy",
                AmountDecimalPlaces = 2,
                BusinessTaxType = (short)Enums.BusinessTaxTypeEnum.GST,
                LoginId = AdminLogin,
                Password = AdminPassword
            });
            YearId = new BAL.SqlHelper.CompanySqlHelperBAL().GetSelectedYear(BusinessId).Item1;
        }
    }

    public partial class ProgramDatabase
    {
        /// <summary>
        /// The admin logs in to the company and its first year through the login window, as the start
        /// does: the window sets the session (user, permissions, year, settings) and loads the rest in
        /// the background.
        /// </summary>
        public void LogIn(DateTime currentDate)
        {
            if (!LogIn(BusinessId, YearId, AdminPassword, currentDate))
                throw new InvalidOperationException("The admin could not log in.");
        }

        /// <summary>
        /// Logs the admin in to a company and year through the login window; false when the window
        /// refuses the password.
        /// </summary>
        public static bool LogIn(Guid businessId, Guid yearId, string password, DateTime currentDate)
        {
            // The company and year selected, as the home screen loads them before the login window.
            var company = new BAL.SqlHelper.CompanySqlHelperBAL();
            company.SetSelectedCompany(businessId, yearId);
            var year = company.GetSelectedYear(businessId);
            GlobalVariables.BusinessId = businessId;
            GlobalVariables.YearId = year.Item1;
            GlobalVariables.YearStartDate = year.Item2;
            GlobalVariables.YearEndDate = year.Item3;
            GlobalVariables.IsClosedYear = year.Item4;
            bool loggedIn = false;
            Ui.Run(() =>
            {
                var login = new frmLogin();
                login.Show();
                Ui.Field<CustomControls.ctlGistTextBox>(login, "txtLoginName").Text = AdminLogin;
                Ui.Field<CustomControls.ctlGistTextBox>(login, "txtPassword").Text = password;
                var button = Ui.Field<System.Windows.Forms.Button>(login, "btnLogin");
                button.PerformClick();
                var loading = Ui.Field<System.ComponentModel.BackgroundWorker>(login, "backgroundWorkerLoadConfig");
                Ui.WaitFor(() => (login.IsDisposed && !loading.IsBusy) || (!login.IsDisposed && button.Enabled));
                loggedIn = login.IsDisposed;
                if (!login.IsDisposed)
                    login.Close();
            });
            GlobalVariables.CurrentDate = currentDate;
            return loggedIn;
        }
    }

    [CollectionDefinition("program database")]
    public class ProgramDatabaseCollection : ICollectionFixture<ProgramDatabase>
    {
    }
}

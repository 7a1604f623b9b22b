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

        public ProgramDatabase()
        {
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
        }
    }

    public partial class ProgramDatabase
    {
        /// <summary>
        /// The admin logs in to the company through the login window, as the start does: the window
        /// sets the session (user, permissions, year, settings) and loads the rest in the background.
        /// </summary>
        public void LogIn(DateTime currentDate)
        {
            // The company and year selected, as the home screen loads them before the login window.
            var company = new BAL.SqlHelper.CompanySqlHelperBAL();
            var year = company.GetSelectedYear(BusinessId);
            company.SetSelectedCompany(BusinessId, year.Item1);
            GlobalVariables.BusinessId = BusinessId;
            GlobalVariables.YearId = year.Item1;
            GlobalVariables.YearStartDate = year.Item2;
            GlobalVariables.YearEndDate = year.Item3;
            Ui.Run(() =>
            {
                var login = new frmLogin();
                login.Show();
                Ui.Field<CustomControls.ctlGistTextBox>(login, "txtLoginName").Text = AdminLogin;
                Ui.Field<CustomControls.ctlGistTextBox>(login, "txtPassword").Text = AdminPassword;
                Ui.Field<System.Windows.Forms.Button>(login, "btnLogin").PerformClick();
                var loading = Ui.Field<System.ComponentModel.BackgroundWorker>(login, "backgroundWorkerLoadConfig");
                Ui.WaitFor(() => login.IsDisposed && !loading.IsBusy);
            });
            GlobalVariables.CurrentDate = currentDate;
        }
    }

    [CollectionDefinition("program database")]
    public class ProgramDatabaseCollection : ICollectionFixture<ProgramDatabase>
    {
    }
}

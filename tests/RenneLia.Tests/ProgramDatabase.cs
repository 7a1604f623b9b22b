using System;
using System.IO;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Configurations;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// One database for the tests that need one, made the program's way: the database configuration
    /// window (SQL CE mode) creates the file and runs the create script, then a company is added
    /// with its year and admin user as the company window adds it.
    /// </summary>
    public class ProgramDatabase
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

    [CollectionDefinition("program database")]
    public class ProgramDatabaseCollection : ICollectionFixture<ProgramDatabase>
    {
    }
}

/*
 * Checks that the program runs on the compact database file the shared fixture set up, then writes
 * the license user and reads it back. The connection read from the registry must name the compact
 * provider and the fixture's file, and its path must lie under the test folder. The connection
 * must also validate before any data is touched.
 */
using System.IO;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.Common.Settings;
using Xunit;

namespace RenneLia.Tests
{
    [Collection("program database")]
    public class SqlCompactConnectionTests
    {
        private readonly ProgramDatabase database;

        public SqlCompactConnectionTests(ProgramDatabase database)
        {
            this.database = database;
        }

        [Fact]
        public void TheConfiguredCompactDatabaseIsWrittenWithParametersAndReadBack()
        {
            DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();
            Assert.Equal(RegistryOperations.DatabaseProvider.SqlCompactDatabase, connection.DatabaseProvider);
            Assert.Equal(database.File, connection.DatabaseName);
            Assert.StartsWith(TestDatabase.Folder, Path.GetFullPath(SettingVariables.SystemSettings.DatabaseConnectionPath));
            Assert.NotEmpty(RegistryOperations.IsValidConnection(connection.DatabaseProvider, connection.AuthenticationType, null, null, connection.Password, database.File));

            var licenseUser = new LicenseUserSqlHelperBAL();
            // Coalescing to empty lets a null user id and an empty one both pass as not yet set.
            Assert.Equal(string.Empty, licenseUser.GetLicenseUser().UserId ?? string.Empty);
            // The apostrophe, semicolon and double dash in these values must come back exactly as
            // written, so they have to be stored as data.
            licenseUser.UpdateUser("owner's id", "s3cret;'--");

            var stored = licenseUser.GetLicenseUser();
            Assert.Equal("owner's id", stored.UserId);
            Assert.Equal("s3cret;'--", stored.UserPassword);
        }
    }
}

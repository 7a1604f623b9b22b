using System.IO;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.Common.Settings;
using Xunit;

namespace RenneLia.Tests
{
    public class SqlCompactConnectionTests
    {
        [Fact]
        public void TheConfiguredCompactDatabaseIsWrittenWithParametersAndReadBack()
        {
            string file = TestDatabase.NewFile("licence");
            var connection = new DatabaseConnection
            {
                DatabaseProvider = RegistryOperations.DatabaseProvider.SqlCompactDatabase,
                AuthenticationType = RegistryOperations.AuthenticationType.SQLServer,
                DatabaseName = file,
                Password = GlobalVariables.DefaultSqlCEDbPassword
            };

            Assert.True(RegistryOperations.WriteConnectionToRegistry(connection));
            Assert.StartsWith(TestDatabase.Folder, Path.GetFullPath(SettingVariables.SystemSettings.DatabaseConnectionPath));
            Assert.NotEmpty(RegistryOperations.IsValidConnection(connection.DatabaseProvider, connection.AuthenticationType, null, null, connection.Password, file));
            Assert.Equal(file, RegistryOperations.GetConnectionFromRegistry().DatabaseName);

            var licenseUser = new LicenseUserSqlHelperBAL();
            Assert.Equal(string.Empty, licenseUser.GetLicenseUser().UserId ?? string.Empty);
            licenseUser.UpdateUser("owner's id", "s3cret;'--");

            var stored = licenseUser.GetLicenseUser();
            Assert.Equal("owner's id", stored.UserId);
            Assert.Equal("s3cret;'--", stored.UserPassword);
        }
    }
}

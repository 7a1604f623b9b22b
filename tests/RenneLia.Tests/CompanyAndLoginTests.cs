/*
 * Checks the fixture company directly through the business-layer helpers, with no window. The
 * company list finds the company by the fixture's id and name, and the database reports its
 * version. The admin authenticates only when the login and password are both right. The country
 * list and one country's states are read from the same database that the collection fixture
 * created.
 */
using System;
using System.Linq;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using Xunit;

namespace RenneLia.Tests
{
    [Collection("program database")]
    public class CompanyAndLoginTests
    {
        private readonly ProgramDatabase database;

        public CompanyAndLoginTests(ProgramDatabase database)
        {
            this.database = database;
        }

        [Fact]
        public void TheNewCompanyIsListedAndItsAdminLogsIn()
        {
            var company = new CompanySqlHelperBAL().GetAllBusiness(false).Single(b => b.BusinessId == database.BusinessId);
            Assert.Equal("Shree Traders", company.BusinessName);
            Assert.Equal("600", new CompanySqlHelperBAL().GetDatabaseVersion());

            var login = new LoginOperationsBAL();
            var admin = login.AuthenticateUser(database.BusinessId, ProgramDatabase.AdminLogin, ProgramDatabase.AdminPassword);
            Assert.NotNull(admin);
            // A wrong password and an unknown login each return null rather than throwing. Trying
            // both shows that a right password alone, or a right login alone, is not enough.
            Assert.Null(login.AuthenticateUser(database.BusinessId, ProgramDatabase.AdminLogin, "wrong"));
            Assert.Null(login.AuthenticateUser(database.BusinessId, "nobody", ProgramDatabase.AdminPassword));
        }

        [Fact]
        public void CountriesAndTheirStatesComeFromTheNewDatabase()
        {
            var system = new SystemSqlHelperBAL(database.BusinessId, Guid.Empty);
            var india = system.GetCountryList().Single(c => c.CountryId == (short)Enums.CountryIdEnum.India);
            Assert.Equal("India", india.CountryName);
            Assert.Contains(system.GetStateForCountry(india.CountryId), s => s.StateName == "Maharashtra" && s.Code == "27");
        }
    }
}

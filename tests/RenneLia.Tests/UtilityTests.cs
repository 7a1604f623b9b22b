/*
 * Exercises backup and restore and the buyer import from a workbook against the shared program
 * database. The constructor resolves the business's selected year and the admin user's id, which
 * each operations class needs along with the business id. The backup test adds an account group,
 * backs up, deletes the group and restores, then checks that the same group is back. The import
 * test writes a small workbook with ClosedXML, reads it through ReadAccounts and imports it twice:
 * the second import must add nothing.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Utility.BackupRestoreDB;
using RenneLia.Utility.ImportExcelData;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The utility jobs on the program database: backup and restore, and the import of
    /// buyers from a workbook, through the classes their windows call.
    /// </summary>
    [Collection("program database")]
    public class UtilityTests
    {
        private readonly ProgramDatabase database;
        private readonly Guid yearId;
        private readonly Guid userId;

        public UtilityTests(ProgramDatabase database)
        {
            this.database = database;
            // GetSelectedYear returns a tuple whose first item is the year id.
            this.yearId = new CompanySqlHelperBAL().GetSelectedYear(database.BusinessId).Item1;
            // Authenticating with the fixture's admin login gives the user id that the operations
            // classes record.
            this.userId = new LoginOperationsBAL().AuthenticateUser(database.BusinessId, ProgramDatabase.AdminLogin, ProgramDatabase.AdminPassword).UId;
        }

        [Fact]
        public void ARestoredBackupBringsBackARowDeletedAfterIt()
        {
            var groups = new AccountGroupOperationsBAL(userId, database.BusinessId, yearId);
            // The group is placed under the system-defined sundry debtors group, which exists in
            // every business.
            Guid parent = groups.GetAccountGroupBySystemDefinedId(AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            Guid groupId = groups.Add(new AccountGroupEntity { GroupName = "TU Backup Group", ParentGroupid = parent });

            var operations = new BackupRestoreOperations();
            // Backup returns the path it wrote; it must exist, sit under BackupFolder and be the
            // first history entry.
            string backupFile = operations.Backup();
            Assert.True(File.Exists(backupFile));
            Assert.StartsWith(BackupRestoreOperations.BackupFolder, backupFile);
            Assert.Equal(backupFile, operations.GetBackupHistory().First().FilePath);

            // The deletion must succeed and the group must vanish, otherwise the restore would
            // prove nothing.
            Assert.Equal(DeleteResult.DeleteState.DeleteSuccess, groups.Delete(groupId).Status);
            Assert.Empty(groups.GetAccountGroupsEqual("TU Backup Group"));

            operations.Restore(backupFile);
            // Single with the same GroupId shows the restored row is the backed-up one, not a new
            // group of the same name.
            Assert.Equal(groupId, groups.GetAccountGroupsEqual("TU Backup Group").Single().GroupId);

            // The database file itself is no backup, and a missing file restores nothing.
            Assert.Throws<InvalidOperationException>(() => operations.Restore(database.File));
            Assert.Throws<FileNotFoundException>(() => operations.Restore(backupFile + ".missing"));
        }

        [Fact]
        public void BuyersAreImportedFromTheRowsOfAWorkbookOnce()
        {
            // A unique name keeps runs from reading a workbook left by an earlier run.
            string file = Path.Combine(TestDatabase.Folder, "buyers-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.AddWorksheet("Buyers");
                // Row 1 holds headers; row 3 has a city but no name, and row 4 has no opening
                // balance.
                sheet.Cell(1, 1).Value = "Account Name";
                sheet.Cell(1, 2).Value = "City";
                sheet.Cell(1, 3).Value = "Opening Balance";
                sheet.Cell(2, 1).Value = "TU Import Buyer One";
                sheet.Cell(2, 2).Value = "Nashik";
                sheet.Cell(2, 3).Value = 1500;
                sheet.Cell(3, 2).Value = "No name";
                sheet.Cell(4, 1).Value = "TU Import Buyer Two";
                sheet.Cell(4, 2).Value = "Satara";
                workbook.SaveAs(file);
            }

            var accounts = ImportAccountOperations.ReadAccounts(file, "Buyers", 1, 1);
            // The nameless row 3 is skipped, and the two buyers come back in sheet order.
            Assert.Equal(new[] { "TU Import Buyer One", "TU Import Buyer Two" }, accounts.Select(a => a.AccountName));
            // The numeric cell 1500 is read as the decimal 1500.
            Assert.Equal(1500m, accounts[0].OpeningBalance);

            var import = new ImportAccountOperations(userId, database.BusinessId, yearId);
            // Import returns 2 here, one for each account added.
            Assert.Equal(2, import.Import(accounts, true, new DateTime(2026, 4, 1)));
            using (var accountOperations = new AccountOperationsBAL(userId, database.BusinessId, yearId))
            {
                // Found among debtor accounts by their shared prefix, so both buyers were stored
                // as debtors.
                var added = accountOperations.GetAccountsStartWith(AccountTypeEnum.Debtor, "TU Import Buyer");
                Assert.Equal(new[] { "TU Import Buyer One", "TU Import Buyer Two" }, added.Select(a => a.AccountName));
            }

            // A second import of the same file adds nothing and says why.
            var again = ImportAccountOperations.ReadAccounts(file, "Buyers", 1, 1);
            Assert.Equal(0, import.Import(again, true, new DateTime(2026, 4, 1)));
            Assert.All(again, a => Assert.Equal("Already exists", a.Remark));
        }
    }
}

/*
 * Turns the rows of one sheet into ImportAccountEntity objects and then adds them as ledger
 * accounts. ReadAccounts is static and only reads the file: it maps header text to column numbers
 * once, then pulls each data row through Cell by normalised key. Import is called afterwards on
 * the same list, from an instance bound to one user, business and year. It writes a Remark into
 * each entity, so the caller can show per-row results by showing the list again. Headers is shared
 * with the export form, so the files it writes read back here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using SpreadsheetLight;

namespace RenneLia.Utility.ImportExcelData
{
    /// <summary>
    /// One buyer or supplier read from a sheet.
    /// </summary>
    public class ImportAccountEntity
    {
        /// <summary>
        /// The sheet's own row number, not the position in the list; rows with a blank name are
        /// skipped, so the numbers can have gaps (2, 3, 5).
        /// </summary>
        public int RowIndex { get; set; }
        public string AccountName { get; set; }
        public string Alias { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string PinCode { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string GSTIN { get; set; }
        /// <summary>
        /// Zero when the cell is empty, when the column is missing or when the text is not a number
        /// under the current culture.
        /// </summary>
        public decimal OpeningBalance { get; set; }
        /// <summary>
        /// Null after ReadAccounts. Import sets it to Added, to Already exists or to the message of
        /// the exception that stopped that row.
        /// </summary>
        public string Remark { get; set; }
    }

    /// <summary>
    /// Reads buyers or suppliers from an Excel sheet and adds them as sundry debtors or creditors
    /// of the current business. The header row names the columns (any order, case ignored):
    /// Account Name (required), Alias, Address / Address1, Address2, City, Pin Code, Phone, Email,
    /// GSTIN, Opening Balance. frmExcelExportWizard writes the same headers.
    /// </summary>
    public class ImportAccountOperations
    {
        #region Constants

        /// <summary>
        /// Column order used by the export. ReadAccounts does not depend on it, since it finds
        /// columns by normalised header text.
        /// </summary>
        public static readonly string[] Headers = { "Account Name", "Alias", "Address1", "Address2", "City", "Pin Code", "Phone", "Email", "GSTIN", "Opening Balance" };

        #endregion

        #region Private Fields

        /// <summary>
        /// The three ids are handed unchanged to every business-layer object that Import creates.
        /// </summary>
        private readonly Guid userId;
        private readonly Guid businessId;
        private readonly Guid yearId;

        #endregion

        #region Constructor

        public ImportAccountOperations(Guid userId, Guid businessId, Guid yearId)
        {
            this.userId = userId;
            this.businessId = businessId;
            this.yearId = yearId;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The rows below the header row (headerRow, from startColumn) that carry an account name.
        /// </summary>
        public static List<ImportAccountEntity> ReadAccounts(string fileName, string sheetName, int headerRow, int startColumn)
        {
            var accounts = new List<ImportAccountEntity>();
            using (SLDocument document = new SLDocument(fileName, sheetName))
            {
                SLWorksheetStatistics stats = document.GetWorksheetStatistics();
                // A header row or start column below 1 means the first used row or column, taken
                // from the sheet statistics.
                if (headerRow < 1)
                {
                    headerRow = stats.StartRowIndex;
                }
                if (startColumn < 1)
                {
                    startColumn = stats.StartColumnIndex;
                }

                // Keys are normalised headers, so 'Opening Balance' becomes 'openingbalance'; the
                // comparer also ignores case, although Normalise already lowercases.
                var columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int col = startColumn; col <= stats.EndColumnIndex; col++)
                {
                    string header = Normalise(document.GetCellValueAsString(headerRow, col));
                    // Blank headers are skipped. When two headers normalise alike, the leftmost
                    // column keeps the key.
                    if (header.Length > 0 && !columns.ContainsKey(header))
                    {
                        columns.Add(header, col);
                    }
                }
                // A plain 'Name' header stands in for 'Account Name' when that one is absent.
                if (!columns.ContainsKey("accountname") && columns.ContainsKey("name"))
                {
                    columns.Add("accountname", columns["name"]);
                }
                if (!columns.ContainsKey("accountname"))
                {
                    throw new InvalidOperationException(string.Format("Row {0} has no 'Account Name' column.", headerRow));
                }

                // Data starts on the row after the header and runs to the last used row. A row
                // whose name cell is blank is skipped whatever its other cells hold.
                for (int row = headerRow + 1; row <= stats.EndRowIndex; row++)
                {
                    string name = Cell(document, columns, row, "accountname");
                    if (name.Length == 0)
                    {
                        continue;
                    }
                    decimal opening;
                    // The result of TryParse is ignored: on failure opening stays 0, so a text
                    // such as 'n/a' imports with no opening balance.
                    decimal.TryParse(Cell(document, columns, row, "openingbalance"), out opening);
                    // Address1 wins. An 'Address' column is used only for rows whose Address1 cell
                    // is empty or whose sheet has no Address1 column.
                    string address1 = Cell(document, columns, row, "address1");
                    accounts.Add(new ImportAccountEntity
                    {
                        RowIndex = row,
                        AccountName = name,
                        Alias = Cell(document, columns, row, "alias"),
                        Address1 = address1.Length > 0 ? address1 : Cell(document, columns, row, "address"),
                        Address2 = Cell(document, columns, row, "address2"),
                        City = Cell(document, columns, row, "city"),
                        PinCode = Cell(document, columns, row, "pincode"),
                        Phone = Cell(document, columns, row, "phone"),
                        Email = Cell(document, columns, row, "email"),
                        GSTIN = Cell(document, columns, row, "gstin"),
                        OpeningBalance = opening
                    });
                }
            }
            return accounts;
        }

        /// <summary>
        /// Adds each account as a buyer (sundry debtor) or a supplier (sundry creditor). Accounts
        /// that cannot be added, such as a name already present, keep the reason in Remark. Returns
        /// the number added.
        /// </summary>
        public int Import(List<ImportAccountEntity> accounts, bool buyers, DateTime openingDate)
        {
            // The group is looked up once for the whole list. Without it nothing is added, and the
            // exception reaches the caller.
            var groupOperations = new AccountGroupOperationsBAL(this.userId, this.businessId, this.yearId);
            AccountGroupEntity group = groupOperations.GetAccountGroupBySystemDefinedId(buyers ? AccountGroupSystemIdEnum.SundryDebtors : AccountGroupSystemIdEnum.SundryCreditors);
            if (group == null)
            {
                throw new InvalidOperationException(string.Format("The business has no {0} group.", buyers ? "Sundry Debtors" : "Sundry Creditors"));
            }
            // Buyers get the debtor type and a debit opening balance; suppliers get the creditor
            // type and a credit one. The same amount type is passed in both amount-type arguments.
            short accountTypeId = (short)(buyers ? AccountTypeEnum.Debtor : AccountTypeEnum.Creditor);
            AmountTypeEnum openingType = buyers ? AmountTypeEnum.Dr : AmountTypeEnum.Cr;
            int added = 0;

            foreach (ImportAccountEntity account in accounts)
            {
                // Each row is handled on its own: any exception, including one from the duplicate
                // check, is kept in that row's Remark, and the loop goes on with the next row.
                try
                {
                    // A new business object is created and disposed for each row rather than
                    // shared across the list.
                    using (var accountOperations = new AccountOperationsBAL(this.userId, this.businessId, this.yearId))
                    {
                        // The check is given both the name and the alias. A match skips the row
                        // without counting it.
                        if (accountOperations.IsDuplicateAccountName(Guid.Empty, account.AccountName, account.Alias))
                        {
                            account.Remark = "Already exists";
                            continue;
                        }
                        accountOperations.AddDebtorsCreditors(group.GroupId, account.AccountName, account.Alias, accountTypeId, (short)DivisionStatusTypeEnum.Active, null,
                            account.OpeningBalance, openingDate, openingType, 0, openingType,
                            account.Address1, account.Address2, account.City, null, null, account.Phone, string.Empty, account.Email,
                            account.PinCode, string.Empty, string.Empty, false, 0, 0, 0, true,
                            string.Empty, false, string.Empty, string.Empty, string.Empty,
                            false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                            string.Empty, account.GSTIN, null, false, string.Empty, string.Empty, true);
                    }
                    // Reached only when AddDebtorsCreditors returns without throwing; duplicates
                    // leave through continue before this.
                    account.Remark = "Added";
                    added++;
                }
                catch (Exception ex)
                {
                    account.Remark = ex.Message;
                }
            }
            return added;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Keeps letters and digits only and lowercases them, so 'Pin Code', 'PIN-CODE' and
        /// 'pincode' all give 'pincode'; null gives an empty string.
        /// </summary>
        private static string Normalise(string header)
        {
            return new string((header ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant();
        }

        private static string Cell(SLDocument document, Dictionary<string, int> columns, int row, string key)
        {
            int col;
            // A column the sheet lacks, or a null cell value, gives an empty string. Values are
            // trimmed, so a cell of spaces counts as blank.
            return columns.TryGetValue(key, out col) ? (document.GetCellValueAsString(row, col) ?? string.Empty).Trim() : string.Empty;
        }

        #endregion
    }
}

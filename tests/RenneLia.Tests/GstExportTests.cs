/*
 * Drives the GSTR-1 export end to end against the shared program database. The constructor logs in
 * on the test date. The test then sets the company's state and GSTIN, switches the sales voucher
 * type to GST, saves one taxed sale to a new registered buyer, builds a blank workbook and runs
 * the export over January 2027. The workbook is reopened to check the b2b row field by field, and
 * the JSON file the export leaves in the same folder is checked for both GSTINs. The helpers only
 * put data in place, so they must all run before the export, which reads the company, buyer and
 * sale from the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.UserBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Menu;
using RenneLia.Utility.ImportExportData.Classes.GSTROperations;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The GSTR-1 export as frmGSTR1Export runs it: the sales of a month written into the workbook
    /// the user chose, read back cell by cell.
    /// </summary>
    [Collection("program database")]
    public class GstExportTests
    {
        // A month no other test sells in.
        private static readonly DateTime Dated = new DateTime(2027, 1, 12);
        /// <summary>
        /// Both GSTINs are searched for verbatim in the JSON, and the buyer's is also expected in
        /// the first b2b column, so each must be written exactly as here.
        /// </summary>
        private const string CompanyGstin = "27AAACS1234F1Z5";
        private const string BuyerGstin = "27AAACB5678K1Z3";

        private readonly ProgramDatabase database;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts logged in with Dated;
        /// the database fixture is shared by the whole collection.
        /// </summary>
        public GstExportTests(ProgramDatabase database)
        {
            this.database = database;
            database.LogIn(Dated);
        }

        private int Maharashtra()
        {
            // Looks the state up by name, ignoring case, among India's states; First throws if
            // there is no such state, failing the test before any data is written.
            return new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetStates((short)Enums.CountryIdEnum.India).First(s => s.StateName.Equals("Maharashtra", StringComparison.OrdinalIgnoreCase)).StateId;
        }

        /// <summary>
        /// The company's state and GSTIN entered in the company window and saved through its update path.
        /// </summary>
        private void SetCompanyStateAndGstin(int stateId)
        {
            // The saved business is read first so that every field is written back unchanged
            // except the state, the GSTIN and the cleared CST, PAN and TIN numbers. The GSTIN
            // travels in LstVatNo, and a null ManageInventory is sent as true.
            BusinessConfigurationEntity business = new BusinessOperationsBAL().GetBusiness(database.BusinessId);
            new BusinessOperationsBAL().UpdateBusinessDetails(new BusinessConfigAddUpdateEntity
            {
                BusinessId = database.BusinessId,
                BusinessType = business.BusinessTypeId,
                BusinessName = business.BusinessName,
                Address1 = business.Address1,
                Address2 = business.Address2,
                City = business.City,
                StateId = stateId,
                PinCode = business.PinZipCode,
                CountryId = business.CountryId,
                Phone1 = business.Phone1,
                Phone2 = business.Phone2,
                License1 = business.License1,
                License2 = business.License2,
                LstVatNo = CompanyGstin,
                CstNo = string.Empty,
                EmailId = business.EmailId,
                PanNo = string.Empty,
                TinNo = string.Empty,
                Website = business.Website,
                MantainInventory = business.ManageInventory ?? true,
                DateFormat = business.DateFormat,
                AmountDecimalPlaces = business.AmountDecimalPlaces,
                BusinessTaxType = business.BusinessTaxType,
                ApplyCompositionGST = business.ApplyCompositionGST
            });
        }

        /// <summary>
        /// A registered buyer: the debtor saved as ctlAccount saves it, with its state and GSTIN.
        /// </summary>
        private static Guid AddRegisteredBuyer(string name, int stateId)
        {
            // The debtor goes under the group found by its system-defined id, so the lookup does
            // not depend on the group's display name.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            // Arguments are positional; BuyerGstin is the only GSTIN passed. The state id is the
            // same one the company is given, so the buyer sits in the company's state, and the
            // call returns the new account's id.
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, name, name, (short)Enums.AccountTypeEnum.Debtor, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "4 Station Road", string.Empty, "Pune", stateId,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, BuyerGstin, null, false, string.Empty, string.Empty, false);
        }

        /// <summary>
        /// The workbook a user picks in the export window: the offline tool's sheets, four header rows each.
        /// </summary>
        private static string Template()
        {
            // Each call gets its own folder named by a fresh Guid, because the export writes its
            // JSON beside the workbook under a fixed name that would otherwise be shared between
            // runs.
            string file = Path.Combine(TestDatabase.Folder, "gstr1-" + Guid.NewGuid().ToString("N"), "GSTR1.xlsx");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var workbook = new XLWorkbook())
            {
                foreach (string sheet in new[] { "b2b", "b2cl", "b2cs", "cdnr", "cdnur", "exemp", "at", "atadj", "hsn" })
                {
                    // Writing into row 4 creates each sheet with rows 1 to 4 taken, so the
                    // export's data is read back from row 5.
                    workbook.Worksheets.Add(sheet).Cell(4, 1).Value = "Header";
                }
                workbook.SaveAs(file);
            }
            return file;
        }

        [Fact]
        public void AMonthsGstSaleToARegisteredBuyerIsWrittenToTheB2BSheet()
        {
            int stateId = Maharashtra();
            // The company and the buyer get the same state id, so the sale is within the state and
            // the b2b place of supply is expected as that state.
            SetCompanyStateAndGstin(stateId);
            // A GST business's sales voucher type carries the GST tax type, as set in the voucher type screen.
            var system = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var salesType = system.GetVoucherType((short)Enums.VoucherTypeEnum.Sales);
            // Everything except the GST tax type is passed back as read, so only the sales series'
            // tax type changes; StartNumber is narrowed to int for the call.
            system.SaveVoucherType(salesType.VoucherTypeId, salesType.ParentVoucherTypeId, salesType.VoucherTypeName, salesType.Prefix, salesType.Sufix,
                (int)salesType.StartNumber, true, (short)Enums.DutyTaxTypeEnum.GST, false, null, null, null, false);

            Guid batchId, godownId;
            // The batch and godown come back through out parameters so that the sale can draw on
            // the stock just added.
            Guid productId = StockTests.AddProduct("Gstr Steel Kadai 2L", 10, 400, out batchId, out godownId);
            Guid buyer = AddRegisteredBuyer("Gstr Kitchen Mart", stateId);
            var taxAccounts = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxAccounts();
            // Single throws unless exactly one tax account has each name.
            Guid cgst = taxAccounts.Single(a => a.AccountName == "Output CGST").AccountId;
            Guid sgst = taxAccounts.Single(a => a.AccountName == "Output SGST").AccountId;
            // Two kadais at 500 with 18% GST within the state, built as ctlSales builds a taxed bill.
            SalesSaveEntity sale = StockTests.SaleOf(buyer, productId, batchId, godownId, 2, 500);
            sale.voucherTypeId = salesType.VoucherTypeId;
            sale.invoiceDate = Dated;
            // Traced: 2 × 500 = 1000 taxable, and 18% of it is 180, split 90 CGST and 90 SGST, for
            // a total of 1180. The header, breakup and line all carry these figures, and the b2b
            // row is expected to show 1180 as the invoice value and 1000 as the taxable value.
            sale.totalTaxAmount = 180;
            sale.grandTotal = 1180;
            sale.taxBreakup = new Dictionary<Guid, decimal> { { cgst, 90 }, { sgst, 90 } };
            SalesLineItemEntity line = sale.lstSalesLineitem[0];
            line.Tax = 18;
            line.TaxAmount = 180;
            Guid salesId = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);
            // The invoice number is read back after saving because AddSales returns only the id,
            // and the entity built here carries no number.
            string invoiceNumber = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(salesId).InvoiceNumber;

            string workbook = Template();
            // As frmGSTR1Export.Export: the month, the till date taking the whole day, no turnover entered.
            var export = new GSTR1ExportOperations(new DateTime(2027, 1, 1), new DateTime(2027, 2, 1).AddTicks(-1), workbook,
                database.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId, 0, 0);
            export.GenerateGSRTR1();

            // The buyer was saved with a state, so no B2B row is expected to lack one.
            Assert.Equal(0, export.MissingB2BState);
            using (var read = new XLWorkbook(workbook))
            {
                IXLWorksheet b2b = read.Worksheet("b2b");
                // Row 5 is the first row under the four header rows. Columns 1 to 6 are expected
                // to hold the GSTIN, buyer name, invoice number, date, invoice value and place of
                // supply; column 11 holds the rate and column 12 the taxable value.
                Assert.Equal(BuyerGstin, b2b.Cell(5, 1).GetString());
                Assert.Equal("Gstr Kitchen Mart", b2b.Cell(5, 2).GetString());
                Assert.Equal(invoiceNumber, b2b.Cell(5, 3).GetString());
                Assert.Equal(Dated.ToString("dd-MMM-yyyy"), b2b.Cell(5, 4).GetString());
                Assert.Equal(1180d, b2b.Cell(5, 5).GetDouble());
                Assert.Equal("27-Maharashtra", b2b.Cell(5, 6).GetString());
                Assert.Equal(18d, b2b.Cell(5, 11).GetDouble());
                Assert.Equal(1000d, b2b.Cell(5, 12).GetDouble());
                // Only the one sale of the month.
                Assert.True(b2b.Cell(6, 1).IsEmpty());
                // A registered buyer's sale must not also appear among the B2C small sales.
                Assert.True(read.Worksheet("b2cs").Cell(5, 1).IsEmpty());
            }
            // The return's JSON file is written beside the workbook, for the company's GSTIN.
            string json = File.ReadAllText(Path.Combine(Path.GetDirectoryName(workbook), "GSTR1_JSON_Return_File.json"));
            Assert.Contains(CompanyGstin, json);
            Assert.Contains(BuyerGstin, json);
        }
    }
}

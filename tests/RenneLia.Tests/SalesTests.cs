/*
 * Saves sales through StockTests.Sell and SalesOperationsBAL.AddUpdateSales. It checks the saved
 * bill, the customer and sales account balances, and the batch stock. Balance reads an account's
 * balance from the ledger summary over the whole year, and other test classes use it too. The
 * alteration and re-save tests pass the same ids a loaded bill carries, so the save must replace
 * the earlier postings rather than add a second set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Reports;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Menu;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Sales bills saved as ctlSales saves them (a new bill through the SQL helper BAL, an altered
    /// one through SalesOperationsBAL.AddUpdateSales), read back as the sales screen loads them and
    /// through the account ledger summary the ledger report reads.
    /// </summary>
    [Collection("program database")]
    public class SalesTests
    {
        /// <summary>
        /// The login date for every test in this class.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 8, 5);

        public SalesTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// An account's balance over the whole financial year, taken from the ledger summary; 0
        /// when the summary has no row for the account. Debits come out positive and credits
        /// negative, as the 400 and -400 below show.
        /// </summary>
        internal static decimal Balance(Guid accountId)
        {
            var summary = new AccountLedgerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetLedgerSummary(null, GlobalVariables.YearStartDate, GlobalVariables.YearEndDate).FirstOrDefault(f => f.AccountId == accountId);
            return summary != null ? summary.Balance : 0;
        }

        [Fact]
        public void ANewSaleIsSavedWithItsLinesAndPostedToTheCustomerAndSalesAccounts()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Sales Green Tea 250g", 20, 60, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Sales Tea Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // Taken before the sale, because other tests post to the same sales account.
            decimal salesAccountBefore = Balance(SettingVariables.Sales.DefaultSalesAccountId);

            // 4 at 100 makes a bill of 400.
            Guid salesId = StockTests.Sell(customer, productId, batchId, godownId, 4, 100);

            SaleEntity sale = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(salesId);
            Assert.Equal(customer, sale.CustomerId);
            Assert.Equal(400m, sale.GrandTotal);
            // A bill saved with no number takes the next number of its series.
            Assert.False(string.IsNullOrEmpty(sale.InvoiceNumber));
            // Assert.Single fails if the bill was saved with more than one line.
            SalesLineItemEntity line = Assert.Single(sale.SalesLineItems);
            Assert.Equal(productId, line.ProductId);
            Assert.Equal(batchId, line.BatchId);
            Assert.Equal(4m, line.Quantity);
            Assert.Equal(100m, line.SalesRate);

            // The customer is debited 400 and the sales account credited 400, which shows as a
            // change of -400. The batch goes from 20 to 16.
            Assert.Equal(400m, Balance(customer));
            Assert.Equal(-400m, Balance(SettingVariables.Sales.DefaultSalesAccountId) - salesAccountBefore);
            Assert.Equal(16m, StockTests.BatchStock(batchId, godownId));
        }

        [Fact]
        public void AnAlteredSaleRepostsItsLedgerAndStockInsteadOfAddingToThem()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Sales Honey 500g", 20, 150, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Sales Honey Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // First saved as 4 at 250 = 1000.
            Guid salesId = StockTests.Sell(customer, productId, batchId, godownId, 4, 250);
            SaleEntity saved = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(salesId);

            // As ctlSales saves a loaded bill: its id, its number and the loaded line's id.
            SalesSaveEntity altered = StockTests.SaleOf(customer, productId, batchId, godownId, 6, 250);
            // Carrying the sale's id, number and line id makes this save an alteration of the same
            // bill.
            altered.salesId = salesId;
            altered.invoiceNumber = saved.InvoiceNumber;
            altered.lstSalesLineitem[0].Id = saved.SalesLineItems.Single().Id;
            Guid alteredId = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdateSales(altered);

            // The same id comes back, so no new bill was made.
            Assert.Equal(salesId, alteredId);
            SaleEntity sale = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(salesId);
            Assert.Equal(1500m, sale.GrandTotal);
            Assert.Equal(6m, Assert.Single(sale.SalesLineItems).Quantity);
            // 6 x 250 = 1500 replaces the 1000 rather than adding up to 2500. The stock is 20 - 6
            // = 14, not 20 - 4 - 6 = 10.
            Assert.Equal(1500m, Balance(customer));
            Assert.Equal(14m, StockTests.BatchStock(batchId, godownId));
        }

        [Fact]
        public void ASaleSavedAgainKeepsThePostingOfItsExpense()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Sales Mango Jam 200g", 10, 80, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Sales Jam Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid carrier = StockTests.AddParty("Sales Jam Carrier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            // A freight of 100 charged on the bill, kept under its id as the loaded bill keeps it.
            SalesSaveEntity sale = StockTests.SaleOf(customer, productId, batchId, godownId, 2, 200);
            // The expense has a fixed id, as a loaded bill's expense has, so the second save can
            // match it.
            sale.salesExpenceList.Add(new PurchaseSalesExpenceEntity { Id = Guid.NewGuid(), AccountId = carrier, Amount = 100 });
            sale.expensesTotal = 100;
            // 2 x 200 = 400 of goods plus 100 freight makes 500.
            sale.grandTotal += 100;

            // The first save returns the new id. It is stored on the entity, so the second save
            // alters the same bill.
            sale.salesId = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdateSales(sale);
            new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdateSales(sale);

            // The carrier is credited 100 once; a second posting would show as -200.
            Assert.Equal(-100m, Balance(carrier));
        }
    }
}

/*
 * Saves a sales return through SalesReturnOperationsBAL with the values the return screen sends.
 * It then checks the return through the business layer, the batch stock and the customer's ledger
 * balance. ReturnSale builds the header and its one untaxed line from a quantity and a rate, so
 * every total equals quantity times rate. The product, the party and the sale that comes before
 * the return are made with StockTests helpers. The balance comes from SalesTests.Balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Menu;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A sales return saved as ctlSalesReturn saves it, and its effect on the stock of the batch
    /// and on what the customer owes.
    /// </summary>
    [Collection("program database")]
    public class ReturnTests
    {
        /// <summary>
        /// The date this class logs in at; each return is also dated with it.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 9, 1);

        /// <summary>
        /// xUnit makes a new instance for each test, so each test logs in first.
        /// </summary>
        public ReturnTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// An untaxed return of one line, with the entity and lines ctlSalesReturn.Save builds.
        /// </summary>
        private static Guid ReturnSale(Guid customerId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate)
        {
            // The business's sales return voucher types. The first one is used, or the enum's own
            // value when the list is empty.
            var types = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherTypes(Enums.VoucherTypeEnum.SalesReturn);
            // With no tax, discount or round-off, every total is this product. In the test below
            // that is 2 x 500 = 1000.
            decimal amount = quantity * rate;
            // The header's totals all equal amount and its tax breakup is empty. Its number is SR-
            // followed by the quantity, so SR-2 in the test below.
            var salesReturn = new SalesReturnEntity
            {
                SalesReturnId = Guid.Empty,
                VoucherTypeId = types.Count > 0 ? types[0].VoucherTypeId : (short)Enums.VoucherTypeEnum.SalesReturn,
                InvoiceDate = Dated,
                InvoiceNumber = "SR-" + quantity,
                CustomerId = customerId,
                SalesReturnAccountId = SettingVariables.SalesReturn.DefaultSalesReturnAccountId,
                DiscountAccountId = SettingVariables.SalesReturn.DefaultDiscountAccountId,
                RoundOffAccountId = SettingVariables.SalesReturn.DefaultRoundOffAccountId,
                BillDiscount = 0,
                RoundOffAmount = 0,
                GrandTotal = amount,
                LineItemTotal = amount,
                LineItemTaxAmount = 0,
                LineItemDiscountAmount = 0,
                Narration = string.Empty,
                TaxBreakup = new Dictionary<Guid, decimal>(),
                ReturnReasonId = 1
            };
            // The line names the batch and godown the goods go back into. Amount, LineItemAmount
            // and TaxableValue all hold the same untaxed amount.
            var line = new SalesReturnLineItemEntity
            {
                ProductId = productId,
                SerialNumber = 1,
                BatchId = batchId,
                GodownId = godownId,
                Quantity = quantity,
                SalesRate = rate,
                Tax = 0,
                TaxAmount = 0,
                Discount1 = 0,
                Discount1Amount = 0,
                LineItemAmount = amount,
                TaxableValue = amount,
                Amount = amount
            };
            // Returns the saved return's id, which the test reloads with Get.
            return new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .AddUpdate(salesReturn, new List<SalesReturnLineItemEntity> { line });
        }

        [Fact]
        public void TheReturnScreensOfferTheCompanysDefaultReturnAccounts()
        {
            // The return screens and their settings list these accounts; the defaults a new company
            // is given must be among them.
            var accounts = new BAL.Masters.AccountMastersBAL.AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Each default account must be listed, and under the name a new company is given.
            Assert.Contains(accounts.GetSalesReturnAccounts(), a => a.AccountId == SettingVariables.SalesReturn.DefaultSalesReturnAccountId && a.AccountName == "Sales Return Account");
            Assert.Contains(accounts.GetPurchaseReturnAccounts(), a => a.AccountId == SettingVariables.PurchaseReturn.DefaultPurReturnAccountId && a.AccountName == "Purchase Return Account");
        }

        [Fact]
        public void ASalesReturnPutsTheGoodsBackInStockAndReducesWhatTheCustomerOwes()
        {
            Guid batchId, godownId;
            // The batch starts with 10, as the 7 left after selling 3 shows.
            Guid productId = StockTests.AddProduct("Return Olive Oil 1l", 10, 400, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Return Oil Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // Selling 3 at 500 leaves 7 in the batch and puts 1500 on the customer.
            StockTests.Sell(customer, productId, batchId, godownId, 3, 500);
            Assert.Equal(7m, StockTests.BatchStock(batchId, godownId));

            // Returns 2 of the 3 at the sale price.
            Guid returnId = ReturnSale(customer, productId, batchId, godownId, 2, 500);

            // Read back through the business layer, so the test checks what was stored and not
            // what was sent.
            var saved = new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(returnId);
            Assert.Equal(customer, saved.CustomerId);
            Assert.Equal(1000m, saved.GrandTotal);
            // The 2 returned go back into the same batch and godown: 7 + 2 = 9.
            Assert.Equal(9m, StockTests.BatchStock(batchId, godownId));
            // The return is credited to the customer: of the 1500 owed, 500 remain.
            Assert.Equal(500m, SalesTests.Balance(customer));
        }
    }
}

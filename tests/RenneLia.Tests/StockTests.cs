/*
 * Checks that a product's batch stock in its default godown moves with each voucher. The opening
 * saved with the product sets it, an untaxed purchase adds to it and an untaxed sale takes from
 * it. The helpers build the same arguments the product, account, purchase and sales screens hand
 * their BAL classes. They read the user, business and year from GlobalVariables, so the
 * constructor's log-in must run before any of them. AddProduct, AddParty, SaleOf, Sell and
 * BatchStock are internal, and StockValueAndGstrTests reuses some of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Menu;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A product's stock after its opening, a purchase (saved as ctlPurchase saves it) and a sale
    /// (saved as ctlSales saves a new bill), read as the sales screen reads the batch stock.
    /// </summary>
    [Collection("program database")]
    public class StockTests
    {
        /// <summary>
        /// Date of the purchase and sale, and the date the log-in is made on; xUnit builds a new
        /// instance for each test, so the log-in runs again before every test.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 7, 10);

        /// <summary>
        /// xUnit passes in the fixture of the "program database" collection, and all test classes
        /// in that collection share one database.
        /// </summary>
        public StockTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// A product with one batch and its opening stock in the default godown, as ctlProduct
        /// saves it (no batch column: the batch number is "-").
        /// </summary>
        internal static Guid AddProduct(string name, decimal openingQuantity, decimal purchaseRate, out Guid batchId, out Guid godownId)
        {
            // The opening stock goes to the business's default godown, and the caller gets that
            // godown id back to post vouchers to it and to read its stock.
            godownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            // Any existing product group will do; First() throws when the business has none.
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            Guid productId = Guid.NewGuid();
            // Quantity times rate, e.g. 5 x 50 = 250, fills the opening's totals, the batch amount
            // and the product's opening value argument.
            decimal amount = openingQuantity * purchaseRate;
            // One opening of a single batch; its sales rate is twice the purchase rate, 100 for a
            // rate of 50, the rate the stock test later sells at.
            var opening = new ProductOpeningEntity
            {
                BusinessId = GlobalVariables.BusinessId,
                IsEstimate = false,
                VoucherTypeId = 7,
                YearId = GlobalVariables.YearId,
                GrandTotal = amount,
                LineItemTotal = amount,
                BatchOpening = new List<ProductBatchOpeningEntity>
                {
                    new ProductBatchOpeningEntity
                    {
                        OpeningId = Guid.NewGuid(),
                        ProductId = productId,
                        BatchNumber = "-",
                        GodownId = godownId,
                        OpeningQuantity = openingQuantity,
                        PurchaseRate = purchaseRate,
                        SalesRate = purchaseRate * 2,
                        Amount = amount,
                        OpeningDate = GlobalVariables.YearStartDate
                    }
                }
            };
            var products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The BAL gives a new product its own id, which the screen keeps.
            productId = products.AddUpdateProduct(productId, name, name, null, null, null, null, groupId, string.Empty, string.Empty, 0, 0, true, true, null, null, null,
                0, 0, 0, 0, false, false, false, false, false, 1, null, null, 0, true, true, amount, null, 0, 0, 0, string.Empty, false, 0,
                opening, GlobalVariables.YearStartDate, new List<ProductAliasEntity>());
            // Single() throws unless exactly one batch opening is stored for the product, which
            // also checks that the batch above was saved; its id is what purchases, sales and
            // stock reads refer to.
            batchId = products.GetProductBatchOpening(productId).Single().BatchId;
            return productId;
        }

        /// <summary>
        /// Returns the new account's id; state, GSTIN and dealer type are optional, so a party
        /// saved with the defaults has no GSTIN and no dealer type.
        /// </summary>
        internal static Guid AddParty(string name, Enums.AccountGroupSystemIdEnum group, Enums.AccountTypeEnum type, int? stateId = null, string gstin = "", Enums.DealerTaxTypeEnum? dealerType = null)
        {
            // As ctlAccount saves a new debtor or creditor with no opening balance.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(group).GroupId;
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, name, name, (short)type, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "1 Mill Road", string.Empty, "Pune", stateId,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, gstin, (short?)dealerType, false, string.Empty, string.Empty, false);
        }

        /// <summary>
        /// Takes the first voucher type under the parent type, and falls back to the parent's own
        /// enum value when the business defines none, so a purchase or sale always has a type id to
        /// save.
        /// </summary>
        private static short FirstVoucherType(Enums.VoucherTypeEnum parent)
        {
            var types = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherTypes(parent);
            return types.Count > 0 ? types[0].VoucherTypeId : (short)parent;
        }

        /// <summary>
        /// An untaxed purchase of one line, with the arguments ctlPurchase.Save hands the BAL.
        /// </summary>
        private static Guid Purchase(Guid supplierId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate, string number)
        {
            // With no tax, discount or expense, the line's amount, total and taxable value and the
            // bill's totals all equal quantity times rate, e.g. 10 x 50 = 500 in the test.
            decimal amount = quantity * rate;
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(),
                SerialNumber = 1,
                ProductId = productId,
                BatchId = batchId,
                GodownId = godownId,
                Quantity = quantity,
                PurchaseRate = rate,
                Amount = amount,
                TotalAmount = amount,
                TaxableValue = amount,
                Discount1 = 0,
                Tax = 0
            };
            // Passes Guid.Empty as the purchase id, as for a new bill, together with the bill
            // number given, and returns the id AddUpdatePurchase gives back.
            return new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, FirstVoucherType(Enums.VoucherTypeEnum.Purchase), 0, Dated, number, null, string.Empty, supplierId, string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, amount, 0, 0, string.Empty, false, false, amount, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
        }

        /// <summary>
        /// An untaxed sale of one line, built as ctlSales.Save builds a bill.
        /// </summary>
        internal static SalesSaveEntity SaleOf(Guid customerId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate)
        {
            // Quantity times rate, e.g. 4 x 100 = 400, fills the line amount, the taxable value,
            // the line item total and the grand total, while the tax fields stay zero.
            decimal amount = quantity * rate;
            // Every list and tax breakup is set to an empty collection and the invoice number to
            // an empty string; StockValueAndGstrTests.Sell changes the date, tax and breakups on
            // the entity returned here before saving it.
            return new SalesSaveEntity
            {
                salesId = Guid.Empty,
                voucherTypeId = FirstVoucherType(Enums.VoucherTypeEnum.Sales),
                invoiceDate = Dated,
                invoiceNumber = string.Empty,
                customerId = customerId,
                salesAccountId = SettingVariables.Sales.DefaultSalesAccountId,
                lineItemTotal = amount,
                grandTotal = amount,
                discountAccountId = SettingVariables.Sales.DefaultDiscountAccountId,
                roundOffAccountId = SettingVariables.Sales.DefaultRoundOffAccountId,
                narration = string.Empty,
                doctorName = string.Empty,
                refNumber = string.Empty,
                salesExpenceList = new List<PurchaseSalesExpenceEntity>(),
                taxBreakup = new Dictionary<Guid, decimal>(),
                tax2Breakup = new Dictionary<Guid, decimal>(),
                tax3Breakup = new Dictionary<Guid, decimal>(),
                advanceAdjustmentListEntities = new List<AdvanceAdjustmentEntity>(),
                lstSalesLineitem = new List<SalesLineItemEntity>
                {
                    new SalesLineItemEntity
                    {
                        ProductId = productId,
                        SerialNumber = 1,
                        BatchId = batchId,
                        GodownId = godownId,
                        Quantity = quantity,
                        SalesRate = rate,
                        LineItemAmount = amount,
                        TaxableValue = amount,
                        Tax = 0,
                        TaxAmount = 0
                    }
                }
            };
        }

        /// <summary>
        /// Saves a new bill the way ctlSales' save worker saves one.
        /// </summary>
        internal static Guid Sell(Guid customerId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate)
        {
            // Returns the id that AddSales gives back for the saved bill.
            return new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .AddSales(SaleOf(customerId, productId, batchId, godownId, quantity, rate));
        }

        /// <summary>
        /// Reads the stock of one batch in one godown from GetBatchTotalStock; the conversion ratio
        /// it also returns is not needed here.
        /// </summary>
        internal static decimal BatchStock(Guid batchId, Guid godownId)
        {
            decimal conversionRatio;
            return new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetBatchTotalStock(batchId, godownId, out conversionRatio);
        }

        /// <summary>
        /// Takes one batch through an opening of 5, a purchase of 10 and a sale of 4, and checks
        /// the stock after each step: 5, then 5 + 10 = 15, then 15 - 4 = 11.
        /// </summary>
        [Fact]
        public void StockIsTheOpeningPlusThePurchaseLessTheSale()
        {
            Guid batchId, godownId;
            Guid productId = AddProduct("Stock Basmati Rice 5kg", 5, 50, out batchId, out godownId);
            Assert.Equal(5m, BatchStock(batchId, godownId));

            // The supplier is saved as a creditor under Sundry Creditors, and the customer below
            // as a debtor under Sundry Debtors.
            Guid supplier = AddParty("Stock Rice Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            Purchase(supplier, productId, batchId, godownId, 10, 50, "STK-P-1");
            Assert.Equal(15m, BatchStock(batchId, godownId));

            Guid customer = AddParty("Stock Rice Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Sell(customer, productId, batchId, godownId, 4, 100);
            Assert.Equal(11m, BatchStock(batchId, godownId));
        }
    }
}

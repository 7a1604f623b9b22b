/*
 * Imports marketplace refunds and returns as sales-return vouchers, and passes every other
 * transaction on to the sales import it extends. GetVoucherTypes offers only SalesReturn voucher
 * types, and CheckExistingVoucherIds maps invoice numbers already saved as this business's sales
 * returns to their ids. SaveVoucher builds each return line from the inherited GetLineItem, adds
 * up the totals and hands the voucher to SalesReturnOperationsBAL.AddUpdate. The sales-return
 * account is taken from the settings, then from the business configuration, then from the first
 * sales-return account, and the save fails if none exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.ExternalRecordImportEntity;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.BAL.Vouchers.ImportBAL
{
    /// <summary>
    /// Imports marketplace refunds and returns as sales-return vouchers through
    /// SalesReturnOperationsBAL. Rows of a refunded invoice that are themselves sales (a shipment
    /// flagged with its refund) are saved as sales.
    /// </summary>
    public class ImportSalesReturnOperations : ImportSalesOperations
    {
        #region Constructor

        /// <summary>
        /// The user, business and year ids go to the base class and scope every BAL object this
        /// class creates later.
        /// </summary>
        public ImportSalesReturnOperations(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        #endregion

        #region Overrides

        public override ReadOnlyCollection<VoucherTypeEntity> GetVoucherTypes()
        {
            return new SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes(VoucherTypeEnum.SalesReturn);
        }

        public override Dictionary<string, Guid> CheckExistingVoucherIds(List<string> voucherNumbers)
        {
            // A null list becomes empty, and blanks and repeats are dropped so the query's
            // Contains list holds each number once: ["R1", "", "R1"] becomes ["R1"].
            List<string> numbers = voucherNumbers == null ? new List<string>() : voucherNumbers.Where(w => !string.IsNullOrEmpty(w)).Distinct().ToList();
            var dictionary = new Dictionary<string, Guid>();
            // The query is materialised with ToList inside this block, before the object returned
            // by InitDataEntity is disposed.
            using (InitDataEntity())
            {
                foreach (var row in DataEntity.SalesReturns.Where(w => w.BusinessId == BusinessId && numbers.Contains(w.InvoiceNumber))
                                   .Select(s => new { s.InvoiceNumber, s.SalesReturnId }).ToList())
                {
                    // Several sales returns of one business may share an invoice number, and the
                    // query has no ordering, so which id is kept is not fixed; this check stops
                    // Add from throwing on the second one.
                    if (!dictionary.ContainsKey(row.InvoiceNumber))
                    {
                        dictionary.Add(row.InvoiceNumber, row.SalesReturnId);
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Builds the sales return as the sales-return screen does (report amounts of refunds are
        /// negative and are taken as positive) and saves it; returns its id.
        /// </summary>
        protected override Guid SaveVoucher(SaleImportEntity sale)
        {
            // Comparison ignores case, so "refund" or "RETURN" match; any other type, including a
            // null one, is saved by the base class as a sale.
            if (string.Compare(sale.TransactionType, "Refund", true) != 0 && string.Compare(sale.TransactionType, "Return", true) != 0)
            {
                return base.SaveVoucher(sale);
            }
            Guid customerId = GetCustomerId(sale);
            // One dictionary is passed to every GetLineItem call and becomes the voucher's
            // TaxBreakup.
            var taxBreakup = new Dictionary<Guid, decimal>();
            var lineItems = new List<SalesReturnLineItemEntity>();
            decimal lineItemTotal = 0, lineTax = 0;
            // With null Products no lines are built and every total stays zero.
            foreach (SaleImportLineItemEntity item in sale.Products ?? new List<SaleImportLineItemEntity>())
            {
                // Sales line fields are copied across one by one, and both Amount and
                // LineItemAmount take the line's LineItemAmount.
                SalesLineItemEntity line = GetLineItem(sale, item, taxBreakup, VoucherTypeEnum.SalesReturn);
                lineItems.Add(new SalesReturnLineItemEntity
                {
                    BatchId = line.BatchId,
                    ProductId = line.ProductId,
                    GodownId = line.GodownId,
                    Quantity = line.Quantity,
                    SalesRate = line.SalesRate,
                    Amount = line.LineItemAmount,
                    LineItemAmount = line.LineItemAmount,
                    TaxableValue = line.TaxableValue,
                    Tax = line.Tax,
                    TaxAmount = line.TaxAmount,
                    TaxAccountId = line.TaxAccountId
                });
                // Two lines of 100 and 50 with taxes 18 and 9 give LineItemTotal 150 and tax 27; a
                // null TaxAmount counts as 0.
                lineItemTotal += line.LineItemAmount;
                lineTax += line.TaxAmount ?? 0;
            }

            // GrandTotal equals lineItemTotal with no tax added on top, the reason is always
            // Sales_Return, and the original invoice is the same invoice number dated at the order
            // date.
            var salesReturnEntity = new SalesReturnEntity
            {
                SalesReturnId = Guid.Empty,
                VoucherTypeId = sale.VoucherTypeId,
                InvoiceNumber = sale.InvoiceNumber,
                InvoiceDate = sale.InvoiceDate,
                CustomerId = customerId,
                SalesReturnAccountId = GetSalesReturnAccountId(),
                GrandTotal = lineItemTotal,
                LineItemTotal = lineItemTotal,
                LineItemTaxAmount = lineTax,
                TaxAmount = lineTax,
                TaxBreakup = taxBreakup,
                Narration = sale.Narration,
                IsInterstate = sale.IsInterStateSales,
                ReturnReasonId = (short)ReturnTypeEnum.Sales_Return,
                OriginalInvoiceNo = sale.InvoiceNumber,
                OriginalInvoiceDate = sale.OrderDate,
                SalesReturnAccountAddress = GetAddress(sale)
            };
            return new SalesReturnOperationsBAL(UserId, BusinessId, YearId).AddUpdate(salesReturnEntity, lineItems);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Guid.Empty at each step means not set, so the next source is tried.
        /// </summary>
        private Guid GetSalesReturnAccountId()
        {
            if (SettingVariables.SalesReturn.DefaultSalesReturnAccountId != Guid.Empty)
            {
                return SettingVariables.SalesReturn.DefaultSalesReturnAccountId;
            }
            // The business's sales-return settings, which the main program loads into
            // SettingVariables.
            var configuration = new RenneLia.BAL.BusinessBAL.ConfigManagerOperationsBAL(UserId, BusinessId, YearId).GetSalesReturnConfiguration();
            if (configuration != null && configuration.DefaultSalesReturnAccountId != Guid.Empty)
            {
                return configuration.DefaultSalesReturnAccountId;
            }
            // The first account returned is used; with none, the whole voucher save fails with
            // this exception.
            var account = new AccountOperationsBAL(UserId, BusinessId, YearId).GetSalesReturnAccounts().FirstOrDefault();
            if (account == null)
            {
                throw new Exception("The business has no sales return account.");
            }
            return account.AccountId;
        }

        #endregion
    }
}

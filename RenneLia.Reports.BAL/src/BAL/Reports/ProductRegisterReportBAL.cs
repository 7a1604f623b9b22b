/*
 * Builds read-only report rows by joining purchase, purchase return, sales and sales return
 * headers to their line items. The four register methods follow one product across all of its
 * batches within a date range. Each maps a matching line to a ProductRegisterEntity with the
 * trading party, rates, quantities, tax and batch details. The two detail methods instead list
 * every line of one supplier's purchases or one customer's sales as
 * ProductPurchaseSalesRegisterEntity rows. Each method opens its data access through
 * InitDataEntity, runs one join query filtered by the BusinessId and YearId held by the base
 * class, sorts it, and materializes it to a list inside the using block.
 */
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using RenneLia.Reports.Entities.InventoryReportEntity;
using RenneLia.Master.Account.Entities;
using RenneLia.DAL.ReportData.ReportEntities;


namespace RenneLia.BAL.Reports
{
    /// <summary>
    /// Every method limits rows to the business and financial year given at construction, so one
    /// instance never mixes businesses or years.
    /// </summary>
    public class ProductRegisterReportBAL : ReportBaseClass
    {
        /// <summary>
        /// The queries below read back only businessId and yearId, as BusinessId and YearId. userId
        /// is passed on to the base class and nothing in this class reads it.
        /// </summary>
        public ProductRegisterReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
        /// <summary>
        /// Lists every purchase line of the product for the current business and year. The product
        /// is matched through the line's batch, so all batches of the product are included.
        /// </summary>
        public ReadOnlyCollection<ProductRegisterEntity> GetProductPurchaseRegister(DateTime startDate, DateTime tillDate, Guid productId)
        {
            // The context is disposed when this block ends. ToList must run inside it, because a
            // deferred query that runs after disposal would throw.
            using (InitDataEntity())
            {
                // Wrapping the list keeps callers from adding or removing lines. If nothing
                // matches, the result is an empty collection, not null.
                return new ReadOnlyCollection<ProductRegisterEntity>(

                    (from p in DataEntity.Purchases
                     join d in DataEntity.PurchaseLineItems.Where(w => w.ProductBatch.ProductId == productId)
                         on p.PurchaseId equals d.PurchaseId
                     where p.BusinessId == BusinessId && p.YearId == YearId && p.InvoiceDate >= startDate && p.InvoiceDate <= tillDate
                     select new ProductRegisterEntity
                     {
                         // AccountId holds the supplier here and the customer in the sales
                         // registers. Consumers must read it together with the register type.
                         AccountId = p.SupplierId,
                         AccountName = p.Account.AccountName,
                         Amount = d.TotalAmount,
                         Dated = p.InvoiceDate,
                         Deal = d.Deal,
                         InvoiceNumber = p.InvoiceNumber,
                         MRP = d.MRP,
                         PurchaseRate = d.PurchaseRate,
                         Quantity = d.Quantity,
                         SalesRate = d.SalesRate,
                         BulkPurchaseRate = d.BulkPurchaseRate,
                         BulkQuantity = d.BulkQuantity,
                         BulkSalesRate = d.BulkSalesRate,
                         Tax = d.Tax,
                         VoucherId = p.VoucherId,
                         QuantityFormat = d.ProductBatch.Product.ProductOption.QuantityFormat,
                         BatchNumber = d.ProductBatch.BatchNumber,
                         ExpDate = d.ProductBatch.ExpDate,
                         VoucheTypeId = p.VoucherTypeId,
                         ColorName = d.ProductBatch.ColorMaster != null ? d.ProductBatch.ColorMaster.ColorName : "",
                         SizeName = d.ProductBatch.SizeMaster != null ? d.ProductBatch.SizeMaster.SizeName : ""
                     }).OrderBy(o => o.Dated).ThenBy(t => t.AccountName).ToList());
            }
        }
        /// <summary>
        /// Same shape as the purchase register, but it filters on ReturnDate and joins on
        /// PurchaseRetId.
        /// </summary>
        public ReadOnlyCollection<ProductRegisterEntity> GetProductPurchaseReturnRegister(DateTime startDate, DateTime tillDate, Guid productId)
        {
            // Like the purchase register, this method builds its list with ToList inside the using
            // block, so the query has run before the block ends.
            using (InitDataEntity())
            {
                // Only return lines whose batch belongs to productId take part in the join. A
                // return with no such line yields no row, and a return holding two batches of the
                // product yields two rows, one for each line.
                return new ReadOnlyCollection<ProductRegisterEntity>(

                    (from p in DataEntity.PurchaseReturns
                     join d in DataEntity.PurchaseReturnLineItems.Where(w => w.ProductBatch.ProductId == productId)
                         on p.PurchaseRetId equals d.PurchaseRetId
                     where p.BusinessId == BusinessId && p.YearId == YearId && p.ReturnDate >= startDate && p.ReturnDate <= tillDate
                     select new ProductRegisterEntity
                     {
                         // AccountId and AccountName come from the supplier, as in the purchase
                         // register. Dated and InvoiceNumber take the return's own ReturnDate and
                         // ReturnNumber, so the InvoiceNumber field carries a return number here.
                         // Amount is LineItemAmount, whereas the purchase register reads
                         // TotalAmount.
                         AccountId = p.SupplierId,
                         AccountName = p.Account.AccountName,
                         Amount = d.LineItemAmount,
                         Dated = p.ReturnDate,
                         Deal = d.Deal,
                         InvoiceNumber = p.ReturnNumber,
                         MRP = d.MRP,
                         PurchaseRate = d.PurchaseRate,
                         Quantity = d.Quantity,
                         SalesRate = d.SalesRate,
                         BulkPurchaseRate = d.BulkPurchaseRate,
                         BulkQuantity = d.BulkQuantity,
                         BulkSalesRate = d.BulkSalesRate,
                         Tax = d.Tax,
                         VoucherId = p.VoucherId,
                         QuantityFormat = d.ProductBatch.Product.ProductOption.QuantityFormat,
                         BatchNumber = d.ProductBatch.BatchNumber,
                         ExpDate = d.ProductBatch.ExpDate,
                         VoucheTypeId = p.VoucherTypeId,
                         ColorName = d.ProductBatch.ColorMaster != null ? d.ProductBatch.ColorMaster.ColorName : "",
                         SizeName = d.ProductBatch.SizeMaster != null ? d.ProductBatch.SizeMaster.SizeName : ""
                     }).OrderBy(o => o.Dated).ThenBy(t => t.AccountName).ToList());
            }
        }        
        /// <summary>
        /// Sales lines for the product within the range, scoped to BusinessId and YearId from the
        /// base class.
        /// </summary>
        public ReadOnlyCollection<ProductRegisterEntity> GetProductSalesRegister(DateTime startDate, DateTime tillDate, Guid productId)
        {
            // Both date bounds are inclusive. When startDate is later than tillDate, no sale can
            // pass the filter and an empty collection comes back.
            using (InitDataEntity())
            {
                // Rows sort by invoice date, then by account name. Nothing orders lines that share
                // both, such as two lines of one invoice, so this query does not fix their
                // relative order.
                return new ReadOnlyCollection<ProductRegisterEntity>(
                    (from p in DataEntity.Sales
                     join d in DataEntity.SalesLineItems.Where(w => w.ProductBatch.ProductId == productId)
                         on p.SalesId equals d.SalesId
                     where p.BusinessId == BusinessId && p.YearId == YearId && p.InvoiceDate >= startDate && p.InvoiceDate <= tillDate
                     select new ProductRegisterEntity
                     {
                         // The customer is the account here. Any other party on the sale is not
                         // shown.
                         AccountId = p.CustomerId,
                         AccountName = p.Account.AccountName,
                         Amount = d.LineItemAmount,
                         Dated = p.InvoiceDate,
                         Deal = d.Deal,
                         InvoiceNumber = p.InvoiceNumber,
                         MRP = d.MRP,
                         PurchaseRate = d.PurchaseRate,
                         Quantity = d.Quantity,
                         SalesRate = d.SalesRate,
                         BulkPurchaseRate = d.BulkPurchaseRate,
                         BulkQuantity = d.BulkQuantity,
                         BulkSalesRate = d.BulkSalesRate,
                         Tax = d.Tax,
                         VoucherId = p.VoucherId,
                         QuantityFormat = d.ProductBatch.Product.ProductOption.QuantityFormat,
                         BatchNumber = d.ProductBatch.BatchNumber,
                         ExpDate = d.ProductBatch.ExpDate,
                         VoucheTypeId = p.VoucherTypeId,
                         ColorName = d.ProductBatch.ColorMaster != null ? d.ProductBatch.ColorMaster.ColorName : "",
                         SizeName = d.ProductBatch.SizeMaster != null ? d.ProductBatch.SizeMaster.SizeName : ""
                     }).OrderBy(o => o.Dated).ThenBy(t => t.AccountName).ToList());
            }
        }
        /// <summary>
        /// Sales returns filter on InvoiceDate, not a return date, unlike purchase returns.
        /// </summary>
        public ReadOnlyCollection<ProductRegisterEntity> GetProductSalesReturnRegister(DateTime startDate, DateTime tillDate, Guid productId)
        {
            // A batch with no color master or no size master gives an empty string in ColorName or
            // SizeName instead of reading through a missing reference. All four register queries
            // share this rule.
            using (InitDataEntity())
            {
                // The join pairs each return header with its product lines on SalesReturnId. The
                // header filter then drops returns of other businesses, years or dates, so lines
                // of the product outside the range are left out even though they matched the
                // product.
                return new ReadOnlyCollection<ProductRegisterEntity>(
                    (from p in DataEntity.SalesReturns
                     join d in DataEntity.SalesReturnLineItems.Where(w => w.ProductBatch.ProductId == productId)
                         on p.SalesReturnId equals d.SalesReturnId
                     where p.BusinessId == BusinessId && p.YearId == YearId && p.InvoiceDate >= startDate && p.InvoiceDate <= tillDate
                     select new ProductRegisterEntity
                     {
                         // The customer is the account, as in the sales register. Sorting by
                         // AccountName groups a day's returns by customer.
                         AccountId = p.CustomerId,
                         AccountName = p.Account.AccountName,
                         Amount = d.LineItemAmount,
                         Dated = p.InvoiceDate,
                         Deal = d.Deal,
                         InvoiceNumber = p.InvoiceNumber,
                         MRP = d.MRP,
                         PurchaseRate = d.PurchaseRate,
                         Quantity = d.Quantity,
                         SalesRate = d.SalesRate,
                         BulkPurchaseRate = d.BulkPurchaseRate,
                         BulkQuantity = d.BulkQuantity,
                         BulkSalesRate = d.BulkSalesRate,
                         Tax = d.Tax,
                         VoucherId = p.VoucherId,
                         QuantityFormat = d.ProductBatch.Product.ProductOption.QuantityFormat,
                         BatchNumber = d.ProductBatch.BatchNumber,
                         ExpDate = d.ProductBatch.ExpDate,
                         VoucheTypeId = p.VoucherTypeId,
                         ColorName = d.ProductBatch.ColorMaster != null ? d.ProductBatch.ColorMaster.ColorName : "",
                         SizeName = d.ProductBatch.SizeMaster != null ? d.ProductBatch.SizeMaster.SizeName : ""
                     }).OrderBy(o => o.Dated).ThenBy(t => t.AccountName).ToList());
            }
        }
    

        /// <summary>
        /// The product lines of one supplier's purchases from startDate to tillDate inclusive.
        /// </summary>
        public ReadOnlyCollection<ProductPurchaseSalesRegisterEntity> GetProductPurchaseDetail(DateTime startDate, DateTime tillDate, Guid accountId)
        {
            // Unlike the registers, this method applies no product filter. Every line of every
            // product on the supplier's purchases comes back, so one invoice with five lines gives
            // five rows.
            using (InitDataEntity())
            {
                // Rows sort by invoice date and then by product name. Lines from several invoices
                // on the same day therefore interleave by product rather than staying grouped by
                // invoice.
                return new ReadOnlyCollection<ProductPurchaseSalesRegisterEntity>(
                    (from p in DataEntity.Purchases
                     join d in DataEntity.PurchaseLineItems on p.PurchaseId equals d.PurchaseId
                     where p.BusinessId == BusinessId && p.YearId == YearId && p.SupplierId == accountId && p.InvoiceDate >= startDate && p.InvoiceDate <= tillDate
                     select new ProductPurchaseSalesRegisterEntity
                     {
                         // Id is the line's own key, so each row stays distinct even when one
                         // invoice repeats a product. Rate and BulkRate take the purchase rates,
                         // Discount takes Discount1, and Amount takes TotalAmount, the same amount
                         // field the purchase register uses.
                         Id = d.PurLineItemId,
                         VoucherId = p.VoucherId,
                         VoucherTypeId = p.VoucherTypeId,
                         VoucherTypeName = p.VoucherType.VoucherTypeName,
                         AccountName = p.Account.AccountName,
                         InvoiceNumber = p.InvoiceNumber,
                         InvoiceDate = p.InvoiceDate,
                         ProductName = d.ProductBatch.Product.ProductName,
                         ProductGroupName = d.ProductBatch.Product.ProductGroup.GroupName,
                         BulkQuantity = d.BulkQuantity,
                         Quantity = d.Quantity,
                         BulkRate = d.BulkPurchaseRate,
                         Rate = d.PurchaseRate,
                         Tax = d.Tax,
                         Discount = d.Discount1,
                         Amount = d.TotalAmount,
                         QuantityFormat = d.ProductBatch.Product.ProductOption.QuantityFormat
                     }).OrderBy(o => o.InvoiceDate).ThenBy(t => t.ProductName).ToList());
            }
        }

        /// <summary>
        /// The product lines of one customer's sales from startDate to tillDate inclusive.
        /// </summary>
        public ReadOnlyCollection<ProductPurchaseSalesRegisterEntity> GetProductSalesDetail(DateTime startDate, DateTime tillDate, Guid accountId)
        {
            // accountId is compared with CustomerId, so this lists every line of every product
            // sold to that customer in the range, with the same inclusive date bounds as the other
            // methods.
            using (InitDataEntity())
            {
                // The sort matches the purchase detail: invoice date first, then product name,
                // with no further key for lines that share both.
                return new ReadOnlyCollection<ProductPurchaseSalesRegisterEntity>(
                    (from p in DataEntity.Sales
                     join d in DataEntity.SalesLineItems on p.SalesId equals d.SalesId
                     where p.BusinessId == BusinessId && p.YearId == YearId && p.CustomerId == accountId && p.InvoiceDate >= startDate && p.InvoiceDate <= tillDate
                     select new ProductPurchaseSalesRegisterEntity
                     {
                         // Here Rate and BulkRate carry the sales rates and Amount carries
                         // LineItemAmount. The same entity fields therefore hold purchase figures
                         // when GetProductPurchaseDetail fills them and sales figures here, so a
                         // consumer must know which method built the list.
                         Id = d.Id,
                         VoucherId = p.VoucherId,
                         VoucherTypeId = p.VoucherTypeId,
                         VoucherTypeName = p.VoucherType.VoucherTypeName,
                         AccountName = p.Account.AccountName,
                         InvoiceNumber = p.InvoiceNumber,
                         InvoiceDate = p.InvoiceDate,
                         ProductName = d.ProductBatch.Product.ProductName,
                         ProductGroupName = d.ProductBatch.Product.ProductGroup.GroupName,
                         BulkQuantity = d.BulkQuantity,
                         Quantity = d.Quantity,
                         BulkRate = d.BulkSalesRate,
                         Rate = d.SalesRate,
                         Tax = d.Tax,
                         Discount = d.Discount1,
                         Amount = d.LineItemAmount,
                         QuantityFormat = d.ProductBatch.Product.ProductOption.QuantityFormat
                     }).OrderBy(o => o.InvoiceDate).ThenBy(t => t.ProductName).ToList());
            }
        }
    }
}

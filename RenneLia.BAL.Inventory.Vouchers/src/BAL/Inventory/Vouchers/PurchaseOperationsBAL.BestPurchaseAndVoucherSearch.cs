using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.BAL.Inventory.Vouchers
{
    using Vouchers = RenneLia.Vouchers;

    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// To retrieve a product batch having product id and the lowest actual cost per quantity.
        /// </summary>
        public Vouchers.InventoryEntities.BestPurchaseLineItem GetBestProductPurchase(Guid productId, bool unitCoversion)
        {
            // The query runs inside the using block so the data context is still open when the row
            // is read.
            using (InitDataEntity())
            {
                // Zero-cost lines are excluded so an unpriced or free line never counts as the
                // cheapest purchase. The inner join also drops line items that have no matching
                // purchase.
                return (from l in DataEntity.PurchaseLineItems
                        where l.ProductBatch.ProductId == productId && l.ActualCostPerQty != 0
                        join p in DataEntity.Purchases on l.PurchaseId equals p.PurchaseId
                        orderby l.ActualCostPerQty
                        select new Vouchers.InventoryEntities.BestPurchaseLineItem
                        {
                            // When unitCoversion is true, PurchaseRate, Quantity and SalesRate
                            // come from the bulk columns. BulkQuantity is cast to double to match
                            // Quantity's type. All other fields are the same in both modes.
                            BatchId = l.BatchId,
                            BatchNumber = l.ProductBatch.BatchNumber,
                            Deal = l.Deal,
                            Discount1 = l.Discount1,
                            ProductId = l.ProductBatch.ProductId,
                            Discount2 = l.Discount2,
                            Discount3 = l.Discount3,
                            ExpDate = l.ProductBatch.ExpDate,
                            MfgDate = l.ProductBatch.MfgDate,
                            MRP = l.MRP,
                            PurchaseId = p.PurchaseId,
                            PurchaseRate = unitCoversion ? l.BulkPurchaseRate : l.PurchaseRate,
                            Quantity = unitCoversion ? (decimal)l.BulkQuantity : l.Quantity,
                            SalesRate = unitCoversion ? l.BulkSalesRate : l.SalesRate,
                            SupplierName = p.Account.AccountName,
                            Tax = l.Tax,
                            UnitId = l.UnitId
                        }).Take(1).FirstOrDefault();
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with equal to operator
        /// </summary>
        /// <param name="narration">Narration</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherEqualNarration(string narration)
        {
            // ToList and the mapping both run before the context is disposed. A deferred query
            // returned from here would fail once the using block ends.
            using (InitDataEntity())
            {
                // Results are limited to the current BusinessId and YearId and sorted newest
                // invoice first. Invoices with the same date have no further order. The list is
                // wrapped read-only so callers cannot add or remove vouchers.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.Narration.Equals(narration) 
                        && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with equal to operator
        /// </summary>
        /// <param name="invoiceNo">Invoice no</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherEqualInvoiceNo(string invoiceNo)
        {
            // The list is built and mapped while the context is open, the same as in the other
            // searches.
            using (InitDataEntity())
            {
                // This is an exact match on InvoiceNumber within the current business and year,
                // newest first.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.InvoiceNumber.Equals(invoiceNo)
                        && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with equal to operator
        /// </summary>
        /// <param name="orderNo">Order no</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherEqualOrderNo(string orderNo)
        {
            // The list is built and mapped while the context is open.
            using (InitDataEntity())
            {
                // This is an exact match on OrderNumber within the current business and year,
                // newest first. Records with a null OrderNumber never match.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.OrderNumber.Equals(orderNo)
                        && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }
        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with end with operator
        /// </summary>
        /// <param name="narration">Narration</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherEndWithNarration(string narration)
        {
            // The list is built and mapped while the context is open.
            using (InitDataEntity())
            {
                // EndsWith becomes a SQL LIKE suffix match, so the result can hold several
                // vouchers. Case sensitivity follows the database collation.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.Narration.EndsWith(narration)
                        && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with end with operator
        /// </summary>
        /// <param name="invoiceNo">Invoice no</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherEndWithInvoiceNo(string invoiceNo)
        {
            using (InitDataEntity())
            {
                // This is a suffix match on InvoiceNumber. For example, "45" matches both "INV045"
                // and "145". The scope and newest-first order are the same as above.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.InvoiceNumber.EndsWith(invoiceNo)
                        && w.YearId == YearId && w.BusinessId == BusinessId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with end with operator
        /// </summary>
        /// <param name="orderNo">Order no</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherEndWithOrderNo(string orderNo)
        {
            using (InitDataEntity())
            {
                // This is a suffix match on OrderNumber, limited to the current business and year.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.OrderNumber.EndsWith(orderNo)
                        && w.YearId == YearId && w.BusinessId == BusinessId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with start with operator
        /// </summary>
        /// <param name="narration">Narration</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherStartWithNarration(string narration)
        {
            using (InitDataEntity())
            {
                // StartsWith becomes a SQL LIKE prefix match on Narration. Purchases with a null
                // narration never match.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.Narration.StartsWith(narration)
                        && w.YearId == YearId && w.BusinessId == BusinessId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with start with operator
        /// </summary>
        /// <param name="invoiceNo">Invoice no</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherStartWithInvoiceNo(string invoiceNo)
        {
            using (InitDataEntity())
            {
                // This is a prefix match on InvoiceNumber. For example, "INV" returns every
                // invoice number that starts with it in the current year.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.InvoiceNumber.StartsWith(invoiceNo)
                        && w.YearId == YearId && w.BusinessId == BusinessId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with start with operator
        /// </summary>
        /// <param name="orderNo">Order no</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherStartWithOrderNo(string orderNo)
        {
            using (InitDataEntity())
            {
                // This is a prefix match on OrderNumber, newest invoice first.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.OrderNumber.StartsWith(orderNo)
                        && w.YearId == YearId && w.BusinessId == BusinessId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }
        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with contains with operator
        /// </summary>
        /// <param name="narration">Narration</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherContainNarration(string narration)
        {
            using (InitDataEntity())
            {
                // Contains becomes a SQL LIKE match anywhere in Narration, so it returns the
                // widest set of these searches.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.Narration.Contains(narration)
                        && w.YearId == YearId && w.BusinessId == BusinessId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }

        /// <summary>
        /// A generic method to return list of vouchers based on the passed condition with contains with operator
        /// </summary>
        /// <param name="invoiceNo">Invoice no</param>
        public ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity> GetVoucherContainInvoiceNo(string invoiceNo)
        {
            using (InitDataEntity())
            {
                // This is a substring match on InvoiceNumber within the current business and year,
                // newest invoice first.
                return new ReadOnlyCollection<Vouchers.InventoryEntities.PurchaseEntity>
                    (
                    FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>,
                    List<Vouchers.InventoryEntities.PurchaseEntity>>(DataEntity.Purchases.Where(w => w.InvoiceNumber.Contains(invoiceNo)
                        && w.YearId == YearId && w.BusinessId == BusinessId).OrderByDescending(o => o.InvoiceDate).ToList())
                    );
            }
        }
    }
}

/*
 * Runs lookups of purchase vouchers, scoped to the current business and year, and of purchase line
 * items. Each method opens a data context with InitDataEntity, queries DataEntity while it is
 * open, and disposes it on return, so results are fully read before the block ends. Voucher
 * searches filter Purchases on one field plus BusinessId and YearId, sort by InvoiceDate
 * descending, convert the rows to PurchaseEntity through TypeAdapter and return them read-only.
 * Line-item lookups read from PurchaseLineItems and the related purchase, batch, product and
 * account.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.Vouchers.InventoryEntities;

#endregion

namespace RenneLia.BAL.Inventory.Vouchers
{
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        public ReadOnlyCollection<PurchaseEntity> GetVoucherContainOrderNo(String orderNo)
        {
            using (InitDataEntity())
            {
                // OrderNumber is matched as a substring, so "12" finds both "A120" and "512".
                // ToList runs the query before the context is disposed.
                var purchaseOrders = DataEntity.Purchases.Where(w => w.OrderNumber.Contains(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList();
                return new ReadOnlyCollection<PurchaseEntity>(TypeAdapter.Adapt<List<Purchase>, List<PurchaseEntity>>(purchaseOrders));
            }
        }


        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualInvoiceDate(DateTime invoiceDate)
        {
            using (InitDataEntity())
            {
                // Equality on a DateTime compares the full value, including the time of day, so a
                // stored invoice date that has a time part will not match a date-only argument.
                var purchases = DataEntity.Purchases.Where(w => w.InvoiceDate == invoiceDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList();
                return new ReadOnlyCollection<PurchaseEntity>(TypeAdapter.Adapt<List<Purchase>, List<PurchaseEntity>>(purchases));
            }
        }


        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualOrderDate(DateTime orderDate)
        {
            using (InitDataEntity())
            {
                var purchases = DataEntity.Purchases.Where(w => w.OrderDate == orderDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList();
                return new ReadOnlyCollection<PurchaseEntity>(TypeAdapter.Adapt<List<Purchase>, List<PurchaseEntity>>(purchases));
            }
        }


        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualNetAmount(decimal netAmount)
        {
            using (InitDataEntity())
            {
                // The netAmount argument is compared exactly against GrandTotal.
                var purchases = DataEntity.Purchases.Where(w => w.GrandTotal == netAmount && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList();
                return new ReadOnlyCollection<PurchaseEntity>(TypeAdapter.Adapt<List<Purchase>, List<PurchaseEntity>>(purchases));
            }
        }


        public ReadOnlyCollection<SelectPurchaseLineItem> GetPurchaseLineItems(Guid productId)
        {
            using (InitDataEntity())
            {
                // The projection happens inside the query, so only these columns are read and the
                // navigations resolve while the context is still open. Line items are filtered by
                // product only, through their batch.
                return new ReadOnlyCollection<SelectPurchaseLineItem>(
                    DataEntity.PurchaseLineItems.Where(w => w.ProductBatch.ProductId == productId)
                    .Select(s => new SelectPurchaseLineItem
                    {
                        InvoiceDate = s.Purchase.InvoiceDate,
                        InvoiceNumber = s.Purchase.InvoiceNumber,
                        ProductId = s.ProductBatch.ProductId,
                        ProductName = s.ProductBatch.Product.ProductName,
                        PurchaseId = s.PurchaseId,
                        PurchaseRate = s.PurchaseRate,
                        PurLineItemId = s.PurLineItemId,
                        Quantity = s.Quantity,
                        SupplierName = s.Purchase.Account.AccountName
                    })
                    .ToList());
            }
        }


        public string GetInvoiceNumberByLineItemId(Guid purDetLineItemId)
        {
            using (InitDataEntity())
            {
                // Stays empty when no line item has this id, so callers get an empty string rather
                // than null.
                var invoiceNumber = String.Empty;
                var purchaseLineItem = DataEntity.PurchaseLineItems.Where(w => w.PurLineItemId == purDetLineItemId).FirstOrDefault();
                if (purchaseLineItem != null)
                {
                    // Reading the Purchase navigation needs the open context, which is why this
                    // happens inside the using block.
                    invoiceNumber = purchaseLineItem.Purchase.InvoiceNumber;
                }
                return invoiceNumber;
            }
        }
    }
}

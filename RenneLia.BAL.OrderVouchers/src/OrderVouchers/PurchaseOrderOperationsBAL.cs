/*
 * Saves, deletes, reads and lists purchase orders with their line items, and builds a reorder
 * suggestion list from stock levels and purchase rates. Methods open the data context through
 * InitDataEntity in a using block and work on DataEntity inside it; AddUpdate and Delete finish
 * with SaveChanges, passing the calling method. AddUpdate takes header and line numbers from
 * GetMaxOrderSequence and GetMaxOrderLineItemNumber before saving. The read methods project stored
 * rows into entity classes and copy line items through TypeAdapter. Queries are scoped by the
 * current BusinessId and, for most of them, YearId.
 */
using FastMapper;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistOtherData.OtherEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Order.OrderEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;


namespace RenneLia.BAL.OrderVouchers
{
    /// <summary>
    /// PurchaseOrderOperationsBAL class to access purchase order Data
    /// </summary>
    public class PurchaseOrderOperationsBAL : OtherBaseClass, ICRUDVoucher<PurchaseOrderEntity, List<PurchaseOrderLineItemEntity>>
    {
        /// <summary>
        /// Builds the operations class for a user, business and year, leaving the data context to
        /// the base class.
        /// </summary>
        public PurchaseOrderOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        /// <summary>
        /// Same as the other constructor, but hands an existing data context to the base class.
        /// </summary>
        public PurchaseOrderOperationsBAL(GistDBOtherEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {

        }

        /// <summary>
        /// Inserts a new order when entity.OrderId is Guid.Empty, otherwise loads the stored order
        /// of the current business, then copies header fields and syncs the line items with detail,
        /// and returns the order id after one SaveChanges.
        /// </summary>
        public Guid AddUpdate(PurchaseOrderEntity entity, List<PurchaseOrderLineItemEntity> detail)
        {
            using (InitDataEntity())
            {
                PurchaseOrder item;
                // A new order gets a fresh id, the current business and year, and the next
                // sequence number for the year; CreatedOn and CreatedBy are set only here.
                if (entity.OrderId == Guid.Empty)
                {
                    //Add
                    item = new PurchaseOrder
                    {
                        OrderId = Guid.NewGuid(),
                        BusinessId = BusinessId,
                        YearId = YearId,
                        SequenceNumber = GetMaxOrderSequence(),
                        CreatedOn = DateTime.Now,
                        CreatedBy = UserId
                    };
                    DataEntity.PurchaseOrders.Add(item);
                }
                else //Update item
                {
                    item = DataEntity.PurchaseOrders.Where(w => w.OrderId == entity.OrderId && w.BusinessId == this.BusinessId).FirstOrDefault();
                }
                // Header fields are copied on both paths, so an update overwrites every listed
                // column with the caller's values.
                item.DueDate = entity.DueDate;
                item.Narration = entity.Narration;
                item.OrderTypeId = entity.OrderTypeId;
                item.OrderDate = entity.OrderDate;
                item.OrderNumber = entity.OrderNumber;
                item.OrderValue = entity.OrderValue;
                item.StatusId = entity.StatusId;
                item.SupplierId = entity.SupplierId;
                item.Terms = entity.Terms;
                item.TaxTotal = entity.TaxTotal;
                item.UpdatedBy = UserId;
                item.UpdatedOn = DateTime.Now;
                // Stored lines whose Id does not appear in detail are removed, so detail must
                // carry every line that should remain, not only the changed ones.
                if (item.PurchaseOrderLineItems != null)
                {
                    var removeItems = item.PurchaseOrderLineItems.Where(w => !detail.Select(s => s.Id).Contains(w.Id)).ToList();
                    if (removeItems != null)
                    {
                        foreach (var removeItem in removeItems)
                        {
                            DataEntity.PurchaseOrderLineItems.Remove(removeItem);
                        }
                    }
                }
                foreach (var lineItemEntity in detail)
                {
                    PurchaseOrderLineItem lineitem;
                    // A line is added when its Id is empty or the order has no loaded line
                    // collection; otherwise the stored line with the same Id is updated.
                    if (lineItemEntity.Id == Guid.Empty || item.PurchaseOrderLineItems == null)
                    {
                        //Add
                        lineitem = new PurchaseOrderLineItem
                        {
                            OrderId = item.OrderId,
                            Id = Guid.NewGuid(),
                            SequenceNumber = GetMaxOrderLineItemNumber() + detail.IndexOf(lineItemEntity),
                            CreatedBy = UserId,
                            CreatedOn = DateTime.Now,
                        };
                        DataEntity.PurchaseOrderLineItems.Add(lineitem);
                    }
                    else //Update lineitem
                    {
                        lineitem = item.PurchaseOrderLineItems.Where(w => w.Id == lineItemEntity.Id).FirstOrDefault();
                    }
                    lineitem.Amount = lineItemEntity.Amount;
                    lineitem.Narration = lineItemEntity.Narration;
                    lineitem.ProductId = lineItemEntity.ProductId;
                    lineitem.Quantity = lineItemEntity.Quantity;
                    lineitem.Rate = lineItemEntity.Rate;
                    lineitem.Tax = lineItemEntity.Tax;
                    lineitem.UpdatedBy = UserId;
                    lineitem.UpdatedOn = DateTime.Now;
                }
                // Removals, additions and field updates for the header and lines are all saved in
                // this single call.
                SaveChanges(MethodBase.GetCurrentMethod());
                return item.OrderId;
            }
        }

        /// <summary>
        /// Returns one more than the highest SequenceNumber among purchase orders of the current
        /// year, or 1 when the year has none; a year whose highest number is 7 yields 8.
        /// </summary>
        public long GetMaxOrderSequence()
        {
            using (InitDataEntity())
            {
                long maxValue = 1;
                // The Any check comes first, so Max is evaluated only when at least one order of
                // the year exists.
                if (DataEntity.PurchaseOrders.Where(w => w.YearId == YearId).Any())
                {
                    maxValue = DataEntity.PurchaseOrders.Where(w => w.YearId == YearId).Max(m => m.SequenceNumber) + 1;
                }
                return maxValue;
            }
        }

        /// <summary>
        /// Returns one more than the highest SequenceNumber over all purchase order line items,
        /// with no filter by order, business or year, or 1 when there are none.
        /// </summary>
        private long GetMaxOrderLineItemNumber()
        {
            using (InitDataEntity())
            {
                long maxValue = 1;
                if (DataEntity.PurchaseOrderLineItems.Any())
                {
                    maxValue = DataEntity.PurchaseOrderLineItems.Max(m => m.SequenceNumber) + 1;
                }
                return maxValue;
            }
        }

        /// <summary>
        /// Removes an order of the current business together with its line items and reports the
        /// result instead of throwing.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult result;
            try
            {
                using (InitDataEntity())
                {
                    var item = DataEntity.PurchaseOrders.Where(w => w.OrderId == id && w.BusinessId == this.BusinessId).SingleOrDefault();
                    // Line items are fetched by order id and removed before the header, so both
                    // deletions go out in the same SaveChanges.
                    var lineitems = DataEntity.PurchaseOrderLineItems.Where(w => w.OrderId == id).ToList();
                    if (lineitems != null)
                    {
                        foreach (var lineitem in lineitems)
                        {
                            DataEntity.PurchaseOrderLineItems.Remove(lineitem);
                        }
                    }
                    DataEntity.PurchaseOrders.Remove(item);
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                    // On success the result carries the deleted order's OrderNumber for display.
                    result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, item.OrderNumber);
                }
            }
            catch (Exception ex)
            {
                // Any exception raised during lookup, removal or save becomes a DeleteFail result
                // holding the exception message.
                result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Loads one order of the current business with type, status and supplier names resolved
        /// through navigation properties, then attaches its line items.
        /// </summary>
        public PurchaseOrderEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                var purchaseOrder = DataEntity.PurchaseOrders.Where(w => w.OrderId == id && w.BusinessId == this.BusinessId).Select(s => new PurchaseOrderEntity
                {
                    BusinessId = s.BusinessId,
                    DueDate = s.DueDate,
                    SequenceNumber = s.SequenceNumber,
                    Narration = s.Narration,
                    OrderDate = s.OrderDate,
                    OrderId = s.OrderId,
                    OrderTypeId = s.OrderTypeId,
                    OrderTypeName = s.OrderType != null ? s.OrderType.TypeName : "",
                    OrderNumber = s.OrderNumber,
                    OrderValue = s.OrderValue,
                    StatusId = s.StatusId,
                    StatusName = s.OrderStatu.StatusName,
                    SupplierId = s.SupplierId,
                    SupplierName = s.Account.AccountName,
                    TaxTotal = s.TaxTotal,
                    Terms = s.Terms,
                    YearId = s.YearId
                }).FirstOrDefault();
                // Line items are read in a second query by the loaded OrderId and mapped to entity
                // objects through TypeAdapter.
                purchaseOrder.PurchaseOrderLineItems = TypeAdapter.Adapt<List<PurchaseOrderLineItem>, List<PurchaseOrderLineItemEntity>>(DataEntity.PurchaseOrderLineItems.Where(w => w.OrderId == purchaseOrder.OrderId).ToList());
                return purchaseOrder;
            }
        }

        /// <summary>
        /// Works like Get, and also loads and maps the supplier Account.
        /// </summary>
        public PurchaseOrderEntity GetWithAccount(Guid id)
        {
            using (InitDataEntity())
            {
                var purchaseOrder = DataEntity.PurchaseOrders.Where(w => w.OrderId == id && w.BusinessId == this.BusinessId).Select(s => new PurchaseOrderEntity
                {
                    BusinessId = s.BusinessId,
                    DueDate = s.DueDate,
                    SequenceNumber = s.SequenceNumber,
                    Narration = s.Narration,
                    OrderDate = s.OrderDate,
                    OrderId = s.OrderId,
                    OrderTypeId = s.OrderTypeId,
                    OrderTypeName = s.OrderType != null ? s.OrderType.TypeName : "",
                    OrderNumber = s.OrderNumber,
                    OrderValue = s.OrderValue,
                    StatusId = s.StatusId,
                    StatusName = s.OrderStatu.StatusName,
                    SupplierId = s.SupplierId,
                    SupplierName = s.Account.AccountName,
                    TaxTotal = s.TaxTotal,
                    Terms = s.Terms,
                    YearId = s.YearId
                }).FirstOrDefault();
                // The supplier account is looked up by the order's SupplierId and mapped through
                // TypeAdapter.
                purchaseOrder.Account = TypeAdapter.Adapt<Account, AccountEntity>(DataEntity.Accounts.Where(w => w.AccountId == purchaseOrder.SupplierId).FirstOrDefault());
                purchaseOrder.PurchaseOrderLineItems = TypeAdapter.Adapt<List<PurchaseOrderLineItem>, List<PurchaseOrderLineItemEntity>>(DataEntity.PurchaseOrderLineItems.Where(w => w.OrderId == purchaseOrder.OrderId).ToList());
                return purchaseOrder;
            }
        }

        /// <summary>
        /// Reports whether another order of the current business and year already uses orderNumber;
        /// a null or empty number returns false without a query.
        /// </summary>
        public bool IsDuplicate(Guid id, string orderNumber)
        {
            bool isDuplicate = false;
            if (!string.IsNullOrEmpty(orderNumber))
            {
                using (InitDataEntity())
                {
                    // Excluding the row with the given id keeps an existing order from matching
                    // its own number when it is saved again.
                    isDuplicate = DataEntity.PurchaseOrders.Where(w => w.OrderNumber == orderNumber && w.OrderId != id && w.BusinessId == this.BusinessId && w.YearId == this.YearId).Any();
                }
            }
            return isDuplicate;
        }

        /// <summary>
        /// Lists all orders of the current business and year, sorted by OrderDate, with BusinessId
        /// and YearId filled from the current context.
        /// </summary>
        public ReadOnlyCollection<PurchaseOrderEntity> List(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseOrderEntity>(DataEntity.PurchaseOrders.Where(w => w.BusinessId == this.BusinessId && w.YearId == this.YearId).Select(s => new PurchaseOrderEntity
                {
                    BusinessId = this.BusinessId,
                    YearId = this.YearId,
                    DueDate = s.DueDate,
                    Narration = s.Narration,
                    OrderDate = s.OrderDate,
                    OrderId = s.OrderId,
                    OrderTypeId = s.OrderTypeId,
                    OrderTypeName = s.OrderType != null ? s.OrderType.TypeName : "",
                    OrderNumber = s.OrderNumber,
                    OrderValue = s.OrderValue,
                    SequenceNumber = s.SequenceNumber,
                    StatusId = s.StatusId,
                    SupplierId = s.SupplierId,
                    SupplierName = s.Account.AccountName,
                    StatusName = s.OrderStatu.StatusName,
                    Terms = s.Terms,
                    TaxTotal = s.TaxTotal
                }).OrderBy(o => o.OrderDate).ToList());
            }
        }

        /// <summary>
        /// Suggests products to reorder: active products of the business whose stock is at or below
        /// a nonzero reorder level, with quantity and a purchase rate chosen by rateOption.
        /// </summary>
        public ReadOnlyCollection<PurchaseReOrderProductEntity> GetReorderList(short rateOption, Guid supplierId)
        {
            using (InitDataEntity())
            {
                var products = DataEntity.Products.Where(w => w.BusinessId == this.BusinessId && w.IsActive);
                // Current stock per product is the sum of InwardQuantity minus OutwardQuantity
                // over all ledger rows; products with no ledger rows drop out of the inner join
                // below.
                var ledger = DataEntity.ProductLedgers.GroupBy(g => new { g.Product.ProductId }).Select(s => new { s.Key.ProductId, CurrentStock = s.Sum(m => m.InwardQuantity - m.OutwardQuantity) });
                // The Where keeps products with stock at or below the reorder level and excludes a
                // level of zero, which also covers a missing level.
                var purchaseProducts = products.Join(ledger, p => p.ProductId, l => l.ProductId, (p, l) => new PurchaseReOrderProductEntity
                      {
                          ProductId = p.ProductId,
                          ProductName = p.ProductName,
                          Quantity = p.ReOrderLevel.HasValue ? p.ReOrderLevel.Value : 0m,
                          TaxPercentage = p.PurTaxPercentage.HasValue ? p.PurTaxPercentage.Value : 0m,
                          CurrentStock = l.CurrentStock,
                          ProductCode = p.Alias,
                          ReorderLevel = (p.ReOrderLevel.HasValue ? p.ReOrderLevel.Value : 0m),
                          QuantityFormat = p.ProductOption.QuantityFormat
                      }).Where(w => w.CurrentStock <= w.ReorderLevel && w.ReorderLevel != 0).ToList();
                var productIds = purchaseProducts.Select(s => s.ProductId).ToList();
                // The default rate is the lowest PurchaseRate among the product's batches;
                // products with no batch fall out of this inner join.
                var batchRates = DataEntity.ProductBatches.Where(w => w.Product.BusinessId == this.BusinessId && productIds.Contains(w.ProductId))
                    .GroupBy(g => new { g.ProductId })
                    .Select(s => new { s.Key.ProductId, PurchaseRate = s.Min(m => m.PurchaseRate) }).ToList();
                // The suggested quantity tops stock up to the reorder level; a level of 50 with
                // stock of 12 gives 38.
                var rateProducts = purchaseProducts.Join(batchRates, p => p.ProductId, b => b.ProductId, (p, b) => new PurchaseReOrderProductEntity
                {
                    ProductId = p.ProductId,
                    ProductName = p.ProductName,
                    Quantity = p.ReorderLevel - p.CurrentStock,
                    Rate = b.PurchaseRate,
                    TaxPercentage = p.TaxPercentage,
                    CurrentStock = p.CurrentStock,
                    ReorderLevel = p.ReorderLevel,
                    ProductCode = p.ProductCode,
                    QuantityFormat = p.QuantityFormat
                }).ToList();
                // Option 2 takes the rate and tax from this supplier's purchase line with the
                // highest SerialNumber for each product, counting only lines with a positive rate.
                if (rateOption == 2)
                {

                    var PurchaseRate = DataEntity.PurchaseLineItems.Where(w => w.Purchase.SupplierId == supplierId && w.PurchaseRate > 0)
                        .GroupBy(g => new { g.ProductBatch.ProductId })
                        .Select(s => new
                        {
                            s.Key.ProductId,
                            MaxSequence = s.Max(m => m.SerialNumber),
                        })
                        .Select(s => new { s.ProductId, SquenceNumber = s.MaxSequence });
                    // When the supplier has such lines, the list is replaced by the inner join
                    // with them, so products without a qualifying purchase from this supplier drop
                    // out; with none, the batch-rate list is kept.
                    if (PurchaseRate != null && PurchaseRate.Count() > 0)
                    {

                        // The second join goes back to the purchase line matching both product and
                        // highest SerialNumber to read its PurchaseRate and Tax, treating a
                        // missing Tax as 0.
                        rateProducts = PurchaseRate.ToList().Join(rateProducts, m => m.ProductId, o => o.ProductId, (m, o) => new
                        {
                            m,
                            o
                        }).Join(DataEntity.PurchaseLineItems, b => new { ProductId = b.m.ProductId, SerialNumber = b.m.SquenceNumber }, i => new { ProductId = i.ProductBatch.ProductId, SerialNumber = i.SerialNumber }, (b, i) => new PurchaseReOrderProductEntity
                        {
                            ProductId = b.o.ProductId,
                            ProductName = b.o.ProductName,
                            Quantity = b.o.ReorderLevel - b.o.CurrentStock,
                            Rate = i.PurchaseRate,
                            TaxPercentage = i.Tax.HasValue ? i.Tax.Value : 0,
                            CurrentStock = b.o.CurrentStock,
                            ReorderLevel = b.o.ReorderLevel,
                            ProductCode = b.o.ProductCode,
                            QuantityFormat = b.o.QuantityFormat
                        }).ToList();
                    }
                }
                else if (rateOption == 3)
                {

                    // Option 3 takes the lowest positive rate this supplier was paid per product,
                    // keeping the product's own purchase tax percentage.
                    var rate = DataEntity.PurchaseLineItems.Where(w => w.Purchase.SupplierId == supplierId && w.PurchaseRate > 0)
                        .GroupBy(g => new { g.ProductBatch.ProductId })
                        .Select(s => new { s.Key.ProductId, MinRate = s.Min(m => m.PurchaseRate) });
                    rate = rate.Select(s => new { s.ProductId, s.MinRate });
                    // As with option 2, a supplier with qualifying lines narrows the list to
                    // products found among them, and a supplier without any leaves the batch rates
                    // in place.
                    if (rate != null && rate.Count() > 0)
                    {
                        rateProducts = rate.ToList().Join(rateProducts, m => m.ProductId, o => o.ProductId, (m, o) => new PurchaseReOrderProductEntity
                       {
                           ProductId = o.ProductId,
                           ProductName = o.ProductName,
                           Quantity = o.ReorderLevel - o.CurrentStock,
                           Rate = m.MinRate,
                           TaxPercentage = o.TaxPercentage,
                           CurrentStock = o.CurrentStock,
                           ReorderLevel = o.ReorderLevel,
                           ProductCode = o.ProductCode,
                           QuantityFormat = o.QuantityFormat
                       }).ToList();
                    }
                }
                // Any other rateOption returns the list priced at the lowest batch rate.
                return new ReadOnlyCollection<PurchaseReOrderProductEntity>(rateProducts.ToList());
            }
        }

        /// <summary>
        /// Lists the current business's orders for one supplier in the current year, sorted by
        /// OrderDate, with the status name resolved and UserId taken from the current user.
        /// </summary>
        public List<PurchaseOrderNumberEntity> GetSupplierPurchaseOrderList(Guid supplierId)
        {
            using (InitDataEntity())
            {
                var orders = DataEntity.PurchaseOrders.Where(w => w.BusinessId == this.BusinessId
                       && w.YearId == this.YearId && w.SupplierId == supplierId);
                return orders.Select(s => new PurchaseOrderNumberEntity
                {
                    BusinessId = s.BusinessId,
                    YearId = s.YearId,
                    DueDate = s.DueDate,
                    OrderDate = s.OrderDate,
                    OrderId = s.OrderId,
                    OrderNumber = s.OrderNumber,
                    UserId = UserId,
                    Status = s.OrderStatu.StatusName,
                    OrderValue = s.OrderValue,
                    StatusId = s.StatusId

                }).OrderBy(o => o.OrderDate).ToList();
            }
        }

        /// <summary>
        /// Lists an order's line items by product name, returning rows only when the order belongs
        /// to the current business.
        /// </summary>
        public List<PurchaseOrderItemEntity> GetSupplierPurchaseOrderItemList(Guid orderId)
        {
            using (InitDataEntity())
            {
                // The Any subquery checks the order's business inside the same query, so an order
                // id from another business yields an empty list.
                return DataEntity.PurchaseOrderLineItems.Where(w => w.OrderId == orderId && DataEntity.PurchaseOrders.Any(o => o.OrderId == w.OrderId && o.BusinessId == this.BusinessId)).Select(s => new PurchaseOrderItemEntity
                {
                    ProductName = s.Product.ProductName,
                    Amount = s.Amount,
                    ProductId = s.ProductId,
                    Quantity = s.Quantity,
                    Rate = s.Rate,
                }).OrderBy(o => o.ProductName).ToList();
            }
        }
    }
}

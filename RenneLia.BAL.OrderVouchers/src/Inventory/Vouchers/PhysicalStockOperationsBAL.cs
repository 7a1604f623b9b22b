/*
 * Records physical stock counts as vouchers for the current business and year, and turns each
 * counted line into a product ledger entry for the gap between the counted stock and the system
 * stock. AddUpdatePhysicalStock creates or loads the voucher header and numbers new headers and
 * line items. It compares each counted batch with the current bulk stock read through
 * ProductSqlHelperBAL, and builds or refreshes one ledger row per line through
 * AddUpdateProductLedger. Nothing is persisted until the single SaveChanges at the end of that
 * method, so the header, lines and ledgers are written together.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using FastMapper;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistOtherData.OtherEntities;
using RenneLia.Vouchers.InventoryEntities;

#endregion

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// The voucher queries filter by the base class's BusinessId and YearId. The line item, batch
    /// and voucher type lookups filter only by their own ids, and the godown fallback filters only
    /// by BusinessId.
    /// </summary>
    public class PhysicalStockOperationsBAL : OtherBaseClass
    {
        public PhysicalStockOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        public PhysicalStockOperationsBAL(GistDBOtherEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }

        public PhysicalStockEntity GetPhysicalStock(Guid physicalId)
        {
            using (InitDataEntity())
            {
                // SingleOrDefault throws if more than one voucher matches the id within the
                // business and year. When none matches, null is handed to the adapter.
                return TypeAdapter.Adapt<PhysicalStock, PhysicalStockEntity>(
                    DataEntity.PhysicalStocks.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.PhysicalId == physicalId).
                        SingleOrDefault());
            }
        }

        public ReadOnlyCollection<PhysicalStockEntity> GetPhysicalStockList()
        {
            using (InitDataEntity())
            {
                // Results are ordered newest PhysicalDate first and wrapped read-only, so callers
                // cannot add or remove entries.
                return new ReadOnlyCollection<PhysicalStockEntity>(TypeAdapter.Adapt<List<PhysicalStock>, List<PhysicalStockEntity>>(DataEntity.PhysicalStocks.Where(
                    w => w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.PhysicalDate).ToList()));
            }
        }

        /// <summary>
        /// A physicalId of Guid.Empty creates a new voucher, and any other value updates the
        /// matching one; either way the voucher's id is returned. Lines are added or updated but
        /// never removed, so existing lines missing from lstPhysicalStockItem stay as they are.
        /// </summary>
        public Guid AddUpdatePhysicalStock(Guid physicalId, DateTime physicalDate, string referenceNumber, string narration, short voucherTypeId,
            List<PhysicalLineItemEntity> lstPhysicalStockItem, List<Guid> yearIds)
        {
            using (InitDataEntity())
            {
                PhysicalStock physicalStock;
                if (physicalId == Guid.Empty)
                {
                    // The new SerialNumber is the value returned here plus one. For example, if
                    // the highest serial for this voucher type is 7, the new voucher gets 8.
                    var physicalMaxSerialNUmber = GetMaxPhysicalSerialNumber(voucherTypeId);

                    physicalId = Guid.NewGuid();
                    physicalStock = new PhysicalStock();
                    physicalStock.BusinessId = BusinessId;
                    physicalStock.YearId = YearId;
                    physicalStock.PhysicalId = physicalId;
                    physicalStock.VoucherTypeId = voucherTypeId;
                    physicalStock.SerialNumber = physicalMaxSerialNUmber + 1;
                    physicalStock.VoucherNumber = GetMaxPhysicalVoucherNumber(voucherTypeId, physicalMaxSerialNUmber);

                    physicalStock.CreatedBy = UserId;
                    physicalStock.CreatedOn = DateTime.Now;
                    physicalStock.CreatedDate = DateTime.Now;

                    DataEntity.PhysicalStocks.Add(physicalStock);
                }
                else
                {
                    physicalStock =
                        DataEntity.PhysicalStocks.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.PhysicalId == physicalId).SingleOrDefault();
                }

                // These fields are written on both create and update, so an edit replaces the
                // date, reference and narration.
                physicalStock.PhysicalDate = physicalDate;
                physicalStock.ReferenceNumber = referenceNumber;
                physicalStock.Narration = narration;
                physicalStock.UpdatedBy = UserId;
                physicalStock.UpdatedOn = DateTime.Now;

                ProductSqlHelperBAL productSqlHelperBAL = new ProductSqlHelperBAL(BusinessId, YearId);

                decimal deviationFromActualStock = 0;
                bool isGain = false;

                // The line counter starts from the highest SerialNumber in the whole
                // PhysicalLineItems table, with no business or year filter, or from 0 when the
                // table is empty. With a maximum of 40, three new lines get 41, 42 and 43.
                long physicalItemSerialNumber = DataEntity.PhysicalLineItems.Any() ? DataEntity.PhysicalLineItems.Max(m => m.SerialNumber) : 0;

                foreach (var physicalLineItemEntity in lstPhysicalStockItem)
                {
                    // Reset for each line so no deviation carries over from the previous item.
                    deviationFromActualStock = 0;

                    PhysicalLineItem physicalItem;
                    // Lines without an id are new and get the next serial number. Other lines are
                    // loaded by id, and only from this voucher.
                    if (physicalLineItemEntity.Id == Guid.Empty)
                    {
                        physicalItemSerialNumber++;

                        physicalItem = new PhysicalLineItem();
                        physicalItem.Id = Guid.NewGuid();
                        physicalItem.PhysicalId = physicalStock.PhysicalId;
                        physicalItem.SerialNumber = physicalItemSerialNumber;

                        DataEntity.PhysicalLineItems.Add(physicalItem);
                    }
                    else
                    {
                        physicalItem = DataEntity.PhysicalLineItems.Where(w => w.Id == physicalLineItemEntity.Id && w.PhysicalId == physicalStock.PhysicalId).SingleOrDefault();
                    }

                    #region Update Physical stock item

                    // The batch is looked up by BatchId alone. Its Product supplies the unit
                    // conversion rate used below, and its rates feed the ledger.
                    var batch = DataEntity.ProductBatches.Where(w => w.BatchId == physicalLineItemEntity.BatchId).FirstOrDefault();
                    physicalItem.ProductBatch = batch;

                    decimal netCurrentStock = 0;
                    decimal currentBulkStock = 0;
                    // With a godown, the system stock is read for that godown only; without one,
                    // it is read for the batch as a whole.
                    if (physicalLineItemEntity.GodownId != null)
                    {
                        currentBulkStock = productSqlHelperBAL.GetBatchCurrentStockInBulk(physicalLineItemEntity.BatchId, physicalLineItemEntity.GodownId.Value);
                    }
                    else
                    {
                        currentBulkStock = productSqlHelperBAL.GetBatchCurrentStockInBulk(physicalLineItemEntity.BatchId);
                    }


                    // Converts the counted stock to bulk units by adding the loose count divided
                    // by the conversion rate. With a bulk count of 3, 6 loose and a rate of 12,
                    // the result is 3.5.
                    netCurrentStock = physicalLineItemEntity.BulkCurrentStock +
                                      (physicalLineItemEntity.CurrentStock / batch.Product.UnitConversionRate);

                    // Equal stock makes isGain false with a deviation of 0, so an outward ledger
                    // of zero quantity is written. Continuing the example, a system stock of 4
                    // against 3.5 counted gives an outward deviation of 0.5.
                    isGain = netCurrentStock > currentBulkStock;

                    // The deviation is always non-negative, and its direction is carried
                    // separately by isGain.
                    deviationFromActualStock = isGain ? (netCurrentStock - currentBulkStock) : (currentBulkStock - netCurrentStock);

                    physicalItem.BatchId = physicalLineItemEntity.BatchId;
                    physicalItem.GodownId = physicalLineItemEntity.GodownId;
                    physicalItem.CurrentStock = physicalLineItemEntity.CurrentStock;
                    physicalItem.BulkCurrentStock = physicalLineItemEntity.BulkCurrentStock;
                    physicalItem.Rack = physicalLineItemEntity.Rack;
                    physicalItem.UpdatedBy = UserId;
                    physicalItem.UpdatedOn = DateTime.Now;

                    ProductLedger productLedger;
                    // When the rate is above 1, the deviation is recorded as a bulk quantity with
                    // a loose quantity of 0. Otherwise it is recorded as a loose quantity with a
                    // bulk quantity of 0.
                    if (batch.Product.UnitConversionRate > 1)
                    {
                        // The line's existing ledger, if any, is passed in, so editing a voucher
                        // updates that row instead of adding another.
                        productLedger =
                            AddUpdateProductLedger(physicalItem.ProductLedgers.FirstOrDefault(), physicalItem.GodownId,
                                                   physicalStock.VoucherTypeId,
                                                   physicalStock.PhysicalId, physicalStock.PhysicalDate,
                                                   physicalStock.ReferenceNumber,
                                                   physicalItem.ProductBatch.ProductId, physicalItem.BatchId, null,
                                                   deviationFromActualStock,
                                                   0, physicalItem.Rack, isGain, string.Empty, null,
                                                   physicalItem.ProductBatch.BulkPurchaseRate,
                                                   physicalItem.ProductBatch.PurchaseRate,
                                                   physicalItem.ProductBatch.BulkSalesRate,
                                                   physicalItem.ProductBatch.SalesRate,
                                                   physicalItem.ProductBatch.MRP,
                                                   physicalItem.ProductBatch.PurchaseRate * physicalItem.CurrentStock,
                                                   physicalItem.ProductBatch.PurchaseRate,
                                                   physicalStock.Narration);
                    }
                    else
                    {
                        productLedger =
                            AddUpdateProductLedger(physicalItem.ProductLedgers.FirstOrDefault(), physicalItem.GodownId,
                                                   physicalStock.VoucherTypeId,
                                                   physicalStock.PhysicalId, physicalStock.PhysicalDate,
                                                   physicalStock.ReferenceNumber,
                                                   physicalItem.ProductBatch.ProductId, physicalItem.BatchId, null,
                                                   0,
                                                   deviationFromActualStock, physicalItem.Rack, isGain, string.Empty,
                                                   null, physicalItem.ProductBatch.BulkPurchaseRate,
                                                   physicalItem.ProductBatch.PurchaseRate,
                                                   physicalItem.ProductBatch.BulkSalesRate,
                                                   physicalItem.ProductBatch.SalesRate,
                                                   physicalItem.ProductBatch.MRP,
                                                   physicalItem.ProductBatch.PurchaseRate * physicalItem.CurrentStock,
                                                   physicalItem.ProductBatch.PurchaseRate,
                                                   physicalStock.Narration);
                    }


                    // The line's ledger collection is replaced with a one-item list, so each line
                    // keeps exactly one ledger entry.
                    List<ProductLedger> lstProductLedger = new List<ProductLedger>();

                    lstProductLedger.Add(productLedger);
                    physicalItem.ProductLedgers = lstProductLedger;

                    #endregion
                }


                // This single save commits the header, every line and every ledger built above.
                SaveChanges(MethodBase.GetCurrentMethod());

                return physicalId;
            }
        }

        /// <summary>
        /// A ledger that is null or has an empty Id is created, stamped with voucher, business,
        /// year and creator data, and added to the context. Otherwise the given row is changed in
        /// place. Every other field is then overwritten from the arguments, and isInward sends each
        /// quantity to the inward or outward column while zeroing the other.
        /// </summary>
        private ProductLedger AddUpdateProductLedger(ProductLedger productLedger, Guid? godownId, short voucherTypeId, Guid transactionId,
                                                     DateTime referenceDated, string referenceNumber,
                                                     Guid productId, Guid batchId, Guid? productAccountId, decimal bulkQuantity,
                                                     decimal quantity, string rack, bool isInward, string deal, Guid? unitId,
                                                     decimal bulkPurchaseRate, decimal purchaseRate, decimal bulkSalesRate, decimal salesRate,
                                                     decimal mrp, decimal amount, decimal? actualCostPerQty, string narration,
                                                     bool isEstimate = false)
        {
            using (InitDataEntity())
            {
                if (productLedger == null || productLedger.Id == Guid.Empty)
                {
                    productLedger = new ProductLedger();

                    productLedger.Id = Guid.NewGuid();
                    productLedger.VoucherTypeId = voucherTypeId;
                    productLedger.TransactionId = transactionId;
                    productLedger.BusinessId = BusinessId;
                    productLedger.YearId = YearId;
                    productLedger.CreatedBy = UserId;
                    productLedger.CreatedOn = DateTime.Now;
                    DataEntity.ProductLedgers.Add(productLedger);
                }

                // A missing or empty godown falls back to the business's first godown.
                productLedger.GodownId = godownId == null || godownId.Value == Guid.Empty ? DataEntity.Godowns.Where(w => w.BusinessId == BusinessId).FirstOrDefault().GodownId : godownId;
                productLedger.ReferenceDated = referenceDated;
                productLedger.ReferenceNumber = referenceNumber;

                productLedger.BatchId = batchId;
                // With isInward false and a quantity of 0.5, OutwardQuantity becomes 0.5 and
                // InwardQuantity becomes 0.
                productLedger.InwardQuantity = isInward ? quantity : 0;
                productLedger.OutwardQuantity = !isInward ? quantity : 0;
                productLedger.BulkInwardQuantity = isInward ? bulkQuantity : 0;
                productLedger.BulkOutwardQuantity = !isInward ? bulkQuantity : 0;
                // An empty rack is stored as one space, as the opening stock stores it.
                productLedger.Rack = string.IsNullOrEmpty(rack) ? " " : rack;
                productLedger.BatchId = batchId;
                productLedger.ProductId = productId;

                productLedger.Deal = deal;
                productLedger.UnitId = unitId;

                productLedger.PurchaseRate = purchaseRate;
                productLedger.SalesRate = salesRate;

                productLedger.BulkPurchaseRate = bulkPurchaseRate;
                productLedger.BulkSalesRate = bulkSalesRate;

                productLedger.MRP = mrp;

                productLedger.Amount = amount;
                productLedger.ActualCostPerQty = actualCostPerQty;
                productLedger.Narration = narration;

                productLedger.ProductAccountId = productAccountId;

                productLedger.UpdatedBy = UserId;
                productLedger.UpdatedOn = DateTime.Now;

                return productLedger;
            }
        }

        /// <summary>
        /// Only the header is removed through the context. The method returns false when no voucher
        /// in this business and year matches, and saves only when one does.
        /// </summary>
        public bool DeletePhysicalStock(Guid physicalId)
        {
            using (InitDataEntity())
            {
                var physicalStock = DataEntity.PhysicalStocks.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.PhysicalId == physicalId)
                    .SingleOrDefault();
                if (physicalStock != null)
                {
                    DataEntity.PhysicalStocks.Remove(physicalStock);
                    SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }
                return false;
            }
        }

        private long GetMaxPhysicalSerialNumber(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                // The FirstOrDefault check comes first because Max over an empty set of
                // non-nullable values throws. The method returns 1 when the voucher type has no
                // vouchers yet, and the highest serial otherwise.
                long physicalMaxSerialNUmber = DataEntity.PhysicalStocks.Where(
                    w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId)
                                                      .FirstOrDefault() ==
                                             null
                                                 ? 1
                                                 : DataEntity.PhysicalStocks
                                                           .Where(
                                                               w =>
                                                               w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId)
                                                           .Max(m => m.SerialNumber);
                return physicalMaxSerialNUmber;
            }
        }

        private string GetMaxPhysicalVoucherNumber(short voucherTypeId, long serialNumber)
        {
            using (InitDataEntity())
            {
                // The voucher type is looked up by id alone, without a business filter.
                var voucherType = DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId).FirstOrDefault();

                string voucherNumber = string.Empty;

                // An unknown voucher type leaves the voucher number as an empty string.
                if (voucherType != null)
                {
                    // The number is the prefix, the serial and the suffix joined with no
                    // separator. A prefix "PS-", serial 8 and empty suffix give "PS-8".
                    voucherNumber = string.Format("{0}{1}{2}", voucherType.Prefix, serialNumber, voucherType.Sufix);
                }
                return voucherNumber;
            }
        }

    }
}

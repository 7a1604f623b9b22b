/*
 * Records physical stock counts for the current business and year and turns each counted batch
 * into a stock ledger movement. AddUpdatePhysicalStock creates or loads the header and then each
 * line item. It compares each counted quantity with the batch's current stock from
 * ProductOperationsBAL and passes the difference and its direction to ProductLedgerOperationsBAL.
 * The header, lines and ledger entries are staged on one shared DataEntity and saved together at
 * the end. New headers get the next serial number for their voucher type and a voucher number
 * built from that type's prefix and suffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using System.Reflection;
using RenneLia.Vouchers.InventoryEntities;
using FastMapper;
using System.Collections.ObjectModel;
using RenneLia.DAL.GistData;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.CommonOperations;

namespace RenneLia.BAL.Inventory.Vouchers
{
    public class PhysicalStockOperationsBAL : BaseClass
    {
        public PhysicalStockOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Uses the caller's context, so changes staged here and by the caller are saved by the
        /// same SaveChanges.
        /// </summary>
        public PhysicalStockOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }


        /// <summary>
        /// returns physical details based
        /// on the supplied physical identifier.
        /// </summary>
        /// <param name="physicalId">The physical identifier.</param>
        /// <returns></returns>
        public PhysicalStockEntity GetPhysicalStock(Guid physicalId)
        {
            // SingleOrDefault throws if more than one header matches the id within this business
            // and year; the row is mapped to PhysicalStockEntity with Adapt.
            return DataEntity.PhysicalStocks.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.PhysicalId == physicalId).SingleOrDefault().Adapt<PhysicalStock, PhysicalStockEntity>();
        }

        /// <summary>
        /// Gets all the physical stock detailed information.
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<PhysicalStockEntity> GetPhysicalStockList()
        {
            // ToList runs the query before mapping, so Adapt works on loaded rows; the list is
            // ordered newest PhysicalDate first and wrapped read-only.
            return new ReadOnlyCollection<PhysicalStockEntity>(DataEntity.PhysicalStocks.Where(w => w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.PhysicalDate).ToList().Adapt<List<PhysicalStock>, List<PhysicalStockEntity>>());
        }

        public Guid AddUpdatePhysicalStock(Guid physicalId, DateTime physicalDate, string referenceNumber, string narration, short voucherTypeId, List<PhysicalLineItemEntity> lstPhysicalStockItem)
        {
            PhysicalStock physicalStock;
            PhysicalLineItem physicalItem;

            // Both helpers get the same DataEntity, so the ledger rows they build are tracked in
            // this context and written by the single save at the end.
            ProductOperationsBAL productOperationsBAL = new ProductOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            ProductLedgerOperationsBAL productLedgerOperationsBAL = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);

            decimal batchCurrentStock = 0;
            decimal quantityRecieved = 0;

            Boolean isStockIn = false;
            // An empty physicalId means a new header: it gets a new Guid, the next serial number
            // for its voucher type, and creation stamps.
            if (physicalId == Guid.Empty)
            {
                long serialNumber = GetMaxPhysicalSerialNumber(voucherTypeId);

                physicalId = Guid.NewGuid();
                physicalStock = new PhysicalStock();
                physicalStock.BusinessId = BusinessId;
                physicalStock.YearId = YearId;

                physicalStock.PhysicalId = physicalId;
                physicalStock.VoucherTypeId = voucherTypeId;
                // Serial numbers go up by one from the current maximum; with an existing maximum
                // of 7 the new header gets 8.
                physicalStock.SerialNumber = serialNumber + 1;
                physicalStock.VoucherNumber = GetMaxPhysicalVoucherNumber(voucherTypeId, serialNumber);

                physicalStock.CreatedBy = UserId;
                physicalStock.CreatedOn=DateTime.Now;
                physicalStock.CreatedDate = DateTime.Now;

                DataEntity.PhysicalStocks.Add(physicalStock);
            }
            else
            {
                // On update the voucher type, serial number and voucher number stay as stored;
                // only the date, reference, narration and update stamps change.
                physicalStock = DataEntity.PhysicalStocks.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.PhysicalId == physicalId).SingleOrDefault();
            }

            physicalStock.PhysicalDate = physicalDate;
            physicalStock.ReferenceNumber = referenceNumber;
            physicalStock.Narration = narration;

            physicalStock.UpdatedBy = UserId;
            physicalStock.UpdatedOn = DateTime.Now;

             foreach (PhysicalLineItemEntity physicalLineItemEntity in lstPhysicalStockItem)
            {
                // A new line item loads its ProductBatch by BatchId because the ledger call below
                // reads ProductId and rates from that batch.
                if (physicalLineItemEntity.Id == Guid.Empty)
                {
                    physicalItem = new PhysicalLineItem();
                    physicalItem.Id = Guid.NewGuid();
                    physicalItem.PhysicalId = physicalStock.PhysicalId;
                    physicalItem.ProductBatch = DataEntity.ProductBatches.Where(w => w.BatchId == physicalLineItemEntity.BatchId).FirstOrDefault();

                    DataEntity.PhysicalLineItems.Add(physicalItem);
                }
                else
                {
                    // Existing lines are looked up only within this header, matching both the line
                    // Id and physicalId.
                    physicalItem = DataEntity.PhysicalLineItems.Where(w => w.Id == physicalLineItemEntity.Id && w.PhysicalId == physicalId).SingleOrDefault();
                }

                // The batch's stock is read before this line's new values are applied; the count
                // is then turned into a movement size and direction.
                batchCurrentStock = productOperationsBAL.GetBatchCurrentStock(physicalLineItemEntity.BatchId);

                // Example: batch stock 10 and a count of 14 give 4 in; a count of 6 gives 4 out;
                // an equal count gives 0 with isStockIn false.
                if (physicalLineItemEntity.CurrentStock > batchCurrentStock)
                {
                    quantityRecieved = physicalLineItemEntity.CurrentStock - batchCurrentStock;
                    isStockIn = true;
                }
                else
                {
                    quantityRecieved = batchCurrentStock - physicalLineItemEntity.CurrentStock;
                    isStockIn = false;
                }

                physicalItem.BatchId = physicalLineItemEntity.BatchId;
                physicalItem.GodownId = physicalLineItemEntity.GodownId;
                physicalItem.CurrentStock = physicalLineItemEntity.CurrentStock;
                physicalItem.Rack = physicalLineItemEntity.Rack;

                physicalItem.UpdatedBy = UserId;
                physicalItem.UpdatedOn = DateTime.Now;

                // The item's first existing ledger row, or null for a new item, is handed over
                // with the difference as quantity, while the amount argument is PurchaseRate times
                // the full counted stock, not the difference.
                ProductLedger productLedger = productLedgerOperationsBAL.AddUpdateProductLedger(physicalItem.ProductLedgers.FirstOrDefault(), physicalItem.GodownId, physicalStock.VoucherTypeId, physicalStock.PhysicalId, physicalStock.PhysicalDate, physicalStock.ReferenceNumber, physicalItem.ProductBatch.ProductId, physicalItem.BatchId, null, quantityRecieved, physicalItem.Rack, isStockIn, string.Empty, null, physicalItem.ProductBatch.PurchaseRate, physicalItem.ProductBatch.SalesRate, physicalItem.ProductBatch.MRP, physicalItem.ProductBatch.PurchaseRate*physicalItem.CurrentStock, physicalItem.ProductBatch.PurchaseRate, physicalStock.Narration, false);

                List<ProductLedger> lstproductLedger = new List<ProductLedger>();
                lstproductLedger.Add(productLedger);

                // The collection is replaced by a one-entry list holding the returned ledger row.
                physicalItem.ProductLedgers = lstproductLedger;
            }
            
            // One save commits the header, lines and ledger rows staged above; the new or given
            // physicalId is returned.
            SaveChanges(MethodBase.GetCurrentMethod());
            return physicalId;
        }

        public bool DeletePhysicalStock(Guid physicalId)
        {
            // Only a header in the current business and year can be deleted; otherwise false is
            // returned and nothing is saved.
            PhysicalStock physicalStock = DataEntity.PhysicalStocks.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.PhysicalId == physicalId).SingleOrDefault();

            if (physicalStock != null)
            {
                DataEntity.PhysicalStocks.Remove(physicalStock);
                base.SaveChanges(MethodBase.GetCurrentMethod());
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// returns the currently maximum Physical Serial Number based on the respective voucher type.
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <returns></returns>
        private long GetMaxPhysicalSerialNumber(short voucherTypeId)
        {
            // The existence check comes first because Max over no rows has no long value to return
            // and fails.
            PhysicalStock pureRecord = (from physicalStock in DataEntity.PhysicalStocks
                                        where physicalStock.VoucherTypeId == voucherTypeId
                                        && physicalStock.YearId == YearId
                                        && physicalStock.BusinessId == BusinessId
                                        select physicalStock).FirstOrDefault();

            // With no headers for this voucher type, business and year, the method returns 1.
            long maxAssignedNumber = pureRecord == null ? 1 : (from physicalStock in DataEntity.PhysicalStocks
                                                            where physicalStock.VoucherTypeId == voucherTypeId
                                                            && physicalStock.YearId == YearId
                                                            && physicalStock.BusinessId == BusinessId
                                                         select physicalStock.SerialNumber).Max();

            return maxAssignedNumber;

        }

        private string GetMaxPhysicalVoucherNumber(short voucherTypeId, long serialNumber)
        {
            string voucherNumber = string.Empty;
            // The voucher number is Prefix, serial number and Sufix joined, so "PS", 12 and "/A"
            // give "PS12/A"; an unknown voucher type yields an empty string.
            VoucherType voucherType = DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId).FirstOrDefault();
            if (voucherType != null)
            {
                voucherNumber = string.Format("{0}{1}{2}", voucherType.Prefix, serialNumber, voucherType.Sufix);

            }

            return voucherNumber;
        }
    }
}

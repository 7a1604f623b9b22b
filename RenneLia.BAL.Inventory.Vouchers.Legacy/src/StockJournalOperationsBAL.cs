/*
 * Records stock journal vouchers, each made of consumed-goods lines and finished-goods lines for
 * the current business and year, and reads them back. AddUpdateStockJournal creates or loads the
 * StockJournal header and upserts each consumed and finished line. For every line it also writes a
 * product ledger row through ProductLedgerOperationsBAL, and for finished lines it adds sub-batch
 * links through SubBatchEntryOperationsBAL. Both helpers are built on this class's DataEntity, so
 * their changes land in the same context this class works on. New headers get their serial and
 * voucher numbers from the two private helpers, which look at existing journals of the same
 * voucher type, year and business.
 */
#region NameSpaces

using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.DAL.GistData;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using FastMapper;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Account.Vouchers;
using System.Collections.ObjectModel;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.Common.DeleteOperations;
using RenneLia.BusinessLayer;
using System.Reflection;
#endregion

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// Journal queries here are scoped by the BusinessId and YearId inherited from BaseClass. The
    /// constructor taking a GistEntities lets a caller share one context with other BAL classes.
    /// </summary>
    public class StockJournalOperationsBAL : BaseClass
    {
        #region Constructors

        /// <summary>
        /// To Initialize variables and Open DB Connection
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public StockJournalOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// To Initialize entity context and variables and check business rules
        /// </summary>
        /// <param name="dataEntity"></param>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public StockJournalOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }
        #endregion

        #region GetStockJournal

        public StockJournalEntity GetStockJournal(Guid stockJournalId)
        {
            // Returns the journal with the given id only if it also belongs to the current
            // business and year. SingleOrDefault throws if more than one row matches.
            return DataEntity.StockJournals.Where(w => w.BusinessId == BusinessId
                                                       && w.YearId == YearId
                                                       && w.StockJournalId == stockJournalId)
                                                        .SingleOrDefault().Adapt<StockJournalEntity>();
        }
        #endregion

        #region GetStockJournalList

        /// <summary>
        /// To Get list of Stock Journal data in Entity
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<StockJournalEntity> GetStockJournalList()
        {
            // Filters to the current business and year and sorts newest Dated first. ToList runs
            // the query and gives the List<StockJournal> that this Adapt overload takes. The
            // read-only wrapper stops callers adding or removing items.
            return new ReadOnlyCollection<StockJournalEntity>(DataEntity.StockJournals.
                Where(w => w.BusinessId == BusinessId
                    && w.YearId == YearId).
                    OrderByDescending(o => o.Dated).ToList().
                    Adapt<List<StockJournal>, List<StockJournalEntity>>());
        }

        #endregion

        /// <summary>
        /// Method to Add or Edit StockJournal.
        /// </summary>
        /// <param name="stockJournalId"></param>
        /// <param name="voucherTypeId"></param>
        /// <param name="typeId"></param>
        /// <param name="dated"></param>
        /// <param name="referenceNumber"></param>
        /// <param name="narration"></param>
        /// <param name="lstConsumedGoods"></param>
        /// <param name="lstFinishedGoods"></param>
        /// <returns></returns>
        public Guid AddUpdateStockJournal(Guid stockJournalId,
            Int16 voucherTypeId,
            Int16 typeId,
            DateTime dated,
            string referenceNumber,
            string narration,
            List<StkJournalConsumedGoodEntity> lstConsumedGoods,
            List<StkJournalFinishedGoodsEntity> lstFinishedGoods)
        {
            //3. StockJournal Table Insert or Update
            Int64 serialNumber;
            StockJournal journal;
            // An empty id means a new voucher, so a fresh Guid, numbering and the creation audit
            // fields are set here. Any other id is taken as an existing journal of this business
            // and year.
            if (stockJournalId == Guid.Empty)
            {
                // For example, if the highest serial for this voucher type is 7, the new journal
                // is stored with SerialNumber 8. With no journals of this type the helper returns
                // 1, so the first stored serial is 2.
                serialNumber = GetMaxStockJournalSerialNumber(voucherTypeId);
                stockJournalId = Guid.NewGuid();
                journal = new StockJournal()
                {
                    BusinessId = BusinessId,
                    YearId = YearId,
                    StockJournalId = stockJournalId,
                    SerialNumber = serialNumber + 1,
                    VoucherNumber = GetMaxStockJournalVoucherNumber(voucherTypeId, serialNumber),
                    CreatedBy = UserId,
                    CreatedOn = DateTime.Now
                };
                // Adding to the context only tracks the row; nothing reaches the database until
                // SaveChanges runs.
                DataEntity.StockJournals.Add(journal);
            }
            else
            {
                // SingleOrDefault yields null when no journal matches the id within this business
                // and year, and the assignments below need a loaded row.
                journal = DataEntity.StockJournals.Where(w => w.BusinessId == BusinessId
                                                              && w.YearId == YearId
                                                              && w.StockJournalId == stockJournalId).SingleOrDefault();
            }
            // These fields are written on both create and update, so UpdatedBy and UpdatedOn are
            // also filled for a new journal.
            journal.VoucherTypeId = voucherTypeId;
            journal.Dated = dated;
            journal.ReferenceNumber = referenceNumber;
            journal.Narration = narration;
            journal.TypeId = typeId;
            journal.UpdatedBy = UserId;
            journal.UpdatedOn = DateTime.Now;

            //Consumed
            var productOperationsBAL = new ProductOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            // Both helpers get this class's DataEntity, so rows they add or change are tracked by
            // the same context as the journal.
            var productLedgerOperationsBAL = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);

            foreach (var consumedGoods in lstConsumedGoods)
            {
                StkJournalConsumedGood stkJournalConsumedGood;
                // An empty line Id adds a new consumed row. Otherwise the row is looked up only
                // among this journal's own StkJournalConsumedGoods.
                if (consumedGoods.Id == Guid.Empty)
                {
                    stkJournalConsumedGood = new StkJournalConsumedGood() { Id = Guid.NewGuid() };
                    DataEntity.StkJournalConsumedGoods.Add(stkJournalConsumedGood);
                }
                else
                {
                    stkJournalConsumedGood = journal.StkJournalConsumedGoods.Where(w => w.Id == consumedGoods.Id).SingleOrDefault();
                }
                // The batch is loaded by BatchId alone. Its PurchaseRate, SalesRate and MRP are
                // what the ledger call below receives for consumed lines.
                stkJournalConsumedGood.ProductBatch = DataEntity.ProductBatches.Where(w => w.BatchId == consumedGoods.BatchId).SingleOrDefault();
                stkJournalConsumedGood.Amount = consumedGoods.Amount;
                stkJournalConsumedGood.BatchId = consumedGoods.BatchId;
                stkJournalConsumedGood.GodownId = consumedGoods.GodownId;
                stkJournalConsumedGood.Quantity = consumedGoods.Quantity;
                stkJournalConsumedGood.Rate = consumedGoods.Rate;
                stkJournalConsumedGood.Rack = consumedGoods.Rack;
                // StockJournalId is set explicitly because new rows are added straight to the
                // context, not through the journal's collection.
                stkJournalConsumedGood.StockJournalId = journal.StockJournalId;

                //5. ProductLedge Table Insert or Update.
                var productLedger = productLedgerOperationsBAL.AddUpdateProductLedger(stkJournalConsumedGood.ProductLedgers.FirstOrDefault(),
                    consumedGoods.GodownId,
                    journal.VoucherTypeId,
                    journal.StockJournalId,
                    journal.Dated,
                    journal.ReferenceNumber,
                    consumedGoods.ProductId,
                    stkJournalConsumedGood.BatchId,
                    null,
                    stkJournalConsumedGood.Quantity,
                    stkJournalConsumedGood.Rack,
                    false,
                    string.Empty,
                    null,
                    stkJournalConsumedGood.ProductBatch.PurchaseRate,
                    stkJournalConsumedGood.ProductBatch.SalesRate,
                    stkJournalConsumedGood.ProductBatch.MRP,
                    stkJournalConsumedGood.Amount,
                    (stkJournalConsumedGood.Quantity != 0) ? stkJournalConsumedGood.Amount / stkJournalConsumedGood.Quantity : 0,
                    journal.Narration,
                    false);
                // The line's first existing ledger row, if any, is passed to
                // AddUpdateProductLedger, and its result replaces ProductLedgers with a one-item
                // list. The rate argument is Amount / Quantity, so 500 over 4 gives 125, while a
                // zero Quantity gives 0 instead of a division error. The flag after Rack is false
                // here and true for finished lines.
                stkJournalConsumedGood.ProductLedgers = (new List<ProductLedger>() { productLedger });
            }

            // The sub-batch helper shares the context too. Its AddUpdateSubBatchEntry calls
            // SaveChanges itself whenever a line's sub-batch list is not null, which happens
            // inside the loop below, before the final save.
            var subBatchEntryOperationsBAL = new SubBatchEntryOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            //FinishedGoods
            foreach (var stkJournalFinishedGoodsEntity in lstFinishedGoods)
            {
                StkJournalFinishedGood stkJournalFinishedGood;
                // Follows the same new-or-existing rule as consumed lines, looking in this
                // journal's StkJournalFinishedGoods.
                if (stkJournalFinishedGoodsEntity.Id == Guid.Empty)
                {
                    stkJournalFinishedGood = new StkJournalFinishedGood() { Id = Guid.NewGuid() };
                    DataEntity.StkJournalFinishedGoods.Add(stkJournalFinishedGood);
                }
                else
                {
                    stkJournalFinishedGood = journal.StkJournalFinishedGoods.Where(w => w.Id == stkJournalFinishedGoodsEntity.Id).SingleOrDefault();
                }
                stkJournalFinishedGood.Amount = stkJournalFinishedGoodsEntity.Amount;
                stkJournalFinishedGood.BatchId = stkJournalFinishedGoodsEntity.BatchId;
                stkJournalFinishedGood.GodownId = stkJournalFinishedGoodsEntity.GodownId;
                stkJournalFinishedGood.Quantity = stkJournalFinishedGoodsEntity.Quantity;
                stkJournalFinishedGood.StockJournalId = journal.StockJournalId;
                stkJournalFinishedGood.CostPrice = stkJournalFinishedGoodsEntity.SalesRate;
                stkJournalFinishedGood.SalesRate = stkJournalFinishedGoodsEntity.SalesRate;
                stkJournalFinishedGood.MRP = stkJournalFinishedGoodsEntity.MRP;
                stkJournalFinishedGood.Rack = stkJournalFinishedGoodsEntity.Rack;

                //5. ProductLedge Table Insert or Update.
                var productLedger = productLedgerOperationsBAL.AddUpdateProductLedger(stkJournalFinishedGood.ProductLedgers.FirstOrDefault(),
                    stkJournalFinishedGoodsEntity.GodownId,
                    journal.VoucherTypeId,
                    journal.StockJournalId,
                    journal.Dated,
                    journal.ReferenceNumber,
                    stkJournalFinishedGoodsEntity.ProductId,
                    stkJournalFinishedGood.BatchId,
                    null,
                    stkJournalFinishedGood.Quantity,
                    stkJournalFinishedGood.Rack,
                    true,
                    string.Empty,
                    null,
                    stkJournalFinishedGoodsEntity.CostPrice,
                    stkJournalFinishedGoodsEntity.SalesRate,
                    stkJournalFinishedGoodsEntity.MRP,
                    stkJournalFinishedGood.Amount,
                    (stkJournalFinishedGood.Quantity != 0) ? stkJournalFinishedGood.Amount / stkJournalFinishedGood.Quantity : 0,
                    journal.Narration,
                    false);
                // Unlike consumed lines, the ledger rates here come from the incoming entity's
                // CostPrice, SalesRate and MRP, not from a ProductBatch row. The finished row's Id
                // is then passed as the line item id, and the journal id as the voucher id, for
                // its sub-batch entries.
                stkJournalFinishedGood.ProductLedgers = (new List<ProductLedger>() { productLedger });

                //Sub Batch Entry for Finished Goods.
                subBatchEntryOperationsBAL.AddUpdateSubBatchEntry(stkJournalFinishedGoodsEntity.SubBatchEntryEntities, journal.VoucherTypeId, journal.StockJournalId, stkJournalFinishedGood.Id, stkJournalFinishedGood.BatchId);
            }
            // Saves what the shared context is tracking for this voucher. The returned id is the
            // newly generated Guid for a new journal, or the caller's id for an update.
            SaveChanges(MethodBase.GetCurrentMethod());
            return stockJournalId;
        }

        #region GetMaxStockJournalSerialNumber

        /// <summary>
        /// Returns the highest SerialNumber among this business and year's journals of the given
        /// voucher type, or 1 when there are none. The FirstOrDefault probe makes sure Max only
        /// runs when at least one row exists.
        /// </summary>
        private Int64 GetMaxStockJournalSerialNumber(Int16 voucherTypeId)
        {
            var stJournal = DataEntity.StockJournals
                .Where(w => w.VoucherTypeId == voucherTypeId
                    && w.YearId == YearId
                    && w.BusinessId == BusinessId).FirstOrDefault();

            Int64 serialNumber = (stJournal == null) ? 1 : DataEntity.StockJournals
                .Where(w => w.VoucherTypeId == voucherTypeId
                    && w.YearId == YearId
                    && w.BusinessId == BusinessId).Max(m => m.SerialNumber);
            return serialNumber;
        }

        #endregion

        #region GetMaxStockJournalVoucherNumber

        /// <summary>
        /// Joins the voucher type's Prefix, the given serial and its Sufix with no separator. For
        /// example, Prefix SJ-, serial 12 and Sufix /A give SJ-12/A. The lookup is by VoucherTypeId
        /// alone, and an unknown type yields an empty string.
        /// </summary>
        private string GetMaxStockJournalVoucherNumber(Int16 voucherTypeId, Int64 serialNumber)
        {
            string voucherNumber = string.Empty;
            VoucherType voucherType = DataEntity.VoucherTypes.
                Where(w => w.VoucherTypeId == voucherTypeId).FirstOrDefault();

            if (voucherType != null)
            {
                voucherNumber = String.Format("{0}{1}{2}", voucherType.Prefix, serialNumber, voucherType.Sufix);
            }
            return voucherNumber;
        }
        #endregion
    }
}

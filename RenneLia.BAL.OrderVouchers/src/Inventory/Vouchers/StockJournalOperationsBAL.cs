/*
 * Reads, saves and deletes stock journal vouchers for the current business and year. A voucher
 * moves stock out through consumed-goods rows and in through finished-goods rows. Each method
 * opens a data context with InitDataEntity and works through DataEntity, and the two writing
 * methods end with a single SaveChanges. AddUpdateStockJournal prepares the header, prunes child
 * rows the caller dropped, then upserts each row and gives it a product ledger row built by
 * AddUpdateProductLedger. The template methods read saved journals back as reusable item lists,
 * and DeleteStockJournal removes ledger rows, child rows and the header in that order.
 */
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistOtherData.OtherEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using FastMapper;
namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// Business-layer class for stock journals; BusinessId, YearId and UserId, inherited from
    /// OtherBaseClass, filter the queries here and fill the created and updated audit stamps.
    /// </summary>
    public class StockJournalOperationsBAL : OtherBaseClass
    {
        public StockJournalOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Takes an existing GistDBOtherEntities context as well as the ids and hands both to the
        /// base class.
        /// </summary>
        public StockJournalOperationsBAL(GistDBOtherEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }
        /// <summary>
        /// Finds the journal by id within the current business and year and maps it to
        /// StockJournalEntity with TypeAdapter. When the journal has a BOM, it copies the BOM name,
        /// finished product name and unit name from the navigation properties. The unit name is an
        /// empty string when the product has no unit, and the BOM step is skipped when no journal
        /// matched.
        /// </summary>
        public StockJournalEntity GetStockJournal(Guid stockJournalId)
        {
            using (InitDataEntity())
            {
                var entity = DataEntity.StockJournals
                    .Where(w => w.BusinessId == BusinessId 
                             && w.YearId == YearId 
                             && w.StockJournalId == stockJournalId).SingleOrDefault();

                var result = TypeAdapter.Adapt<StockJournal, StockJournalEntity>(entity);

                if (entity != null && entity.BOMMaster != null)
                {
                    result.BOMName = entity.BOMMaster.BOMName;
                    result.FinishedProductName = entity.BOMMaster.Product.ProductName;
                    result.FinishedProductUnit = entity.BOMMaster.Product.Unit !=  null 
                       ? entity.BOMMaster.Product.Unit.UnitName 
                       : string.Empty;
                }
                return result;
            }
        }

        /// <summary>
        /// Returns every journal of the current business and year, newest Dated first, mapped by
        /// TypeAdapter and wrapped in a ReadOnlyCollection so callers cannot add or remove items.
        /// </summary>
        public ReadOnlyCollection<StockJournalEntity> GetStockJournalList()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<StockJournalEntity>(TypeAdapter.Adapt<List<StockJournal>, List<StockJournalEntity>>(
                        DataEntity.StockJournals
                            .Where(w => w.BusinessId == BusinessId && w.YearId == YearId)
                            .OrderByDescending(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Saves one journal and all its lines in a single SaveChanges. An empty stockJournalId
        /// inserts a new header with a fresh Guid; any other id loads that journal from the current
        /// business and year. Header fields are then overwritten from the arguments, removed lines
        /// are pruned (update only), and each incoming line is upserted along with its product
        /// ledger row. Returns the journal id, which is the new Guid on insert.
        /// </summary>
        public Guid AddUpdateStockJournal(Guid stockJournalId, short voucherTypeId, short typeId, DateTime dated, string referenceNumber, string narration, string templateName, Guid? bomId, Guid? finishedProductId, decimal stockToProduce, Guid? fromGodownId, Guid? toGodownId, decimal charges, string terms, List<StkJournalConsumedGoodEntity> lstConsumedGoods, List<StkJournalFinishedGoodsEntity> lstFinishedGoods)
        {
            using (InitDataEntity())
            {
                bool isInsert;
                StockJournal entity;

                // Guid.Empty marks a new voucher. GetMaxStockJournalSerialNumber gives the highest
                // serial for this voucher type, or 1 when none exist, and the new row takes that
                // value plus one; with an existing maximum of 4 the new SerialNumber is 5.
                if (stockJournalId == Guid.Empty)
                {
                    isInsert = true;
                    var serialNumber = GetMaxStockJournalSerialNumber(voucherTypeId);
                    stockJournalId = Guid.NewGuid();

                    entity = new StockJournal();
                    entity.BusinessId = BusinessId;
                    entity.YearId = YearId;
                    entity.StockJournalId = stockJournalId;
                    entity.SerialNumber = serialNumber + 1;
                    entity.VoucherNumber = GetMaxStockJournalVoucherNumber(voucherTypeId, serialNumber);
                    entity.CreatedBy = UserId;
                    entity.CreatedOn = DateTime.Now;
                    DataEntity.StockJournals.Add(entity);
                }
                else
                {
                    isInsert = false;
                    entity = DataEntity.StockJournals
                        .Where(w => w.BusinessId == BusinessId
                                 && w.YearId == YearId
                                 && w.StockJournalId == stockJournalId).SingleOrDefault();
                }

                // These fields are written on both the insert and update paths, so an update
                // replaces every header value with the arguments, including null godowns.
                entity.VoucherTypeId = voucherTypeId;
                entity.Dated = dated;
                entity.ReferenceNumber = referenceNumber;
                entity.Narration = narration;
                entity.TypeId = typeId;
                entity.TemplateName = templateName;
                entity.FromGodownId = fromGodownId;
                entity.ToGodownId = toGodownId;
                entity.LabourCharges = charges;
                entity.Terms = terms;


                // BOM link, finished product and quantity to produce are stored as given; a null
                // bomId leaves no BOM for GetStockJournal to read names from.
                entity.BOMId = bomId;
                entity.FinishedProductId = finishedProductId;
                entity.StockToProduce = stockToProduce;


                // Set on insert as well as update, so a new header carries both created and
                // updated stamps in local time.
                entity.UpdatedBy = UserId;
                entity.UpdatedOn = DateTime.Now;

                // On update only, existing lines whose Id is not in the incoming lists are deleted
                // together with their product ledger rows, so the stock movements of removed lines
                // go away with them.
                if (isInsert == false)
                {
                    // Picks finished-good rows whose Id is absent from lstFinishedGoods; existing
                    // ids A, B, C against incoming A, C selects B. ToList fixes the set before
                    // anything is removed.
                    var consumedGooods = entity.StkJournalFinishedGoods.Where(w => !lstFinishedGoods.Select(s => s.Id).Contains(w.Id)).ToList();
                    if (consumedGooods != null)
                    {
                        foreach (var productLedger in consumedGooods)
                        {
                            if (productLedger.ProductLedgers != null)
                            {
                                // The ledgers are copied with ToList because removing them from
                                // the set can change the navigation collection being looped over.
                                foreach (var productLedgerInner in productLedger.ProductLedgers.ToList())
                                {
                                    DataEntity.ProductLedgers.Remove(productLedgerInner);
                                }
                            }

                            DataEntity.StkJournalFinishedGoods.Remove(productLedger);
                        }
                    }

                    // Same pruning for consumed-good rows, checked against the ids in
                    // lstConsumedGoods.
                    var finishedGooods = entity.StkJournalConsumedGoods.Where(w => !lstConsumedGoods.Select(s => s.Id).Contains(w.Id)).ToList();
                    if (finishedGooods != null)
                    {
                        foreach (var finGood in finishedGooods)
                        {
                            if (finGood.ProductLedgers != null)
                            {
                                foreach (var productLedger in finGood.ProductLedgers.ToList())
                                {
                                    DataEntity.ProductLedgers.Remove(productLedger);
                                }
                            }

                            DataEntity.StkJournalConsumedGoods.Remove(finGood);
                        }
                    }



                }

                // Upserts each consumed line: an empty Id creates a row with a new Guid and adds
                // it to the set, otherwise the row is looked up among this journal's existing
                // consumed rows by Id.
                foreach (var consumedGoods in lstConsumedGoods)
                {
                    StkJournalConsumedGood entConsumed;
                    if (consumedGoods.Id == Guid.Empty)
                    {
                        entConsumed = new StkJournalConsumedGood();
                        entConsumed.Id = Guid.NewGuid();
                        DataEntity.StkJournalConsumedGoods.Add(entConsumed);
                    }
                    else
                    {
                        entConsumed = entity.StkJournalConsumedGoods.Where(w => w.Id == consumedGoods.Id).SingleOrDefault();
                    }

                    // The batch is loaded by BatchId because its purchase, sales, bulk and MRP
                    // rates are what the ledger row below records for consumed goods.
                    entConsumed.ProductBatch = DataEntity.ProductBatches.Where(w => w.BatchId == consumedGoods.BatchId).SingleOrDefault();
                    entConsumed.Amount = consumedGoods.Amount;
                    entConsumed.BatchId = consumedGoods.BatchId;
                    entConsumed.GodownId = consumedGoods.GodownId;
                    entConsumed.Rack = consumedGoods.Rack;
                    entConsumed.Quantity = consumedGoods.Quantity;
                    entConsumed.Rate = consumedGoods.Rate;
                    entConsumed.BulkQuantity = consumedGoods.BulkQuantity;
                    entConsumed.BulkRate = consumedGoods.BulkRate;
                    entConsumed.StockJournalId = entity.StockJournalId;

                    // Consumed goods leave stock, so isInward is false and the quantities land in
                    // the outward columns. The row's first existing ledger is passed in to be
                    // reused on update. Cost per unit is Amount / Quantity, so 250 over 10 gives
                    // 25, and it is 0 when Quantity is 0, avoiding a division by zero.
                    var productLedger = AddUpdateProductLedger(
                                                        entConsumed.ProductLedgers.FirstOrDefault(),
                                                        consumedGoods.GodownId,
                                                        entity.VoucherTypeId,
                                                        entity.StockJournalId,
                                                        entity.Dated,
                                                        entity.ReferenceNumber,
                                                        consumedGoods.ProductId,
                                                        entConsumed.BatchId,
                                                        null,
                                                        entConsumed.BulkQuantity,
                                                        entConsumed.Quantity,
                                                        entConsumed.Rack,
                                                        false,
                                                        string.Empty,
                                                        null,
                                                        entConsumed.ProductBatch.BulkPurchaseRate,
                                                        entConsumed.ProductBatch.PurchaseRate,
                                                        entConsumed.ProductBatch.BulkSalesRate,
                                                        entConsumed.ProductBatch.SalesRate,
                                                        entConsumed.ProductBatch.MRP,
                                                        entConsumed.Amount,
                                                        entConsumed.Quantity != 0 ? entConsumed.Amount / entConsumed.Quantity : 0,
                                                        entity.Narration,
                                                        false);

                    // Replaces the row's ledger collection with just this ledger, keeping one
                    // ledger row per consumed line.
                    entConsumed.ProductLedgers = new List<ProductLedger>(); entConsumed.ProductLedgers.Add(productLedger);
                }

                // Upserts each finished line; an Id that is not empty but matches no existing row
                // of this journal also gets a fresh row with a new Guid instead of an update.
                foreach (var stkJournalFinishedGoodsEntity in lstFinishedGoods)
                {
                    StkJournalFinishedGood stkJournalFinishedGood;
                    if (stkJournalFinishedGoodsEntity.Id == Guid.Empty)
                    {
                        stkJournalFinishedGood = new StkJournalFinishedGood();
                        stkJournalFinishedGood.Id = Guid.NewGuid();
                        DataEntity.StkJournalFinishedGoods.Add(stkJournalFinishedGood);
                    }
                    else
                    {
                        stkJournalFinishedGood = entity.StkJournalFinishedGoods.Where(
                            w => w.Id == stkJournalFinishedGoodsEntity.Id).SingleOrDefault();

                        if (stkJournalFinishedGood == null)
                        {
                            stkJournalFinishedGood = new StkJournalFinishedGood { Id = Guid.NewGuid() };
                            DataEntity.StkJournalFinishedGoods.Add(stkJournalFinishedGood);
                        }
                    }

                    stkJournalFinishedGood.SerialNumber = stkJournalFinishedGoodsEntity.SerialNumber;
                    stkJournalFinishedGood.Amount = stkJournalFinishedGoodsEntity.Amount;
                    stkJournalFinishedGood.BatchId = stkJournalFinishedGoodsEntity.BatchId;
                    stkJournalFinishedGood.GodownId = stkJournalFinishedGoodsEntity.GodownId;
                    stkJournalFinishedGood.StockJournalId = entity.StockJournalId;
                    stkJournalFinishedGood.Quantity = stkJournalFinishedGoodsEntity.Quantity;
                    stkJournalFinishedGood.CostPrice = stkJournalFinishedGoodsEntity.SalesRate;
                    stkJournalFinishedGood.SalesRate = stkJournalFinishedGoodsEntity.SalesRate;

                    stkJournalFinishedGood.BulkQuantity = stkJournalFinishedGoodsEntity.BulkQuantity;
                    stkJournalFinishedGood.BulkCostPrice = stkJournalFinishedGoodsEntity.BulkSalesRate;
                    stkJournalFinishedGood.BulkSalesRate = stkJournalFinishedGoodsEntity.BulkSalesRate;
                    stkJournalFinishedGood.MRP = stkJournalFinishedGoodsEntity.MRP;
                    stkJournalFinishedGood.Rack = stkJournalFinishedGoodsEntity.Rack;

                    // Finished goods enter stock, so isInward is true and the quantities go to the
                    // inward columns. Here the rates come from the incoming line's own cost, sales
                    // and MRP values rather than from a batch lookup, and cost per unit again
                    // falls back to 0 when Quantity is 0.
                    var productLedger = AddUpdateProductLedger(stkJournalFinishedGood.ProductLedgers.FirstOrDefault()
                                                                        , stkJournalFinishedGoodsEntity.GodownId
                                                                        , entity.VoucherTypeId
                                                                        , entity.StockJournalId
                                                                        , entity.Dated
                                                                        , entity.ReferenceNumber
                                                                        , stkJournalFinishedGoodsEntity.ProductId
                                                                        , stkJournalFinishedGood.BatchId
                                                                        , null
                                                                        , stkJournalFinishedGood.BulkQuantity
                                                                        , stkJournalFinishedGood.Quantity
                                                                        , stkJournalFinishedGood.Rack
                                                                        , true
                                                                        , string.Empty
                                                                        , null
                                                                        , stkJournalFinishedGoodsEntity.BulkCostPrice
                                                                        , stkJournalFinishedGoodsEntity.CostPrice
                                                                        , stkJournalFinishedGoodsEntity.BulkSalesRate
                                                                        , stkJournalFinishedGoodsEntity.SalesRate
                                                                        , stkJournalFinishedGoodsEntity.MRP
                                                                        , stkJournalFinishedGood.Amount
                                                                        , stkJournalFinishedGood.Quantity != 0 ? stkJournalFinishedGood.Amount / stkJournalFinishedGood.Quantity : 0
                                                                        , entity.Narration
                                                                        , false);

                    // Same one-ledger-per-line rule as for consumed rows.
                    stkJournalFinishedGood.ProductLedgers = new List<ProductLedger>(); stkJournalFinishedGood.ProductLedgers.Add(productLedger);
                }

                // The one SaveChanges commits header, removals, lines and ledger rows together,
                // passing this method's MethodBase to the base class.
                SaveChanges(MethodBase.GetCurrentMethod());

                // On insert this is the Guid made above, which callers need to find the new
                // voucher.
                return stockJournalId;
            }
        }

        /// <summary>
        /// Creates or updates one product ledger row for a single stock movement and returns it.
        /// Nothing is saved here; the row is added to DataEntity on creation and written by the
        /// caller's SaveChanges, after the caller attaches it to its journal line.
        /// </summary>
        ProductLedger AddUpdateProductLedger(ProductLedger productLedger,
                                                    Guid? godownId,
                                                    short voucherTypeId,
                                                    Guid transactionId,
                                                    DateTime referenceDated,
                                                    string referenceNumber,
                                                    Guid productId,
                                                    Guid batchId,
                                                    Guid? productAccountId,
                                                    decimal bulkQuantity,
                                                    decimal quantity,
                                                    string rack,
                                                    bool isInward,
                                                    string deal,
                                                    Guid? unitId,
                                                    decimal bulkPurchaseRate,
                                                    decimal purchaseRate,
                                                    decimal bulkSalesRate,
                                                    decimal salesRate,
                                                    decimal mrp,
                                                    decimal amount,
                                                    decimal? actualCostPerQty,
                                                    string narration,
                                                    bool isEstimate)
        {
            using (InitDataEntity())
            {
                // A null ledger, or one with an empty Id, means a new row. Voucher type,
                // transaction id, business, year and created stamps are set only here, so an
                // update keeps the row's original values for them.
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

                // A null or empty godown falls back to the first godown that the query returns for
                // the current business.
                productLedger.GodownId = !godownId.HasValue || godownId.Value == Guid.Empty ?
                        DataEntity.Godowns.Where(w => w.BusinessId == BusinessId).FirstOrDefault().GodownId :
                        godownId;
                productLedger.ReferenceDated = referenceDated;
                productLedger.ReferenceNumber = referenceNumber;
                productLedger.BatchId = batchId;

                // isInward decides which column pair gets the quantities and the other pair gets
                // 0; quantity 10 with isInward false gives OutwardQuantity 10 and InwardQuantity
                // 0.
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

                // Rates, amount, cost per unit, narration and account are copied as given,
                // overwriting earlier values on update.
                productLedger.PurchaseRate = purchaseRate;
                productLedger.SalesRate = salesRate;
                productLedger.BulkPurchaseRate = bulkPurchaseRate;
                productLedger.BulkSalesRate = bulkSalesRate;
                productLedger.MRP = mrp;
                productLedger.Amount = amount;
                productLedger.ActualCostPerQty = actualCostPerQty;
                productLedger.Narration = narration;
                productLedger.ProductAccountId = productAccountId;

                // Update stamps are set on every call, including creation.
                productLedger.UpdatedBy = UserId;
                productLedger.UpdatedOn = DateTime.Now;

                return productLedger;
            }
        }

        /// <summary>
        /// Returns the highest SerialNumber for this voucher type in the current business and year,
        /// or 1 when there is none. The existence check comes first so Max is never run over an
        /// empty set.
        /// </summary>
        long GetMaxStockJournalSerialNumber(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                return (DataEntity.StockJournals
                    .Where(w => w.VoucherTypeId == voucherTypeId
                           && w.YearId == YearId && w.BusinessId == BusinessId)
                    .FirstOrDefault() == null ? 1 : DataEntity.StockJournals
                    .Where(w => w.VoucherTypeId == voucherTypeId
                           && w.YearId == YearId && w.BusinessId == BusinessId)
                    .Max(m => m.SerialNumber));
            }
        }

        /// <summary>
        /// Builds a voucher number from the voucher type's Prefix, the serial number and Sufix;
        /// Prefix "SJ-", serial 12 and Sufix "/A" give "SJ-12/A". An unknown voucher type gives an
        /// empty string.
        /// </summary>
        string GetMaxStockJournalVoucherNumber(short voucherTypeId, long serialNumber)
        {
            using (InitDataEntity())
            {
                string voucherNumber = string.Empty;

                var voucherType = DataEntity.VoucherTypes
                    .Where(w => w.VoucherTypeId == voucherTypeId).FirstOrDefault();

                if (voucherType != null)
                {
                    voucherNumber = string.Format("{0}{1}{2}", voucherType.Prefix, serialNumber, voucherType.Sufix);
                }

                return voucherNumber;
            }
        }

        /// <summary>
        /// Lists journals of the current business, in any year, whose TemplateName is neither ""
        /// nor a single space, as id and name pairs sorted by name. Their lines are loaded later by
        /// GetTemplate.
        /// </summary>
        public List<StockJournalTemplate> GetTemplates()
        {
            using (InitDataEntity())
            {
                return DataEntity.StockJournals.Where(w => w.BusinessId == BusinessId && w.TemplateName != "" && w.TemplateName != " ")
                    .Select(s => new StockJournalTemplate { StkJournalId = s.StockJournalId, TemplateName = s.TemplateName }).OrderBy(o => o.TemplateName).ToList();
            }
        }

        /// <summary>
        /// Loads one journal of the current business as a template. When it exists, consumed lines
        /// become SourceItems and finished lines become DestItems, each with batch, product and
        /// godown details. Returns null when no journal matches.
        /// </summary>
        public StockJournalTemplate GetTemplate(Guid stkJournalId)
        {
            using (InitDataEntity())
            {
                var stkJournal = DataEntity.StockJournals
                    .Where(w => w.BusinessId == BusinessId && w.StockJournalId == stkJournalId)
                    .Select(s => new StockJournalTemplate { StkJournalId = s.StockJournalId, TemplateName = s.TemplateName }).FirstOrDefault();

                if (stkJournal != null)
                {
                    // A null GodownId becomes Guid.Empty and a missing godown gives an empty name;
                    // product and expiry come through the batch.
                    stkJournal.SourceItems = DataEntity.StkJournalConsumedGoods
                                .Where(w => w.StockJournalId == stkJournalId)
                                .Select(s => new StockJrounalSourceItem
                                {
                                    Amount = s.Amount
                                    ,
                                    Rate = s.Rate
                                    ,
                                    BatchId = s.BatchId
                                    ,
                                    BatchNumber = s.ProductBatch.BatchNumber
                                    ,
                                    ExpDate = s.ProductBatch.ExpDate
                                    ,
                                    GodownId = s.GodownId.HasValue ? s.GodownId.Value : Guid.Empty
                                    ,
                                    ProductId = s.ProductBatch.ProductId
                                    ,
                                    ProductName = s.ProductBatch.Product.ProductName
                                    ,
                                    Quantity = s.Quantity,
                                    GodownName = s.Godown != null ? s.Godown.GodownName : ""
                                }).ToList();

                    // Destination items take Rate from SalesRate and also carry MRP, which source
                    // items do not.
                    stkJournal.DestItems = DataEntity.StkJournalFinishedGoods
                        .Where(w => w.StockJournalId == stkJournalId)
                        .Select(s => new StockJournalDestItem
                        {
                            Amount = s.Amount
                            ,
                            Rate = s.SalesRate,
                            BatchId = s.BatchId
                            ,
                            BatchNumber = s.ProductBatch.BatchNumber
                            ,
                            ExpDate = s.ProductBatch.ExpDate
                            ,
                            GodownId = s.GodownId.HasValue ? s.GodownId.Value : Guid.Empty
                            ,
                            ProductId = s.ProductBatch.ProductId
                            ,
                            ProductName = s.ProductBatch.Product.ProductName
                            ,
                            MRP = s.MRP
                            ,
                            Quantity = s.Quantity
                            ,
                            GodownName = s.Godown != null ? s.Godown.GodownName : ""
                        }).ToList();
                }

                return stkJournal;
            }
        }

        /// <summary>
        /// True when another journal in the current year with the same voucher type already uses
        /// this reference number. Excluding stockJournalId lets an edited journal keep its own
        /// number, while a new journal passing Guid.Empty is checked against all of them.
        /// </summary>
        public bool IsDuplicate(Guid stockJournalId, short voucherTypeId, string refNumber)
        {
            bool isExist = false;
            // A null or empty reference is never a duplicate and skips the query.
            if (!string.IsNullOrEmpty(refNumber))
            {
                using (InitDataEntity())
                {
                    isExist = DataEntity.StockJournals.Where(w => w.YearId == YearId && w.VoucherTypeId == voucherTypeId
                        && w.StockJournalId != stockJournalId && w.ReferenceNumber == refNumber).Any();
                }
            }

            return isExist;
        }

        /// <summary>
        /// Deletes a journal with all its lines and their ledger rows. Any exception becomes a
        /// DeleteFail result carrying the exception message instead of being thrown. An id with no
        /// match changes nothing and still returns DeleteSuccess.
        /// </summary>
        public DeleteResult DeleteStockJournal(Guid stockJournalId)
        {
            DeleteResult deleteResult;
            try
            {
                using (InitDataEntity())
                {
                    var stkJournal = DataEntity.StockJournals
                        .Where(w => w.BusinessId == BusinessId
                                 && w.YearId == YearId
                                 && w.StockJournalId == stockJournalId).FirstOrDefault();

                    if (stkJournal != null)
                    {
                        // Ledger rows are removed before the line that owns them, and lines before
                        // the header; ToList copies each collection so removal does not disturb
                        // the loop.
                        if (stkJournal.StkJournalConsumedGoods != null)
                        {
                            foreach (var stkJournalConsumedGood in stkJournal.StkJournalConsumedGoods.ToList())
                            {
                                if (stkJournalConsumedGood.ProductLedgers != null)
                                {
                                    foreach (var stkJournalConsumedGoodPL in stkJournalConsumedGood.ProductLedgers.ToList())
                                    {
                                        DataEntity.ProductLedgers.Remove(stkJournalConsumedGoodPL);
                                    }
                                }
                                DataEntity.StkJournalConsumedGoods.Remove(stkJournalConsumedGood);
                            }
                        }

                        if (stkJournal.StkJournalFinishedGoods != null)
                        {
                            foreach (var stkJournalFinishedGood in stkJournal.StkJournalFinishedGoods.ToList())
                            {
                                if (stkJournalFinishedGood.ProductLedgers != null)
                                {
                                    foreach (var stkJournalFinishedGoodPL in stkJournalFinishedGood.ProductLedgers.ToList())
                                    {
                                        DataEntity.ProductLedgers.Remove(stkJournalFinishedGoodPL);
                                    }
                                }
                                DataEntity.StkJournalFinishedGoods.Remove(stkJournalFinishedGood);
                            }
                        }
                        // The header goes last, after every child row has been marked for removal.
                        DataEntity.StockJournals.Remove(stkJournal);
                        // Saved only when a journal was found, so all removals commit together.
                        SaveChanges(MethodBase.GetCurrentMethod());
                    }
                }

                deleteResult = new DeleteResult(stockJournalId, DeleteResult.DeleteState.DeleteSuccess, string.Empty);
            }
            catch (Exception ex)
            {
                deleteResult = new DeleteResult(stockJournalId, DeleteResult.DeleteState.DeleteFail, ex.Message);
            }
            return deleteResult;
        }
    }
}

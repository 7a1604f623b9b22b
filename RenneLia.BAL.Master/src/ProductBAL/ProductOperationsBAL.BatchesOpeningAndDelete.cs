#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using FastMapper;

#endregion

namespace RenneLia.BAL.Master.ProductBAL {

    /// <summary>
    ///     The cl product operations.
    /// </summary>
    public partial class ProductOperationsBAL : InvMasterBaseClass {

        /// <summary>
        /// The add update batch.
        /// </summary>
        /// <param name="productId">
        /// The product Id.
        /// </param>
        /// <param name="batchId">
        /// The batch Id.
        /// </param>
        /// <param name="batchNumber">
        /// The batch number.
        /// </param>
        /// <param name="expDate">
        /// The exp date.
        /// </param>
        /// <param name="mfgDate">
        /// The mfg date.
        /// </param>
        /// <param name="colorId">
        /// The colorId.
        /// </param>
        /// <param name="sizeId">
        /// THe size Id.
        /// </param>
        /// <param name="purRate">
        /// The pur rate.
        /// </param>
        /// <param name="salesRate">
        /// The sales rate.
        /// </param>
        /// <param name="bulkPurRate">
        /// The bulk pur rate.
        /// </param>
        /// <param name="bulkSalesRate">
        /// The bulk sales rate.
        /// </param>
        /// <param name="salesRateB">
        /// The sales rate b.
        /// </param>
        /// <param name="salesRateC">
        /// The sales rate c.
        /// </param>
        /// <param name="mrp">
        /// The mrp.
        /// </param>
        /// <param name="ptr">
        /// The ptr.
        /// </param>
        /// <param name="barCode">
        /// The bar code.
        /// </param>
        /// <param name="isActive">
        /// The is active.
        /// </param>
        /// <returns>
        /// The <see cref="Guid"/>.
        /// </returns>
        public Guid AddUpdateBatch(
            Guid productId,
            Guid? batchId,
            string batchNumber,
            DateTime? expDate,
            DateTime? mfgDate,
            Guid? colorId,
            Guid? sizeId,
            decimal purRate,
            decimal salesRate,
            decimal bulkPurRate,
            decimal bulkSalesRate,
            decimal? salesRateB,
            decimal? salesRateC,
            decimal mrp,
            decimal ptr,
            string barCode,
            bool isActive,
            bool saveValue) {

            using (InitDataEntity()) {
                ProductBatch productBatch = null;
                if (batchId != null && batchId != Guid.Empty) {
                    // A batch matches on its id first; only when no batch of this product has
                    // that id does it match on the same batch number within this product. The
                    // number "-" is excluded from number matching, so batches numbered "-" match
                    // on id alone.
                    productBatch =
                        DataEntity.ProductBatches.Where(w => w.ProductId == productId && w.BatchId == batchId).FirstOrDefault()
                        ?? DataEntity.ProductBatches.Where(
                            w =>
                            w.ProductId == productId
                            && w.BatchNumber != "-"
                            && w.BatchNumber == batchNumber).FirstOrDefault();
                }
                else {
                    // When no batch id is supplied, the batch is looked up by number, colour and
                    // size within the product.
                    productBatch = this.GetInternalProductBatchByNumber(batchNumber, productId, colorId, sizeId);
                }

                if (productBatch == null) {
                    // The id of a new batch is always generated here. A batch id that was passed
                    // in but not found in the database is not reused.
                    batchId = Guid.NewGuid();
                    productBatch = new ProductBatch { BatchId = batchId.Value, ProductId = productId };
                    DataEntity.ProductBatches.Add(productBatch);
                }

                productBatch.BatchNumber = batchNumber;
                productBatch.ExpDate = expDate;
                productBatch.MfgDate = mfgDate;
                productBatch.MRP = mrp;
                productBatch.PTR = ptr;
                productBatch.PurchaseRate = purRate;
                productBatch.BulkPurchaseRate = bulkPurRate;
                productBatch.SalesRate = salesRate;
                productBatch.BulkSalesRate = bulkSalesRate;
                productBatch.SalesRateB = salesRateB;
                productBatch.SalesRateC = salesRateC;
                productBatch.ColorId = colorId;
                productBatch.SizeId = sizeId;
                productBatch.BarCode = barCode;
                productBatch.IsActive = isActive;

                // When saveValue is false the new or changed batch is only added to the context.
                // The returned id is still valid for rows that are added in the same unit of work.
                if (saveValue)
                    this.SaveChanges(MethodBase.GetCurrentMethod());

                return productBatch.BatchId;
            }
        }

        /// <summary>
        /// Deletes given batch with all its ledger entries.
        /// </summary>
        /// <param name="batchId">
        /// The batch Id of batch to be deleted.
        /// </param>
        /// <returns>
        /// Returns the deleted batch number; otherwise returns empty string.
        /// </returns>
        public string DeleteBatch(Guid batchId) {

            using (InitDataEntity()) {

                // Get the represented batch.
                var batch = DataEntity.ProductBatches.Where(w => w.BatchId == batchId).SingleOrDefault();

                // Validate the represented batch is valid.
                if (batch != null) {

                    // Get the related ledgers from DB.
                    var relatedLedgers =
                        DataEntity.ProductLedgers.Where(w => w.BatchId == batch.BatchId).ToList();

                    // Remove the entries in ledger & batch table.
                    DataEntity.ProductLedgers.RemoveRange(relatedLedgers);

                    DataEntity.ProductBatches.Remove(batch);

                    DataEntity.SaveChanges();

                    return batch.BatchNumber;
                }

                // An empty string means no batch had the given id and nothing was deleted.
                return String.Empty;
            }


        }

        /// <summary>
        /// The save product opening.
        /// </summary>
        /// <param name="productId">
        /// The product id.
        /// </param>
        /// <param name="productOpening">
        /// The product opening.
        /// </param>
        /// <param name="saveToDB">
        /// The save to DB.
        /// </param>
        public void SaveProductOpening(Guid productId, ProductOpeningEntity productOpening, bool saveToDB = false) {
            using (InitDataEntity()) {
                if (productOpening != null) {
                    // Opening stock ledger rows are tagged with voucher type 7. Delete ignores
                    // this type when it checks whether a product has transactions, so the two
                    // values must stay the same.
                    const short VoucherTypeId = 7;

                    if (productOpening.BatchOpening != null) {
                        var lstBatchGuid = productOpening.BatchOpening.Select(s => s.BatchId).ToList();
                        // Openings of this product whose batch is missing from the submitted list
                        // are removed. Sending an empty list removes all of them; sending a null
                        // list removes none. A removed opening of the current year takes its
                        // opening ledger row with it.
                        var lstBatchjunk =
                            DataEntity.ProductBatchOpenings.Where(
                                w => w.ProductBatch.ProductId == productId && (!lstBatchGuid.Contains(w.BatchId))).ToList();
                        if (lstBatchjunk != null) {
                            foreach (var by in lstBatchjunk) {
                                if (by.YearId == this.YearId) {
                                    var junkBatchId = by.BatchId;
                                    foreach (var junkLedger in DataEntity.ProductLedgers.Where(
                                        w => w.BusinessId == this.BusinessId && w.YearId == this.YearId
                                        && w.BatchId == junkBatchId && w.VoucherTypeId == VoucherTypeId).ToList()) {
                                        DataEntity.ProductLedgers.Remove(junkLedger);
                                    }
                                }
                                DataEntity.ProductBatchOpenings.Remove(by);
                            }
                        }
                    }
                    // Serial numbers are taken from the highest across all batch openings, not
                    // only this product's, so new rows keep a single running sequence. An empty
                    // table starts at 0, so the first new opening gets 1.
                    long serialNo = !DataEntity.ProductBatchOpenings.Any()
                                        ? 0
                                        : DataEntity.ProductBatchOpenings.Max(m => m.SerialNumber);
                    int cnt = 0;
                    if (productOpening.BatchOpening != null)
                    foreach (var item in productOpening.BatchOpening) {
                        cnt++;

                        // An empty YearId on the item means the current year. The same
                        // substitution is used when YearId is stored below, so the lookup and the
                        // saved row always refer to the same year.
                        ProductBatchOpening productBatchOpening =
                            DataEntity.ProductBatchOpenings.Where(
                                w =>
                                w.YearId == (item.YearId == Guid.Empty ? YearId : item.YearId) && w.BatchId == item.BatchId).FirstOrDefault();
                        if (productBatchOpening == null) {
                            // The serial number moves only when a new opening row is created.
                            // Existing rows keep the number they already have.
                            serialNo++;
                            productBatchOpening = new ProductBatchOpening {
                                                                              OpeningId = Guid.NewGuid(),
                                                                              SerialNumber = serialNo
                                                                          };
                            DataEntity.ProductBatchOpenings.Add(productBatchOpening);
                        }

                        productBatchOpening.Amount = item.Amount;
                        // The batch is saved without calling SaveChanges so that the batch, the
                        // opening and the ledger row are all written by the single save at the
                        // end. A new batch gets its id here, and that id is copied onto the
                        // opening before the ledger is looked up.
                        productBatchOpening.BatchId = this.AddUpdateBatch(
                            productId,
                            item.BatchId,
                            item.BatchNumber,
                            item.ExpDate,
                            item.MfgDate,
                            item.ColorId,
                            item.SizeId,
                            item.PurchaseRate,
                            item.SalesRate,
                            item.BulkPurchaseRate,
                            item.BulkSalesRate,
                            item.SalesRateB,
                            item.SalesRateC,
                            item.MRP,
                            item.PTR,
                            item.BarCode,
                            true,
                            false);

                        productBatchOpening.Deal = item.Deal;
                        productBatchOpening.GodownId = item.GodownId;
                        productBatchOpening.MRP = item.MRP;
                        productBatchOpening.PTR = item.PTR;
                        // An empty rack is stored as one space rather than an empty string. The
                        // ledger rack, however, stores an empty string when the value is empty.
                        productBatchOpening.Rack = string.IsNullOrEmpty(item.Rack) ? " " : item.Rack;
                        productBatchOpening.OpeningQuantity = item.OpeningQuantity;
                        productBatchOpening.BulkOpeningQuantity = item.BulkOpeningQuantity;
                        productBatchOpening.PurchaseRate = item.PurchaseRate;
                        productBatchOpening.BulkPurchaseRate = item.BulkPurchaseRate;
                        productBatchOpening.BulkSalesRate = item.BulkSalesRate;
                        productBatchOpening.SalesRate = item.SalesRate;
                        productBatchOpening.SalesRateB = item.SalesRateB;
                        productBatchOpening.SalesRateC = item.SalesRateC;
                        productBatchOpening.YearId = item.YearId == Guid.Empty ? this.YearId : item.YearId;
                        productBatchOpening.IsActive = true;
                        productBatchOpening.OpeningDate = item.OpeningDate;

                        // There is at most one opening ledger row for each business, year and
                        // batch. If one is found it is updated, otherwise AddUpdateProductLedger
                        // adds a new one.
                        var ledger =
                            DataEntity.ProductLedgers.Where(
                                w =>
                                w.BusinessId == this.BusinessId && w.YearId == productBatchOpening.YearId
                                && w.BatchId == productBatchOpening.BatchId && w.VoucherTypeId == VoucherTypeId)
                                .FirstOrDefault();

                        ledger = this.AddUpdateProductLedger(
                            ledger,
                            productBatchOpening.GodownId,
                            VoucherTypeId,
                            productId,
                            item.OpeningDate.Value,
                            OpeningNarration,
                            productId,
                            productBatchOpening.BatchId,
                            null,
                            productBatchOpening.BulkOpeningQuantity,
                            productBatchOpening.OpeningQuantity,
                            productBatchOpening.Rack,
                            true,
                            productBatchOpening.Deal,
                            null,
                            productBatchOpening.BulkPurchaseRate,
                            productBatchOpening.PurchaseRate,
                            productBatchOpening.BulkSalesRate,
                            productBatchOpening.SalesRate,
                            productBatchOpening.MRP,
                            productBatchOpening.Amount,
                            productBatchOpening.OpeningQuantity != decimal.Zero
                                ? productBatchOpening.Amount / productBatchOpening.OpeningQuantity
                                : decimal.Zero,
                            OpeningNarration,
                            false);
                        ledger.YearId = productBatchOpening.YearId;
                    }
                }

                // When saveToDB is false the changes are only tracked and are never written by
                // this method.
                if (saveToDB)
                    this.SaveChanges(MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// The delete.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <returns>
        /// The <see cref="DeleteResult"/>.
        /// </returns>
        public DeleteResult Delete(Guid id) {
            DeleteResult result;
            try {
                using (InitDataEntity()) {
                    // Validate transactions exists
                    bool isAvailable = false;

                    // Only ledger rows with a voucher type other than opening (7) count as
                    // transactions. A product that has only opening stock can still be deleted.
                    if (
                        DataEntity.ProductLedgers.Where(w => w.ProductId == id && w.VoucherTypeId != 7)
                                  .FirstOrDefault() != null) {
                        isAvailable = true;
                    }
                    if (isAvailable) {
                        var messages = new List<string>();
                        messages.Add("Transactions exist. Can't delete.");
                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, messages);
                    } else {

                        Product tpkg_Product = DataEntity.Products.Where(w => w.ProductId == id).SingleOrDefault();

                        // Validate: Remove opening & stock journals; sales; purchase
                        foreach (var productBatch in DataEntity.ProductBatches.Where(w => w.ProductId == id).ToList()) {
                            // Each batch's ledgers and openings are removed before the batch
                            // itself, and all batches are removed before the product and its
                            // option. This order lets dependent rows go before the rows they refer
                            // to.
                            foreach (var ledger in productBatch.ProductLedgers.ToList()) {
                                DataEntity.ProductLedgers.Remove(ledger);
                            }

                            if (productBatch.ProductBatchOpenings != null) {
                                foreach (var batchOpen in productBatch.ProductBatchOpenings.ToList()) {
                                    DataEntity.ProductBatchOpenings.Remove(batchOpen);
                                }
                            }

                            DataEntity.ProductBatches.Remove(productBatch);
                        }

                        foreach (var item in DataEntity.ProductAlias.Where(w => w.ProductId == id).ToList()) {
                            DataEntity.ProductAlias.Remove(item);
                        }

                        // The product's option row is removed together with the product.
                        DataEntity.ProductOptions.Remove(tpkg_Product.ProductOption);
                        DataEntity.Products.Remove(tpkg_Product);

                        SaveChanges(MethodBase.GetCurrentMethod());

                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, tpkg_Product.ProductName);
                    }
                }
            }
            catch (Exception ex) {
                // Any failure while removing rows, such as a database constraint error, is
                // reported as a dependency error with the exception message instead of being
                // thrown to the caller.
                result = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// The add update product ledger.
        /// </summary>
        /// <param name="productLedger">
        /// The product ledger.
        /// </param>
        /// <param name="godownId">
        /// The godown id.
        /// </param>
        /// <param name="voucherTypeId">
        /// The voucher type id.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="referenceDated">
        /// The reference dated.
        /// </param>
        /// <param name="referenceNumber">
        /// The reference number.
        /// </param>
        /// <param name="productId">
        /// The product id.
        /// </param>
        /// <param name="batchId">
        /// The batch id.
        /// </param>
        /// <param name="productAccountId">
        /// The product account id.
        /// </param>
        /// <param name="bulkQuantity">
        /// The bulk quantity.
        /// </param>
        /// <param name="quantity">
        /// The quantity.
        /// </param>
        /// <param name="rack">
        /// The rack.
        /// </param>
        /// <param name="isInward">
        /// The is inward.
        /// </param>
        /// <param name="deal">
        /// The deal.
        /// </param>
        /// <param name="unitId">
        /// The unit id.
        /// </param>
        /// <param name="bulkPurchaseRate">
        /// The bulk purchase rate.
        /// </param>
        /// <param name="purchaseRate">
        /// The purchase rate.
        /// </param>
        /// <param name="bulkSalesRate">
        /// The bulk sales rate.
        /// </param>
        /// <param name="salesRate">
        /// The sales rate.
        /// </param>
        /// <param name="mrp">
        /// The mrp.
        /// </param>
        /// <param name="amount">
        /// The amount.
        /// </param>
        /// <param name="actualCostPerQty">
        /// The actual cost per qty.
        /// </param>
        /// <param name="narration">
        /// The narration.
        /// </param>
        /// <param name="isEstimate">
        /// The is estimate.
        /// </param>
        /// <returns>
        /// The <see cref="ProductLedger"/>.
        /// </returns>
        private ProductLedger AddUpdateProductLedger(
            ProductLedger productLedger,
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
            bool isEstimate) {

            // A ledger that is null or has an empty id is treated as new. Voucher type,
            // transaction, business, year and creator are set only on creation and are left
            // unchanged on later updates.
            if (productLedger == null || productLedger.Id == Guid.Empty) {
                productLedger = new ProductLedger();
                productLedger.Id = Guid.NewGuid();
                productLedger.VoucherTypeId = voucherTypeId;
                productLedger.TransactionId = transactionId;
                productLedger.BusinessId = this.BusinessId;
                productLedger.YearId = this.YearId;
                productLedger.CreatedBy = this.UserId;
                productLedger.CreatedOn = DateTime.Now;

                DataEntity.ProductLedgers.Add(productLedger);
            }

            // If there is no godown specified at Opening; save with self business godown.
            productLedger.GodownId = (!godownId.HasValue || godownId.Value == Guid.Empty)
                                         ? DataEntity.Godowns.Where(w => w.BusinessId == this.BusinessId).FirstOrDefault()
                                               .GodownId
                                         : godownId;

            productLedger.ReferenceDated = referenceDated;
            productLedger.ReferenceNumber = referenceNumber;

            productLedger.BatchId = batchId;

            // Quantity is written to either the inward or the outward column, never both; the
            // other column is set to zero. For example, an inward quantity of 10 gives inward 10
            // and outward 0.
            productLedger.InwardQuantity = (isInward ? quantity : decimal.Zero);
            productLedger.OutwardQuantity = (isInward == false ? quantity : decimal.Zero);

            productLedger.BulkInwardQuantity = (isInward ? bulkQuantity : decimal.Zero);
            productLedger.BulkOutwardQuantity = (isInward == false ? bulkQuantity : decimal.Zero);

            productLedger.Rack = string.IsNullOrEmpty(rack) ? string.Empty : rack;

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

        #region Product Batch

        /// <summary>
        /// The get product active batches.
        /// </summary>
        /// <param name="productId">
        /// The product id.
        /// </param>
        /// <returns>
        /// The <see cref="ReadOnlyCollection"/>.
        /// </returns>
        public ReadOnlyCollection<ProductBatchEntity> GetProductActiveBatches(Guid productId) {
            using (InitDataEntity()) {
                // Only active batches of this business are returned, ordered by expiry date and
                // then by batch number.
                return new ReadOnlyCollection<ProductBatchEntity>(
                    TypeAdapter.Adapt<List<ProductBatch>, List<ProductBatchEntity>>(
                        DataEntity.ProductBatches.Where(w => w.Product.BusinessId == this.BusinessId && w.IsActive && w.ProductId == productId).OrderBy(
                            o => o.ExpDate).ThenBy(t => t.BatchNumber).ToList()));
            }
        }

        public ReadOnlyCollection<ProductBatchEntity> GetProductAllBatches(Guid productId) {
            using (InitDataEntity()) {
                // Inactive batches are included here, and the list is ordered by batch number
                // only.
                return new ReadOnlyCollection<ProductBatchEntity>(
                    TypeAdapter.Adapt<List<ProductBatch>, List<ProductBatchEntity>>(
                        DataEntity.ProductBatches.Where(w => w.Product.BusinessId == this.BusinessId && w.ProductId == productId).OrderBy(
                            t => t.BatchNumber).ToList()));
            }
        }

        /// <summary>
        /// The get product batch by bar code starts with.
        /// </summary>
        /// <param name="barCode">
        /// The bar code.
        /// </param>
        /// <returns>
        /// The <see cref="ReadOnlyCollection"/>.
        /// </returns>
        public ReadOnlyCollection<ProductBatchEntity> GetProductBatchByBarCodeStartsWith(string barCode) {
            using (InitDataEntity()) {
                // The barcode is matched as a prefix and only within the current business. Batches
                // of every product are included.
                return
                    new ReadOnlyCollection<ProductBatchEntity>(
                        TypeAdapter.Adapt<List<ProductBatch>, List<ProductBatchEntity>>(
                            DataEntity.ProductBatches.Where(w => w.Product.BusinessId == this.BusinessId && w.BarCode.StartsWith(barCode)).ToList()));
            }
        }

        /// <summary>
        /// The get batch starts with.
        /// </summary>
        /// <param name="batchNumber">
        /// The batch number.
        /// </param>
        /// <returns>
        /// The <see cref="ReadOnlyCollection"/>.
        /// </returns>
        public ReadOnlyCollection<ProductBatchEntity> GetBatchStartsWith(string batchNumber) {
            using (InitDataEntity()) {
                // The batch number is matched as a prefix across all products of the current
                // business. Inactive batches are included.
                return
                    new ReadOnlyCollection<ProductBatchEntity>(
                        TypeAdapter.Adapt<List<ProductBatch>, List<ProductBatchEntity>>(
                            DataEntity.ProductBatches.Where(
                                w => w.Product.BusinessId == this.BusinessId && w.BatchNumber.StartsWith(batchNumber)).ToList()));
            }
        }

        #endregion
    }
}

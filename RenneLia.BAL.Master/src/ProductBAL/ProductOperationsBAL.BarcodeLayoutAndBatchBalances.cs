/*
 * Reads and writes product-related records for the current business and year through the shared
 * data context: products allowed for sale, a product's batch opening rows, the per-business
 * barcode layout text, the highest product code serial, and batch stock balances summed from the
 * product ledger. Each method wraps its work in a using scope on InitDataEntity and reaches
 * DataEntity only inside it, so calls do not share a query context. BusinessId and YearId come
 * from the base class and limit most queries.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;

#endregion

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        /// <summary>
        /// Returns only active products of the current business whose ProductOption allows sales.
        /// Ids that are not found or fail these filters are dropped without error, and an empty id
        /// list yields an empty list. Unit supplies the purchase unit name and Unit1 the sales unit
        /// name, with an empty string when either is missing. The result is sorted by product name.
        /// </summary>
        public List<ProductEntity> GetProductByIds(List<Guid> productIds)
        {
            using (InitDataEntity())
            {
                return DataEntity.Products.Where(w => w.BusinessId == BusinessId
                                                      && productIds.Contains(w.ProductId)
                                                      &&
                                                      w.ProductOption.AllowSales && w.IsActive).Select(s =>
                                                          new ProductEntity
                                                          {
                                                              ProductId = s.ProductId,
                                                              ProductName = s.ProductName,
                                                              GroupId = s.GroupId,
                                                              BusinessId = s.BusinessId,
                                                              Alias = s.Alias,
                                                              CategoryId = s.CategoryId,
                                                              ManufacturerId = s.ManufacturerId,
                                                              PurchaseUnitId = s.PurchaseUnitId,
                                                              SalesUnitId = s.SalesUnitId,
                                                              IsActive = s.IsActive,
                                                              PurchaseUnitName = s.Unit != null ? s.Unit.UnitName : "",
                                                              SalesUnitName = s.Unit1 != null ? s.Unit1.UnitName : "",
                                                              Description = s.Description,
                                                              SalesTaxPercentage = s.SalesTaxPercentage,
                                                              PurTaxPercentage = s.PurTaxPercentage
                                                          }).OrderBy(o => o.ProductName).ToList();
            }
        }

        /// <summary>
        /// Selects opening rows for every batch of the product, but only for the current YearId,
        /// and flattens batch, colour, size and godown details onto each row. Missing colour, size
        /// or godown give empty names. Rows are ordered by SerialNumber.
        /// </summary>
        public List<ProductBatchOpeningEntity> GetProductBatchOpening(Guid productId)
        {
            using (InitDataEntity())
            {
                return
                    DataEntity.ProductBatchOpenings.Where(w => w.ProductBatch.ProductId == productId && w.YearId == YearId)
                              .Select(
                                  s =>
                                  new ProductBatchOpeningEntity
                                  {
                                      Amount = s.Amount,
                                      Bags = s.Bags,
                                      BarCode = s.ProductBatch.BarCode,
                                      Bardana = s.Bardana,
                                      BatchId = s.BatchId,
                                      BatchNumber = s.ProductBatch.BatchNumber,
                                      BulkOpeningQuantity = s.BulkOpeningQuantity,
                                      BulkPurchaseRate = s.BulkPurchaseRate,
                                      BulkSalesRate = s.BulkSalesRate,
                                      ColorId = s.ProductBatch.ColorId,
                                      ColorName = s.ProductBatch.ColorMaster != null ? s.ProductBatch.ColorMaster.ColorName : "",
                                      Deal = s.Deal,
                                      ExpDate = s.ProductBatch.ExpDate,
                                      GodownId = s.GodownId,
                                      GodownName = s.Godown != null ? s.Godown.GodownName : "",
                                      IsActive = s.IsActive,
                                      MfgDate = s.ProductBatch.MfgDate,
                                      MRP = s.MRP,
                                      OpeningDate = s.OpeningDate,
                                      OpeningId = s.OpeningId,
                                      OpeningQuantity = s.OpeningQuantity,
                                      ProductId = s.ProductBatch.ProductId,
                                      PTR = s.PTR,
                                      PurchaseRate = s.PurchaseRate,
                                      QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat,
                                      Rack = s.Rack,
                                      SalesRate = s.SalesRate,
                                      SalesRateB = s.SalesRateB,
                                      SalesRateC = s.SalesRateC,
                                      SerialNumber = s.SerialNumber,
                                      SizeId = s.ProductBatch.SizeId,
                                      SizeName = s.ProductBatch.SizeMaster != null ? s.ProductBatch.SizeMaster.SizeName : "",
                                      YearId = s.YearId
                                  }).OrderBy(o => o.SerialNumber).ToList();
            }
        }

        public string GetBarcodeXML()
        {
            using (InitDataEntity())
            {
                // Stays empty when the business has no barcode configuration, so callers get an
                // empty string rather than null in that case.
                string barcodeXML = string.Empty;
                // SingleOrDefault assumes at most one configuration row per business and throws if
                // there are more.
                BarcodeConfig barcodeConfig =
                    DataEntity.BarcodeConfigs.Where(w => w.BusinessId == BusinessId).SingleOrDefault();
                if (barcodeConfig != null)
                {
                    barcodeXML = barcodeConfig.BarcodeXML;
                }
                return barcodeXML;
            }
        }

        /// <summary>
        /// Inserts a configuration row for the business when none exists, otherwise overwrites the
        /// stored layout text, then saves through the base class with the current method passed in.
        /// </summary>
        public void SaveBarcodeXML(string barcodeXML)
        {
            using (InitDataEntity())
            {
                BarcodeConfig barcodeConfig =
                    DataEntity.BarcodeConfigs.Where(w => w.BusinessId == BusinessId).SingleOrDefault();
                if (barcodeConfig == null)
                {
                    barcodeConfig = new BarcodeConfig();
                    barcodeConfig.BusinessId = BusinessId;
                    DataEntity.BarcodeConfigs.Add(barcodeConfig);
                }
                barcodeConfig.BarcodeXML = barcodeXML;
                SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
        /// <summary>
        /// Gives zero for a business with no products. The emptiness check comes first because Max
        /// over an empty set of a non-nullable column throws. Reaching the maximum takes two
        /// queries.
        /// </summary>
        private Int64 GetMaxProductCodeSerial()
        {
            using (InitDataEntity())
            {
                return DataEntity.Products.Where(w => w.BusinessId == BusinessId).FirstOrDefault() == null ? 0 : DataEntity.Products.Where(w => w.BusinessId == BusinessId).Max(m => m.PCodeSerial);
            }
        }
        /// <summary>
        /// Sums inward minus outward primary-unit quantity for one batch across all godowns. A row
        /// counts if it has voucher type 7 and belongs to the current year or any year in yearIds.
        /// A row of any other voucher type counts only in the current year. With an empty yearIds,
        /// only current-year rows are summed.
        /// </summary>
        public Decimal GetBatchBalanceStockOfPrimaryUnit(Guid batchId, List<Guid> yearIds)
        {
            using (InitDataEntity())
            {
                var balance = default(Decimal);
                var result = DataEntity.ProductLedgers.Where(w => w.BatchId == batchId&&((w.YearId==YearId&&w.VoucherTypeId == 7)||(yearIds.Contains(w.YearId)&& w.VoucherTypeId == 7)||(w.YearId == YearId && w.VoucherTypeId!=7)));
                // Guards the Sum, since summing a non-nullable decimal over no rows throws in a
                // database query. Zero is returned instead, at the cost of a separate count query.
                if (result != null && result.Count() > 0)
                {
                    // Example: rows of (inward 10, outward 0), (0, 3) and (5, 0) give 10 + (-3) +
                    // 5 = 12.
                    balance = result.Sum(s => s.InwardQuantity - s.OutwardQuantity);
                }
                return balance;
            }
        }
        /// <summary>
        /// Uses the same year and voucher-type rule as the overload above but adds a godown filter.
        /// It gives one godown's balance for the batch, and rows in other godowns are ignored.
        /// </summary>
        public Decimal GetBatchBalanceStockOfPrimaryUnit(Guid batchId, Guid godownId, List<Guid> yearIds)
        {
            using (InitDataEntity())
            {
                var balance = default(Decimal);
                var result = DataEntity.ProductLedgers.Where(w => w.BatchId == batchId && w.GodownId == godownId && ((w.YearId == YearId && w.VoucherTypeId == 7) || (yearIds.Contains(w.YearId) && w.VoucherTypeId == 7) || (w.YearId == YearId && w.VoucherTypeId != 7)));
                if (result != null && result.Count() > 0)
                {
                    balance = result.Sum(s => s.InwardQuantity - s.OutwardQuantity);
                }
                return balance;
            }
        }
        /// <summary>
        /// Applies the same rule across all godowns but sums the bulk quantity columns instead of
        /// the primary ones. Its result can differ from the primary balance for the same batch.
        /// </summary>
        public Decimal GetBatchBalanceStockOfBulkUnit(Guid batchId, List<Guid> yearIds)
        {
            using (InitDataEntity())
            {
                var balance = default(Decimal);
                // The filter is the same as in the primary-unit overload without a godown. A
                // change to the year or voucher-type rule has to be made in all three balance
                // methods to keep them consistent.
                var result = DataEntity.ProductLedgers.Where(w => w.BatchId == batchId && ((w.YearId == YearId && w.VoucherTypeId == 7) || (yearIds.Contains(w.YearId) && w.VoucherTypeId == 7) || (w.YearId == YearId && w.VoucherTypeId != 7)));
                if (result != null && result.Count() > 0)
                {
                    balance = result.Sum(s => s.BulkInwardQuantity - s.BulkOutwardQuantity);
                }
                return balance;
            }
        }
    }
}

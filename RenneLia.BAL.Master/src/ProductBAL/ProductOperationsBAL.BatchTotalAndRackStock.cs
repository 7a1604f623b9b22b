/*
 * Computes a batch's stock in one godown from ProductLedger rows, either across all racks with
 * bulk quantities converted to loose units or for a single rack using loose quantities only. Both
 * methods use the same year filter: Sales entries count from the current YearId and from any year
 * in yearIds, while all other voucher types count only from the current YearId. Each method
 * queries inside its own using block on InitDataEntity.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Enums;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;


namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        public decimal GetBatchTotalStock(System.Guid batchId, System.Guid godownId, System.Collections.Generic.List<System.Guid> yearIds, out decimal unitConversionRate)
        {
            using (InitDataEntity())
            {
                decimal totalStock = 0;
                // Stays 1 when no ledger rows match, so callers always receive a usable rate.
                unitConversionRate = 1;

                System.Linq.IQueryable<ProductLedger> productLedger = DataEntity.ProductLedgers.Where(w => w.BatchId == batchId && w.GodownId == godownId &&
                (((w.YearId == YearId && w.VoucherTypeId == (int)VoucherTypes.Sales)) ||
                 (yearIds.Contains(w.YearId) && w.VoucherTypeId == (int)VoucherTypes.Sales)
                 || (w.YearId == YearId && w.VoucherTypeId != (int)VoucherTypes.Sales)));

                // Grouping also on the product's unit ids and conversion rate gives each group a
                // single rate for converting its bulk quantities.
                var batchStockWithConversionRate = productLedger.GroupBy(g => new
                {
                    g.BatchId,
                    g.Product.PurchaseUnitId,
                    g.Product.SalesUnitId,
                    g.GodownId,
                    g.Product.UnitConversionRate
                })
                .Select(s => new
                {
                    s.Key.BatchId,
                    s.Key.GodownId,
                    s.Key.PurchaseUnitId,
                    s.Key.SalesUnitId,
                    s.Key.UnitConversionRate,
                    InwardQuantity = s.Sum(m => m.InwardQuantity),
                    OutwardQuantity = s.Sum(m => m.OutwardQuantity),
                    BulkInwardQuantity = s.Sum(m => m.BulkInwardQuantity),
                    BulkOutwardQuantity = s.Sum(m => m.BulkOutwardQuantity)
                });

                if (batchStockWithConversionRate != null && batchStockWithConversionRate.Count() > 0)
                {
                    // Bulk net is scaled by the rate and added to loose net; e.g. bulk 3 in, 1
                    // out, rate 12, loose 5 in, 2 out gives (2 × 12) + 3 = 27.
                    totalStock = batchStockWithConversionRate.Sum(s => (((s.BulkInwardQuantity - s.BulkOutwardQuantity)
                        * s.UnitConversionRate
                        ) + (s.InwardQuantity - s.OutwardQuantity)));
                    // With no ordering, if several groups exist, the reported rate is from
                    // whichever group the query returns first.
                    unitConversionRate = batchStockWithConversionRate.FirstOrDefault().UnitConversionRate;
                }

                return totalStock;
            }
        }
        /// <summary>
        /// To Get Stock of Batch
        /// </summary>
        public decimal GetBatchCurrentStock(System.Guid batchId, System.Guid godownId, string rack, System.Collections.Generic.List<System.Guid> yearIds)
        {
            using (InitDataEntity())
            {
                decimal totalStock = 0;
                System.Linq.IQueryable<ProductLedger> productLedger = DataEntity.ProductLedgers.Where(w => w.BatchId == batchId && w.GodownId == godownId && w.Rack == rack
                 && (((w.YearId == YearId && w.VoucherTypeId == (int)VoucherTypes.Sales)) ||
                 (yearIds.Contains(w.YearId) && w.VoucherTypeId == (int)VoucherTypes.Sales)
                 || (w.YearId == YearId && w.VoucherTypeId != (int)VoucherTypes.Sales)));

                // Checking the count first means an empty match returns 0 instead of summing over
                // no rows.
                if (productLedger != null && productLedger.Count() > 0)
                {
                    // Only loose quantities are summed; the bulk columns are not included in rack
                    // stock.
                    totalStock = productLedger.Sum(s => s.InwardQuantity - s.OutwardQuantity);
                }
                return totalStock;
            }
        }
    }
}

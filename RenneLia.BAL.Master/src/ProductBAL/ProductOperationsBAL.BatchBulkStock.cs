/*
 * Reports how much stock of one batch is on hand, in bulk units, from its product ledger rows.
 * Each method opens a data context through InitDataEntity and filters the ledger rows of the batch
 * by year and voucher type. The first method nets bulk quantities for one godown. The second
 * method covers every godown and also converts loose quantities into bulk.
 */
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using System;
using System.Collections.Generic;
using System.Linq;
namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : RenneLia.BusinessLayer.InvMasterBaseClass
    {
        #region To Get Batch Stock
        /// <summary>
        /// To Get Stock of Batch in Bulk Unit
        /// </summary>
        /// <param name="batchId">Batch Id</param>
        /// <param name="godownId">Godown Id</param>
        /// <param name="yearIds">Year Id</param>
        /// <returns></returns>
        public decimal GetBatchBalanceStockOfBulkUnit(Guid batchId, Guid godownId, List<Guid> yearIds)
        {
            using (InitDataEntity())
            {
                // Stays 0 when no row matches. The filter keeps purchase rows from the current
                // YearId or any year in yearIds, but keeps other voucher types only from the
                // current YearId.
                decimal openingStock = 0;
                //Fetch opening stock              
                IQueryable<ProductLedger> inventoryOpenings = DataEntity.ProductLedgers.Where(w => w.BatchId == batchId && w.GodownId == godownId && ((w.YearId == YearId && w.VoucherTypeId == (byte)RenneLia.Enums.VoucherTypeEnum.Purchase) || (yearIds.Contains(w.YearId) && w.VoucherTypeId == (byte)RenneLia.Enums.VoucherTypeEnum.Purchase) || (w.YearId == YearId && w.VoucherTypeId != (byte)RenneLia.Enums.VoucherTypeEnum.Purchase)));
                if (inventoryOpenings != null && inventoryOpenings.Count() > 0)
                    openingStock = inventoryOpenings.Sum(s => s.BulkInwardQuantity - s.BulkOutwardQuantity);
                return openingStock;
            }
        }

        /// <summary>
        /// To Get current stock of Batch in Bulk Unit
        /// </summary>
        /// <param name="batchId">Batch Id</param>        
        /// <param name="yearIds">Year Id</param>
        /// <returns></returns>
        public decimal GetBatchCurrentStockInBulk(Guid batchId, List<Guid> yearIds)
        {
            using (InitDataEntity())
            {
                decimal CurrentStock = 0;
                // Uses the same year and voucher filter, without the godown condition. Grouping by
                // godown and product unit settings gives each group its own UnitConversionRate.
                var query = DataEntity.ProductLedgers.Where(w => w.BatchId == batchId && ((w.YearId == YearId && w.VoucherTypeId == (byte)RenneLia.Enums.VoucherTypeEnum.Purchase) || (yearIds.Contains(w.YearId) && w.VoucherTypeId == (byte)RenneLia.Enums.VoucherTypeEnum.Purchase) || (w.YearId == YearId && w.VoucherTypeId != (byte)RenneLia.Enums.VoucherTypeEnum.Purchase)))
                    .GroupBy(g => new { g.BatchId, g.Product.PurchaseUnitId, g.Product.SalesUnitId, g.GodownId, g.Product.UnitConversionRate })
                    .Select(s => new
                    {
                        s.Key.BatchId,
                        s.Key.GodownId,
                        PurchaseUnitId = s.Key.PurchaseUnitId,
                        s.Key.SalesUnitId,
                        s.Key.UnitConversionRate,
                        InwardQuantity = s.Sum(m => m.InwardQuantity),
                        OutwardQuantity = s.Sum(m => m.OutwardQuantity),
                        BulkInwardQuantity = s.Sum(m => m.BulkInwardQuantity),
                        BulkOutwardQuantity = s.Sum(m => m.BulkOutwardQuantity),
                    });

                // Example with rate 12, bulk in 10 and out 2, loose in 30 and out 6: 8 + 24/12 =
                // 10. With rate 1, bulk net 8 and loose net 5 give 8*1 + 5 = 13.
                if (query != null && query.Count() > 0)
                    CurrentStock = query.Sum(s => (s.UnitConversionRate > 1) ? ((s.BulkInwardQuantity - s.BulkOutwardQuantity) + ((s.InwardQuantity - s.OutwardQuantity) / s.UnitConversionRate)) : (((s.BulkInwardQuantity - s.BulkOutwardQuantity) * s.UnitConversionRate) + (s.InwardQuantity - s.OutwardQuantity)));
                // The total is summed across all godowns holding the batch, and is 0 when no rows
                // match.
                return CurrentStock;
            }
        }
        #endregion
    }
}

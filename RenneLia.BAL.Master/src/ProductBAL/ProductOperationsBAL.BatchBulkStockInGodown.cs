/*
 * Computes the current stock of one batch in one godown from product ledger rows. The ledger is
 * filtered and grouped in the database, and each group's inward and outward totals are folded into
 * one decimal using the product's unit conversion rate.
 */
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Runtime.InteropServices;
using FastMapper;
using Pron = RenneLia.DAL.GistInvMasterData.ProductEntities;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        public decimal GetBatchCurrentStockInBulk(Guid batchId, Guid godownId, List<Guid> yearIds)
        {
            using (InitDataEntity())
            {
                decimal batchStock = new decimal();

                // Rows from the current YearId count for every voucher type, while rows from the
                // passed yearIds count only when the voucher type is 7.
                var batchWisePL = DataEntity.ProductLedgers.Where(w => w.BatchId == batchId && w.GodownId == godownId && (((w.YearId == YearId) && (w.VoucherTypeId == 7)) || (yearIds.Contains(w.YearId) && w.VoucherTypeId == 7) || ((w.YearId == YearId) && (w.VoucherTypeId != 7))));

                // Grouping by unit fields keeps each conversion rate with its own sums.
                var productGroup = batchWisePL.GroupBy(g => new { g.BatchId, g.Product.PurchaseUnitId, g.Product.SalesUnitId, g.GodownId, g.Product.UnitConversionRate }).Select(s => new
                {
                     s.Key.BatchId, s.Key.GodownId, s.Key.PurchaseUnitId, s.Key.SalesUnitId, s.Key.UnitConversionRate, InwardQuantity = s.Sum(m => m.InwardQuantity), OutwardQuantity = s.Sum(m => m.OutwardQuantity), BulkInwardQuantity = s.Sum(m => m.BulkInwardQuantity), BulkOutwardQuantity = s.Sum(m => m.BulkOutwardQuantity)
                });

                if (productGroup != null && productGroup.Count() > 0)
                {
                    // With rate 12, bulk net 4 and loose net 24 give 4 + 24/12 = 6, while with
                    // rate 1 they give 4*1 + 24 = 28.
                    batchStock = productGroup.Sum(s => (s.UnitConversionRate > 1) ? ((s.BulkInwardQuantity - s.BulkOutwardQuantity) + ((s.InwardQuantity - s.OutwardQuantity) / s.UnitConversionRate)) : ((s.BulkInwardQuantity - s.BulkOutwardQuantity) * s.UnitConversionRate) + (s.InwardQuantity - s.OutwardQuantity));
                }
                // Zero when no ledger rows matched.
                return batchStock;
            }
        }
    }
}

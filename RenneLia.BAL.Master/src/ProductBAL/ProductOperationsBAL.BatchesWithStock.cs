/*
 * Computes the current stock of each batch of one product by joining active product batches to
 * that product's ledger rows, grouping them by batch, godown and rack, and netting inward against
 * outward quantities. The query is built lazily against the data context and only runs at ToList,
 * inside the using block, so the returned rows are already in memory when the context is disposed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RenneLia.Common;
using RenneLia.Enums;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistInvMasterData;
using RenneLia;
using System.Data.Entity;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {


        /// <summary>
        /// yearIds adds ledger years on top of the current YearId; with includeNegativeStock false
        /// only rows with positive stock are returned, in a different order.
        /// </summary>
        public ReadOnlyCollection<vwProductBatckStockEntity> GetProductBatchWithStock(Guid productId, List<Guid> yearIds, bool includeNegativeStock)
        {
            // Everything that touches DataEntity must run before this block ends, which is why the
            // result is materialized with ToList below.
            using (InitDataEntity())
            {
                var productBatch = DataEntity.ProductBatches.Where(w => w.IsActive);
                // Because && binds tighter than ||, this keeps rows of this product that either
                // belong to the current YearId (opening-stock vouchers through the first
                // alternative, other vouchers through the third) or belong to any year listed in
                // yearIds. The product filter is applied only here, so only batches with ledger
                // rows for this product survive the join.
                var productledger = DataEntity.ProductLedgers.Where(w => w.ProductId == productId && (w.YearId == YearId && w.VoucherTypeId==(Int16)VoucherTypeEnum.OpeningStock || yearIds.Contains(w.YearId) || (w.YearId == YearId && w.VoucherTypeId != (Int16)VoucherTypeEnum.OpeningStock)));

                // Inner join on BatchId: ledger rows whose batch is inactive, and active batches
                // with no ledger row, both drop out. Each joined row pairs one ledger line's
                // quantities and godown with its batch's rates, colour and size. Rack maps both
                // null and empty text to empty text, so those rows fall into one group below.
                var productBatchStockList = productBatch.Join(productledger, B => B.BatchId, PL => PL.BatchId, (B, PL) => new
                {
                ProductId = B.ProductId,
                BatchId = B.BatchId,
                GodownId = PL.GodownId,
                BusinessId = B.Product.BusinessId,
                GodownName = PL.Godown.GodownName,
                BatchNumber = B.BatchNumber,
                ExpDate = B.ExpDate,
                MfgDate = B.MfgDate,
                ColorName = B.ColorMaster.ColorName,
                ColorId = B.ColorId,
                SizeName = B.SizeMaster.SizeName,
                SizeId = B.SizeId,
                PurchaseRate = B.PurchaseRate,
                SalesRate = B.SalesRate,
                BulkPurchaseRate = B.BulkPurchaseRate,
                BulkSalesRate = B.BulkSalesRate,
                SalesRateB = B.SalesRateB,
                SalesRateC = B.SalesRateC,
                MRP = B.MRP,
                PTR = B.PTR,
                SalesTaxTypeId = B.Product.SalesTaxTypeId,
                Rack= (PL.Rack == null || PL.Rack == "" ? "" : PL.Rack),
                InwardQuantity= PL.InwardQuantity,
                OutwardQuantity = PL.OutwardQuantity

            });
                // Every batch field is in the key together with godown and rack, so one row is
                // produced per batch per godown per rack. Stock nets all ledger lines in that
                // group; for example, lines of 10 in, 3 out and 0 in, 2 out give 5. Rows sort by
                // earliest expiry first, then by largest stock.
                var productstocklist = (from g in productBatchStockList
                                       group g by new
                                       {
                                           BusinessId = g.BusinessId,
                                           BatchId = g.BatchId,
                                           BatchNumber = g.BatchNumber,
                                           ColorId = g.ColorId,
                                           ColorName = g.ColorName,
                                           ExpDate = g.ExpDate,
                                           GodownId = g.GodownId,
                                           GodownName = g.GodownName,
                                           MfgDate = g.MfgDate,
                                           MRP = g.MRP,
                                           PTR = g.PTR,
                                           ProductId = g.ProductId,
                                           Rack = g.Rack,
                                           PurchaseRate = g.PurchaseRate,
                                           SalesRate = g.SalesRate,
                                           BulkPurchaseRate = g.BulkPurchaseRate,
                                           BulkSalesRate = g.BulkSalesRate,
                                           SalesRateB = g.SalesRateB,
                                           SalesRateC = g.SalesRateC,
                                           SizeId = g.SizeId,
                                           SizeName = g.SizeName,
                                           SalesTaxTypeId = g.SalesTaxTypeId
                                       } into s

                                       select new vwProductBatckStockEntity
                                       {
                                           BusinessId = s.Key.BusinessId,
                                           BatchId = s.Key.BatchId,
                                           BatchNumber = s.Key.BatchNumber,
                                           ColorId = s.Key.ColorId,
                                           ColorName = s.Key.ColorName,
                                           ExpDate = s.Key.ExpDate,
                                           GodownId = s.Key.GodownId,
                                           GodownName = s.Key.GodownName,
                                           MfgDate = s.Key.MfgDate,
                                           MRP = s.Key.MRP,
                                           PTR = s.Key.PTR,
                                           ProductId = s.Key.ProductId,
                                           Rack = s.Key.Rack,
                                           PurchaseRate = s.Key.PurchaseRate,
                                           SalesRate = s.Key.SalesRate,
                                           BulkPurchaseRate = s.Key.BulkPurchaseRate,
                                           BulkSalesRate = s.Key.BulkSalesRate,
                                           SalesRateB = s.Key.SalesRateB,
                                           SalesRateC = s.Key.SalesRateC,
                                           SizeId = s.Key.SizeId,
                                           SizeName = s.Key.SizeName,
                                           SalesTaxTypeId = s.Key.SalesTaxTypeId,
                                           Stock = s.Sum(m => (m.InwardQuantity - m.OutwardQuantity))
                                       }
                        ).OrderBy(o=>o.ExpDate).ThenByDescending(t=>t.Stock).ToList();

                // Only when negative stock is requested does the ascending-expiry order stand.
                // Otherwise rows with zero or negative Stock are removed and the list is re-sorted
                // with the latest expiry first, keeping the largest stock first within one date.
                if (productstocklist != null && !includeNegativeStock)
                {
                    productstocklist = productstocklist.Where(w => w.Stock > 0).OrderByDescending(o=>o.ExpDate).ThenByDescending(t=>t.Stock).ToList();
                }

                // The wrapper keeps callers from adding or removing rows.
                ReadOnlyCollection<vwProductBatckStockEntity> batches = new ReadOnlyCollection<vwProductBatckStockEntity>(productstocklist);
               return batches;

            }
        }

    }
}

/*
 * Lists a product's active batches with their stock in each godown for the current year. Batch
 * rows are joined to ledger rows and grouped by batch, godown, descriptive fields and rack. The
 * stock is the sum of inward minus outward quantity. The query reads from the context and year
 * held by the base class.
 */
using System;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistData;
using RenneLia.CommonEntities.Enums;
using RenneLia.BusinessLayer.Common;
using RenneLia.BusinessLayer.MastersDataContract;
using RenneLia.BusinessLayer.FrameWork;
using RenneLia.Master.InventoryMasterEntities;
using System.Data.Objects;
using System.Data;
using System.Collections.ObjectModel;

namespace RenneLia.BAL.Master.ProductBAL
{
    using EntityAlias = NameSpaceConvension<Product, ProductDataContract>;

    public partial class ProductOperationsBAL : BaseClass
    {
        #region Extended Operations
        /// <summary>
        /// Returns one entry per distinct grouping key. Because the key includes Rack, a batch in
        /// one godown can come back as several rows if its ledger rows name different racks. When
        /// nothing matches, an empty collection is returned.
        /// </summary>
        public ReadOnlyCollection<vwProductBatckStockEntity> GetProductBatchWithStock(Guid productId)
        {
            // The inner join drops batches that have no ledger row for this year and product.
            // Inactive batches are excluded before any grouping.
            var v = (from B in base.DataEntity.ProductBatches
                     join PL in base.DataEntity.ProductLedgers on B.BatchId equals PL.BatchId
                     where B.IsActive == true && PL.YearId == YearId && PL.ProductId == productId
                     select new
                     {
                         // Null and empty Rack both become "", so they fall into one group. For
                         // example, batch X in godown G has a null-rack row with inward 10 and an
                         // empty-rack row with outward 3; together they give one row with stock 10
                         // − 3 = 7. A third row with rack "A1" would give its own row.
                         ProductId = B.ProductId,
                         BatchId = B.BatchId,
                         GodownId = PL.GodownId,
                         GodownName = PL.Godown.GodownName,
                         BatchNumber = B.BatchNumber,
                         ExpDate = B.ExpDate,
                         MfgDate = B.MfgDate,
                         ColorName = B.ColorMaster.ColorName,
                         ColorId = B.ColorId,
                         SizeName = B.SizeMaster.SizeName,
                         SizeId = B.SizeId,
                         PurchaseRate = B.PurchaseRate,
                         SalesRate = B.SalesRate, SalesRateB = B.SalesRateB, SalesRateC = B.SalesRateC,
                         MRP = B.MRP,
                         Rack = (PL.Rack == null || PL.Rack == "") ? "" : PL.Rack,
                         InwardQuantity = PL.InwardQuantity,
                         OutwardQuantity = PL.OutwardQuantity
                     }).
                 GroupBy(g => new
                 {
                     g.ProductId,
                     g.BatchId,
                     g.GodownId,
                     g.GodownName,
                     g.BatchNumber,
                     g.ExpDate,
                     g.MfgDate,
                     g.ColorName,
                     g.ColorId,
                     g.SizeId,
                     g.SizeName,
                     g.PurchaseRate,
                     g.SalesRate,
                     g.SalesRateB,
                     g.SalesRateC,
                     g.MRP,
                     g.Rack
                 }).Select(s => new vwProductBatckStockEntity()
                 {
                     BatchId = s.Key.BatchId,
                     BatchNumber = s.Key.BatchNumber,
                     ColorId = s.Key.ColorId,
                     ColorName = s.Key.ColorName,
                     ExpDate = s.Key.ExpDate,
                     GodownId = s.Key.GodownId,
                     GodownName = s.Key.GodownName,
                     MfgDate = s.Key.MfgDate,
                     MRP = s.Key.MRP,
                     ProductId = s.Key.ProductId,
                     PurchaseRate = s.Key.PurchaseRate,
                     Rack = s.Key.Rack,
                     SalesRate = s.Key.SalesRate,
                     SalesRateB = s.Key.SalesRateB,
                     SalesRateC = s.Key.SalesRateC,
                     SizeId = s.Key.SizeId,
                     SizeName = s.Key.SizeName,
                     Stock = s.Sum(m => m.InwardQuantity - m.OutwardQuantity)
                 }).
                ToList();

            // The list is exposed through a read-only wrapper, so callers cannot add or remove
            // entries.
            return new ReadOnlyCollection<vwProductBatckStockEntity>(v);
        }
        #endregion Extended Operations
    }
}

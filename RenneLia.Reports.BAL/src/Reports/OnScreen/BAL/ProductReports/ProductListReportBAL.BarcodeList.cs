/*
 * Builds a read-only list of the barcoded batches of active products in the current business, with
 * stock for the current year if the caller asks for it. Without stock it joins products to batches
 * directly. With stock it first totals inward minus outward ledger quantity per batch for YearId,
 * then pairs those totals with the same product-batch join. Both queries run inside the
 * InitDataEntity scope, and ToList loads their rows before that scope is disposed.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;


#endregion

namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {
        /// <summary>
        /// includeStock picks one of the two query shapes, and only the stock shape fills
        /// QuantityFormat and Stock.
        /// </summary>
        public ReadOnlyCollection<ProductBarcodeListEntity> GetProductBarcodeList(bool includeStock)
        {
            using (InitDataEntity())
            {
                #region Calculating the Closing Stock
                List<ProductBarcodeListEntity> plist;
                // In this branch, every barcoded batch of an active product is listed, whether or
                // not it has ledger rows.
                if (!includeStock)
                {
                    plist = (from p in DataEntity.Products
                             join b in DataEntity.ProductBatches on p.ProductId equals b.ProductId
                             where p.BusinessId == BusinessId && p.IsActive && !String.IsNullOrEmpty(b.BarCode)
                             select new ProductBarcodeListEntity
                                {
                                    ProductName = p.ProductName,
                                    ProductId = p.ProductId,
                                    ProductCode = p.Alias,
                                    BatchNumber = b.BatchNumber,
                                    GroupName = p.ProductGroup.GroupName,
                                    Barcode = b.BarCode,
                                   Id = b.BatchId,
                                    MRP =b.MRP,
                                    SalesRate =b.SalesRate
                                }).ToList();
                
                }
                else
                {
                    var prdBatch = from p in DataEntity.Products
                                   join b in DataEntity.ProductBatches on p.ProductId equals b.ProductId
                                   where p.BusinessId == BusinessId && p.IsActive && !String.IsNullOrEmpty(b.BarCode)
                                   select new { p, b };
                    // Stock per batch is the sum of inward minus outward over that year's rows, so
                    // rows of 10 in / 0 out and 0 in / 3 out give 7.
                    var qCSStock = from ldgr in DataEntity.ProductLedgers
                                   where ldgr.YearId == YearId
                                   group ldgr by new { ldgr.BatchId } into s
                                   select new { s.Key.BatchId, Stock = s.Sum(m => m.InwardQuantity - m.OutwardQuantity) };

                
                    // This pairing acts as an inner join, so batches with no ledger rows in YearId
                    // are dropped and this list can be shorter than the one without stock.
                    plist = (from qs in qCSStock
                             from prd in prdBatch
                             where prd.b.BatchId == qs.BatchId
                             select new ProductBarcodeListEntity()
                                {
                                    ProductName = prd.p.ProductName,
                                    ProductId = prd.p.ProductId,
                                    ProductCode = prd.p.Alias,
                                    BatchNumber = prd.b.BatchNumber,
                                    GroupName = prd.p.ProductGroup.GroupName,
                                    Barcode = prd.b.BarCode,
                                    Id = prd.b.BatchId,
                                    MRP = prd.b.MRP,
                                    SalesRate = prd.b.SalesRate,
                                    QuantityFormat = prd.p.ProductOption.QuantityFormat,
                                    Stock = qs.Stock
                                }).ToList();
                }
                #endregion
                // The list already holds loaded rows, so the wrapper stays usable after the using
                // block ends.
                return new ReadOnlyCollection<ProductBarcodeListEntity>(plist);
                
            }
        }

    }
}

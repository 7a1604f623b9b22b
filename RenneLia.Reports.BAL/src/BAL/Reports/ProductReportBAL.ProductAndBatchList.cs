/*
 * Two read-only report queries over product data, one listing every product batch with its opening
 * figures for the current year and one listing all batches of a single product. Both follow the
 * same pattern: open a data context with InitDataEntity in a using block, build a LINQ query over
 * DataEntity, run it with ToList, and wrap the rows in a ReadOnlyCollection. ToList is called
 * inside the using block, so the query executes while the context is still open. The returned
 * collection holds fully loaded rows and does not depend on the context afterwards. Neither method
 * keeps state between calls apart from what InitDataEntity sets up.
 */
using RenneLia.DAL.ReportData;
using RenneLia.Enums;
using RenneLia.Reports.Entities;
using RenneLia.Reports.ListView.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL : RenneLia.BusinessLayer.ReportBaseClass
    {

        #region GetProductList

        /// <summary>
        /// Obtains a list of Products For a business
        /// </summary>
        /// <returns>return a list of products returned as readonly collection</returns>
        public ReadOnlyCollection<ProductListEntity> GetProductList()
        {
            // The context opened here is disposed when the block exits, after ToList has already
            // pulled every row into memory.
            using (InitDataEntity())
            {
                // The query keeps only products whose BusinessId matches this object's BusinessId.
                // Both joins are inner joins, so it emits one row per batch that has an opening
                // record for the current YearId, and skips products with no such batch. For
                // example, a product with three batches, two of which have openings for the year,
                // gives two rows. If one batch had two openings for the year, that batch would
                // appear twice. Ordering is by ProductName only, so rows for the same product have
                // no fixed order among themselves.
                return new ReadOnlyCollection<ProductListEntity>((from p in this.DataEntity.Products 
                                                                  where p.BusinessId == BusinessId
                                                                  join b in this.DataEntity.ProductBatches on p.ProductId equals b.ProductId
                                                                  join o in this.DataEntity.ProductBatchOpenings.Where(w=>w.YearId==YearId) on b.BatchId equals o.BatchId

                                                                  select new ProductListEntity
                                                                  {
                                                                      // Optional related records (category, group,
                                                                      // manufacturer, godown, colour, size, unit) become
                                                                      // empty strings when missing, so the report never
                                                                      // shows null text for them. Prices, quantities, rack
                                                                      // and opening value come from the year's opening row
                                                                      // o, not from the batch. Tax percentages and
                                                                      // compositions come from the product.
                                                                      Alias = p.Alias,
                                                                      Batch = b.BatchNumber,
                                                                      CategoryName = p.ProductCategory != null ? p.ProductCategory.CategoryName : "",
                                                                      GroupName = p.ProductGroup != null ? p.ProductGroup.GroupName : "",
                                                                      MFDName = p.Manufacturer != null ? p.Manufacturer.MFDName : "",
                                                                      Godown = o.Godown != null ? o.Godown.GodownName : "",
                                                                      Color = b.ColorMaster != null ? b.ColorMaster.ColorName : "",
                                                                      Size = b.SizeMaster != null ? b.SizeMaster.SizeName : "",
                                                                      Unit = p.Unit != null ? p.Unit.UnitName : "",
                                                                      MRP = o.MRP,
                                                                      Opening = o.OpeningQuantity,
                                                                      BulkOpening = o.BulkOpeningQuantity,
                                                                      ProductName = p.ProductName,
                                                                      PurchaseRate = o.PurchaseRate,
                                                                      SalesRate = o.SalesRate,
                                                                      BulkPurchaseRate = o.BulkPurchaseRate,
                                                                      BulkSalesRate = o.BulkSalesRate,
                                                                      OpeningValue = o.Amount,
                                                                      OpeningDate = o.OpeningDate,
                                                                      QuantityFormat = p.ProductOption.QuantityFormat,
                                                                      ProductId = p.ProductId,
                                                                      Compositions = p.Compositions,
                                                                      Rack = o.Rack,
                                                                      PurTax = p.PurTaxPercentage,
                                                                      SalesTax = p.SalesTaxPercentage

                                                                  }).OrderBy(o=>o.ProductName).ToList());
            }
        }

        #endregion GetProductList
        #region GetProductBatchList

        /// <summary>
        /// Returns a List of Batches For a given Product
        /// </summary>
        /// <param name="productId">Id of the Product</param>
        /// <returns>Returns a List of Batches as readonly collection</returns>
        public ReadOnlyCollection<ProductBatchStockCustomEntity> GetProductBatchList(Guid productId)
        {
            // The context is opened and disposed in the same way as in GetProductList, and the
            // results are likewise materialised before it closes.
            using (InitDataEntity())
            {
                // Returns rows only when the product exists and IsActive is true. The inner join
                // means a product with no batches gives an empty collection. Unlike
                // GetProductList, this query neither filters by BusinessId nor joins opening rows,
                // so each batch appears exactly once regardless of year. Sorting is by product
                // name, then batch number, expiry date, colour name and size name. For example,
                // two batches both numbered B1 with the same expiry date are ordered by colour,
                // and then by size if the colour also matches.
                return new ReadOnlyCollection<ProductBatchStockCustomEntity>((from p in this.DataEntity.Products
                                                                              where p.IsActive && p.ProductId == productId
                                                                              join pitm in this.DataEntity.ProductBatches on
                                                                              p.ProductId equals pitm.ProductId
                                                                              select new ProductBatchStockCustomEntity
                                                                              {
                                                                                  // BatchLineItemId carries the batch's BatchId. MRP
                                                                                  // and all four rates come from the batch row itself
                                                                                  // rather than from a yearly opening record.
                                                                                  // PurchaseUnitName is read from p.Unit and
                                                                                  // SalesUnitName from p.Unit1, each falling back to
                                                                                  // an empty string when that unit is missing. Colour
                                                                                  // and size names get the same empty-string fallback.
                                                                                  BatchLineItemId = pitm.BatchId,
                                                                                  BatchNumber = pitm.BatchNumber,
                                                                                  ColorId = pitm.ColorId,                                                                                  
                                                                                  ExpDate = pitm.ExpDate,
                                                                                  MfgDate = pitm.MfgDate,
                                                                                  MRP = pitm.MRP,
                                                                                  ProductId = p.ProductId,
                                                                                  ProductCode = p.Alias,
                                                                                  ProductName = p.ProductName,
                                                                                  ProductGroupName = p.ProductGroup.GroupName,
                                                                                  SalesTaxPercentage = p.SalesTaxPercentage,
                                                                                  PurchaseUnitId = p.PurchaseUnitId,
                                                                                  PurRate = pitm.PurchaseRate,
                                                                                  SalesRate = pitm.SalesRate,
                                                                                  BulkPurRate = pitm.BulkPurchaseRate,
                                                                                  BulkSalesRate = pitm.BulkSalesRate,
                                                                                  SalesUnitId = p.SalesUnitId,
                                                                                  SizeId = pitm.SizeId,
                                                                                  PurchaseUnitName = p.Unit == null ? "" : p.Unit.UnitName,
                                                                                  SalesUnitName = p.Unit1 == null ? "" : p.Unit1.UnitName,
                                                                                  ColorName = pitm.ColorMaster == null ? "" : pitm.ColorMaster.ColorName,
                                                                                  SizeName = pitm.SizeMaster == null ? "" : pitm.SizeMaster.SizeName
                                                                              }).OrderBy(o=>o.ProductName).ThenBy(t=>t.BatchNumber).ThenBy(t=>t.ExpDate).ThenBy(t=>t.ColorName).ThenBy(t=>t.SizeName).ToList());

              
            }
        }
        #endregion GetProductBatchList
    }
}

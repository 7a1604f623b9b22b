/*
 * Searches the current business's active products for a text fragment and returns one row per
 * matching batch, with its rates, batch number, expiry, group, unit and quantity format. One query
 * runs against the data context opened by InitDataEntity. The inner projection reads each batch
 * with its product, a second Select maps the result into ProductGlobalSearchEntity, and the outer
 * query sorts the rows and materializes the list before the context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.OnScreen.BAL;
using System.Linq.Expressions;

namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {
        #region CustomGlobalSearchReportForProduct
        /// <summary>
        /// Matching uses Contains, so the text can appear anywhere in the product name or in its
        /// compositions, not only at the start. For example, "cet" matches a name that begins with
        /// it and also one that has it mid-word.
        /// </summary>
        public List<ProductGlobalSearchEntity> GetProductForGlobalSearch(string productNameStartWith)
        {
            using (InitDataEntity())
            {
                // Rows are sorted by product name, then batch number, both ascending, then by
                // expiry date, newest first. ToList runs the query while the context is still
                // open.
                return (from s in
                            (from w in DataEntity.ProductBatches
                             where (w.Product.BusinessId == BusinessId && w.Product.IsActive) &&
                                   (w.Product.ProductName.Contains(productNameStartWith) || w.Product.Compositions.Contains(productNameStartWith))
                             select new
                             {
                                 // A product with no option gets the quantity format "0", and a
                                 // product with no unit gets an empty unit name instead of null.
                                 ProductId = w.ProductId,
                                 ProductName = w.Product.ProductName,
                                 GroupName = w.Product.ProductGroup.GroupName,
                                 QuantityFormat = w.Product.ProductOption == null ? 0.ToString() : w.Product.ProductOption.QuantityFormat,
                                 Unit = w.Product.Unit == null ? string.Empty : w.Product.Unit.UnitName,
                                 SalesRate = w.SalesRate,
                                 PurchaseRate = w.PurchaseRate,
                                 Composition = w.Product.Compositions,
                                 BatchNumber = w.BatchNumber,
                                 ExpDate = w.ExpDate
                             }).Select(s => new ProductGlobalSearchEntity()
                             {
                                 ProductId = s.ProductId,
                                 ProductName = s.ProductName,
                                 Composition = s.Composition,
                                 GroupName = s.GroupName,
                                 UnitName = s.Unit,
                                 SalesRate = s.SalesRate,
                                 PurchaseRate = s.PurchaseRate,
                                 BatchNumber = s.BatchNumber,
                                 ExpDate = s.ExpDate,
                                 QuantityFormat = s.QuantityFormat
                             })
                        orderby s.ProductName, s.BatchNumber, s.ExpDate descending
                        select s).ToList();
            }
        }
        #endregion
    }
}

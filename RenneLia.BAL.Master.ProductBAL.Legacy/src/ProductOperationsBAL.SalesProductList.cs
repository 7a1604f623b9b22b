/*
 * Builds the list of products that can be picked on a sales entry, each with its balance stock for
 * the current year. Products are read from the base class's DataEntity, filtered by the base
 * members BusinessId and YearId, and outer-joined to their ledger rows. Ledger quantities are then
 * grouped back to one row per product and summed. The caller's flag decides whether the typed
 * prefix is matched against Alias or ProductName, and which of the two orders the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using FastMapper;


using RenneLia.BusinessLayer;
using RenneLia.DataLayer;
using RenneLia.DataTransferObjects;
using RenneLia.GistCommonEntities;
using RenneLia.Master.DataTransferObjects;
using RenneLia.Master.InventoryMasterEntities;

using System.Collections.ObjectModel;
using RenneLia.DAL.GistData;
using RenneLia.Master.DeleteOperations;


namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : BaseClass
    {


        #region For SalesPurchase

        /// <summary>
        /// Returns only active products of the current business whose ProductOption allows sales
        /// and whose Alias or ProductName starts with productNameStartWith. Products with no ledger
        /// row in the current year are still listed, with zero balance.
        /// </summary>
        public ReadOnlyCollection<vwProductStockForSalesSelectListEntity> GetActiveProductsForSales(string productNameStartWith, bool productCodeWiseList)
        {
            // Filled by exactly one of the two branches below, which differ only in the matched
            // field and the sort key.
            List<vwProductStockForSalesSelectListEntity> rl_FilteredEntityList;
            // True means the user is searching by code, so the Alias is matched and sorted;
            // otherwise the ProductName is used.
            if (productCodeWiseList == true)
            {
                // The group join followed by DefaultIfEmpty acts as a left outer join. It yields
                // one row per matching ledger row, or a single row with stk null when the product
                // has no ledger row for YearId.
                rl_FilteredEntityList =
                                             (from P in base.DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.ProductOption.AllowSales == true
                                                && w.IsActive == true && w.Alias.StartsWith(productNameStartWith))
                                              join PL in base.DataEntity.ProductLedgers.Where(w => w.YearId == YearId) on P.ProductId equals PL.ProductId into x
                                              from stk in x.DefaultIfEmpty()
                                              select new
                                              {
                                                  // The x.Count() > 0 test swaps in zero quantities
                                                  // for the null stk of an unmatched product. Grouping
                                                  // on every product column then folds the ledger rows
                                                  // back into one entry per product. BalanceStock is
                                                  // the sum of inward minus outward over those rows,
                                                  // so ledger rows of 10 in / 3 out and 5 in / 2 out
                                                  // give 7 + 3 = 10. A missing sales unit (Unit1 null)
                                                  // yields an empty UnitName instead of failing.
                                                  ProductId = P.ProductId,
                                                  ProductName = P.ProductName,
                                                  Alias = P.Alias,
                                                  InwardQuantity = (x.Count() > 0) ? stk.InwardQuantity : 0,
                                                  OutwardQuantity = (x.Count() > 0) ? stk.OutwardQuantity : 0,
                                                  UnitId = P.SalesUnitId,
                                                  UnitName = (P.Unit1 != null) ? P.Unit1.UnitName : "",
                                                  BusinessId = P.BusinessId,
                                                  QuantityFormat = P.ProductOption.QuantityFormat
                                              })
                                         .GroupBy(g => new
                                         {
                                             g.ProductId,
                                             g.ProductName,
                                             g.Alias,
                                             g.UnitId,
                                             g.UnitName,
                                             g.BusinessId,
                                             g.QuantityFormat
                                         })
                                         .Select(s => new vwProductStockForSalesSelectListEntity
                                         {
                                             Alias = s.Key.Alias,
                                             BalanceStock = s.Sum(m => m.InwardQuantity - m.OutwardQuantity),
                                             BusinessId = s.Key.BusinessId,
                                             ProductId = s.Key.ProductId,
                                             ProductName = s.Key.ProductName,
                                             SalesUnitId = s.Key.UnitId,
                                             SalesUnitName = s.Key.UnitName,
                                             QuantityFormat = s.Key.QuantityFormat
                                         }).OrderBy(o => o.Alias).ToList();
            }
            else
            {

                // Same query as the code-wise branch, except that ProductName is matched against
                // the prefix and the result is ordered by ProductName.
                rl_FilteredEntityList =

                        (from P in base.DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.ProductOption.AllowSales == true
                                                && w.IsActive == true && w.ProductName.StartsWith(productNameStartWith))

                         join PL in base.DataEntity.ProductLedgers.Where(w => w.YearId == YearId) on P.ProductId equals PL.ProductId into x
                         from stk in x.DefaultIfEmpty()

                         select new
                         {
                             // Same zero-substitution projection as the code-wise branch, so
                             // products without ledger rows end up with a BalanceStock of 0.
                             ProductId = P.ProductId,
                             ProductName = P.ProductName,
                             Alias = P.Alias,
                             InwardQuantity = (x.Count() > 0) ? stk.InwardQuantity : 0,
                             OutwardQuantity = (x.Count() > 0) ? stk.OutwardQuantity : 0,
                             UnitId = P.SalesUnitId,
                             UnitName = (P.Unit1 != null) ? P.Unit1.UnitName : "",
                             BusinessId = P.BusinessId,
                             QuantityFormat = P.ProductOption.QuantityFormat
                         })
                         .GroupBy(g => new
                         {
                             g.ProductId,
                             g.ProductName,
                             g.Alias,
                             g.UnitId,
                             g.UnitName,
                             g.BusinessId,
                             g.QuantityFormat
                         })
                         .Select(s => new vwProductStockForSalesSelectListEntity
                         {
                             Alias = s.Key.Alias,
                             BalanceStock = s.Sum(m => m.InwardQuantity - m.OutwardQuantity),
                             BusinessId = s.Key.BusinessId,
                             ProductId = s.Key.ProductId,
                             ProductName = s.Key.ProductName,
                             SalesUnitId = s.Key.UnitId,
                             SalesUnitName = s.Key.UnitName,
                             QuantityFormat = s.Key.QuantityFormat
                         }).OrderBy(o => o.ProductName).ToList();



            }
            // The filled list is wrapped read-only, so callers cannot add or remove entries
            // through the returned collection.
            return new ReadOnlyCollection<vwProductStockForSalesSelectListEntity>(rl_FilteredEntityList);
        }
        #endregion
    }
}

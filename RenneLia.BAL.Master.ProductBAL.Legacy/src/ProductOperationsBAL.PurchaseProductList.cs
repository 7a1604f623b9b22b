/*
 * Builds the product pick-list for purchase entry: active, purchasable products of the current
 * BusinessId whose alias or name starts with typed text, each with its stock balance for the
 * current YearId. A left join to ProductLedgers keeps products that have no ledger rows. Rows are
 * then grouped per product and their inward minus outward quantities are summed. The result is
 * sorted and handed back read-only.
 */
using System.Linq.Expressions;
using RenneLia.Common.ExceptionHandling;
using RenneLia.DAL.GistData;
using RenneLia.Enums;
using RenneLia.BusinessLayer;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL:BaseClass
    {
        #region Get
        /// <summary>
        /// The productCodeWiseList flag picks the field that is matched and sorted on: Alias when
        /// true, ProductName when false. An empty productNameStart matches every name, so all
        /// eligible products are listed.
        /// </summary>
        public ReadOnlyCollection<vwProductStockForPurchaseSelectListEntity> GetActiveProductsForPurchase(string productNameStart, Boolean productCodeWiseList)
        {
                    // Starts as an empty list and is always replaced by one of the two query
                    // results.
                    List<vwProductStockForPurchaseSelectListEntity>listEntity = new List<vwProductStockForPurchaseSelectListEntity>();
                    // Both branches run the same query and differ only in the StartsWith field and
                    // the OrderBy key, so a change to one branch needs the same change in the
                    // other.
                    if (productCodeWiseList)
                    {
                        // The ledger is filtered to YearId before the group join. DefaultIfEmpty
                        // then yields one row with a null stk for a product with no ledger rows
                        // that year, so the product still appears.
                        listEntity = (from P in DataEntity.Products
                                          join PL in DataEntity.ProductLedgers.Where(w => w.YearId == YearId) on P.ProductId equals PL.ProductId into x
                                          from stk in x.DefaultIfEmpty()
                                          where P.BusinessId == BusinessId && P.ProductOption.AllowPurchase == true && P.IsActive == true && P.Alias.StartsWith(productNameStart)
                                          select new
                                          {
                                              // Each joined row has its own inward and outward
                                              // quantities and is zero when x is empty, because
                                              // stk is null then. Grouping by the product's
                                              // descriptive fields collapses these rows to one per
                                              // product. For example, ledger rows (in 10, out 3)
                                              // and (in 5, out 2) give BalanceStock 7 + 3 = 10.
                                              P.ProductId,
                                              P.ProductName,
                                              P.Alias,
                                              InwardQuantity = x.Count() > 0 ? stk.InwardQuantity : 0,
                                              OutwardQuantity = x.Count() > 0 ? stk.OutwardQuantity : 0,
                                              UnitId = P.PurchaseUnitId,
                                              UnitName = P.Unit != null ? P.Unit.UnitName : "",
                                              P.BusinessId,
                                              P.ProductOption.QuantityFormat
                                          }).GroupBy(g => new vwProductStockForPurchaseSelectListEntity { Alias = g.Alias, BusinessId = g.BusinessId, ProductId = g.ProductId, ProductName = g.ProductName, PurchaseUnitId = g.UnitId, PurchaseUnitName = g.UnitName, QuantityFormat = g.QuantityFormat })
                                          .Select(s => new vwProductStockForPurchaseSelectListEntity
                                          {
                                              Alias = s.Key.Alias,
                                              BalanceStock = s.Sum(m => m.InwardQuantity - m.OutwardQuantity),
                                              BusinessId = s.Key.BusinessId,
                                              ProductId = s.Key.ProductId,
                                              ProductName = s.Key.ProductName,
                                              PurchaseUnitId = s.Key.PurchaseUnitId,
                                              PurchaseUnitName = s.Key.PurchaseUnitName,
                                              QuantityFormat = s.Key.QuantityFormat
                                          }).OrderBy(o => o.Alias).ToList();
                                    
                    }
                    else
                    {
                        // Same left join and grouping as the alias branch, but the filter is on
                        // ProductName and the result is ordered by ProductName.
                        listEntity = (from P in DataEntity.Products
                                          join PL in DataEntity.ProductLedgers.Where(w => w.YearId == YearId) on P.ProductId equals PL.ProductId into x
                                          from stk in x.DefaultIfEmpty()
                                          where P.BusinessId == BusinessId && P.ProductOption.AllowPurchase == true && P.IsActive == true && P.ProductName.StartsWith(productNameStart)
                                          select new
                                          {
                                              // A product with no Unit gets an empty UnitName
                                              // rather than null. The product's grouping key
                                              // includes this name, so each product should still
                                              // form a single group.
                                              P.ProductId,
                                              P.ProductName,
                                              P.Alias,
                                              InwardQuantity = x.Count() > 0 ? stk.InwardQuantity : 0,
                                              OutwardQuantity = x.Count() > 0 ? stk.OutwardQuantity : 0,
                                              UnitId = P.PurchaseUnitId,
                                              UnitName = P.Unit != null ? P.Unit.UnitName : "",
                                              P.BusinessId,
                                              P.ProductOption.QuantityFormat
                                          }).GroupBy(g => new vwProductStockForPurchaseSelectListEntity { Alias = g.Alias, BusinessId = g.BusinessId, ProductId = g.ProductId, ProductName = g.ProductName, PurchaseUnitId = g.UnitId, PurchaseUnitName = g.UnitName, QuantityFormat = g.QuantityFormat })
                                          .Select(s => new vwProductStockForPurchaseSelectListEntity
                                          {
                                              Alias = s.Key.Alias,
                                              BalanceStock = s.Sum(m => m.InwardQuantity - m.OutwardQuantity),
                                              BusinessId = s.Key.BusinessId,
                                              ProductId = s.Key.ProductId,
                                              ProductName = s.Key.ProductName,
                                              PurchaseUnitId = s.Key.PurchaseUnitId,
                                              PurchaseUnitName = s.Key.PurchaseUnitName,
                                              QuantityFormat = s.Key.QuantityFormat
                                          }).OrderBy(o => o.ProductName).ToList();
                    }
                    // The caller gets a read-only wrapper around the built list.
                    return new ReadOnlyCollection<vwProductStockForPurchaseSelectListEntity>(listEntity);
        }
        #endregion
    }
}

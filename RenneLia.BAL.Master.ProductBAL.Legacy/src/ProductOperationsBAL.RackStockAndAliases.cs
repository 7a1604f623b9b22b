/*
 * Reads stock balances and product aliases for the current business and year. A batch's stock in
 * one godown rack is the net of its ledger rows. Alias lookups either list alias and batch pairs
 * for a prefix or check whether an alias already belongs to another product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.DAL.GistData;

using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : RenneLia.BusinessLayer.BaseClass
    {
      
        public decimal GetBatchCurrentStock(Guid batchId, Guid godownId, string rack)
        {
            decimal stock = 0;
            // Only ledger rows for the current year count, so the balance covers this year's
            // movements for the given batch, godown and rack.
            var query = DataEntity.ProductLedgers.Where(w => w.YearId == YearId && w.BatchId == batchId && w.GodownId == godownId && w.Rack == rack);
            // With no matching rows the method returns 0 without reaching Sum.
            if (query != null && query.Count() > 0)
            {
                // For example, rows of 10 in and 0 out plus 0 in and 4 out give 6.
                stock = query.Sum(s => s.InwardQuantity - s.OutwardQuantity);
            }
            return stock;
        }


        public List<ProductAliasSearchEntity> GetProductAliasStartWith(string startText)
        {
            var aliasQuery = (from productAlias in DataEntity.ProductAlias.Where(w=> w.Product.BusinessId == BusinessId && w.Alias.StartsWith(startText) )
                              join batch in DataEntity.ProductBatches on productAlias.ProductId equals batch.ProductId
                              select new ProductAliasSearchEntity
                              {
                                  // The inner join gives one row per alias and batch: an alias
                                  // whose product has three batches appears three times, and one
                                  // whose product has no batch is left out.
                                  Alias = productAlias.Alias,
                                  BatchId = batch.BatchId,
                                  BatchNumber = batch.BatchNumber,
                                  Id = productAlias.Id,
                                  ProductId = productAlias.ProductId,
                                  ProductName = productAlias.Product.ProductName,
                                  BusinessId = this.BusinessId,
                                  BarCode = batch.BarCode
                              }).OrderBy(o=> o.Alias).ThenBy( t=> t.ProductName).ToList();
            return aliasQuery;
        }


        public bool IsDuplicateAlias(Guid productId, string alias)
        {
            bool retVal= false;
            if (!string.IsNullOrEmpty(alias))
            {
                // Matches on other products in this business count. A null or empty alias returns
                // false without querying.
                retVal = DataEntity.ProductAlias.Where(w => w.Alias == alias && w.ProductId != productId && w.Product.BusinessId == BusinessId).Any();
            }
            return retVal;
        }
    }




}

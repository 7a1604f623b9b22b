/*
 * Product lookups, barcode layout settings, duplicate checks and stock figures for the current
 * business, all read from the shared DataEntity context that the base class supplies. Product
 * queries filter by the inherited BusinessId. Opening balances and ledger stock are filtered by
 * the inherited YearId instead. Matching rows are mapped to entity types through TypeAdapter, and
 * lists are wrapped in read-only collections. The only write is SaveBarcodeXML, which commits
 * through the base SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Objects.SqlClient;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.BusinessLayer.MastersData;
using RenneLia.Common.DeleteOperations;
using System.Transactions;
using RenneLia.DataLayer;
using RenneLia.BusinessLayer.CommonOperations;
using System.Reflection;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.DAL.GistData;
using FastMapper;
namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : BaseClass
    {
        #region Product Operations
        #region Get Operations
        public ProductEntity GetProduct(Guid productId)
        {
            // Both the id and BusinessId must match, so an id from another business gives null.
            // SingleOrDefault would throw if more than one row matched.
            Product productPoco = (from w in DataEntity.Products
                                   where w.ProductId == productId && w.BusinessId == BusinessId
                                   select w).SingleOrDefault();

            // A null result is handed straight to the adapter when no product matched.
            return TypeAdapter.Adapt<Product, ProductEntity>(productPoco);
        }
        /// <summary>
        /// One entry point for both prefix searches: the flag picks whether productName is matched
        /// against the Alias code or against ProductName. Results are ordered by the field that was
        /// searched.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetProductNameStartWith(string productName, bool searchByProductCode)
        {
            List<Product> ProductPoco;
            if (searchByProductCode)
            {
                ProductPoco = (from w in DataEntity.Products
                               where w.Alias.StartsWith(productName) && w.BusinessId == BusinessId
                               orderby w.Alias
                               select w).ToList();
            }
            else
            {
                ProductPoco = (from w in DataEntity.Products
                               where w.ProductName.StartsWith(productName) && w.BusinessId == BusinessId
                               orderby w.ProductName
                               select w).ToList();
            }
            // The list is already materialised, so the extra ToList only makes another in-memory
            // copy before mapping.
            return new ReadOnlyCollection<ProductEntity>(TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(ProductPoco.ToList()));
        }
        public ReadOnlyCollection<ProductEntity> GetProductNameStartsWith(string productName)
        {
            // StartsWith is translated into the SQL query, so matching is done by the database and
            // follows its collation. The result is ordered by name within the current business.
            var fk = (from w in DataEntity.Products
                      orderby w.ProductName
                      where w.ProductName.StartsWith(productName) && w.BusinessId == BusinessId
                      select w).ToList();
            var obeobje = TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList());

            return new ReadOnlyCollection<ProductEntity>(obeobje);
        }
        public ReadOnlyCollection<ProductEntity> GetProductByNameEndsWith(string productName)
        {
            // Suffix match on the product name, otherwise the same as the prefix search.
            var fk = (from w in DataEntity.Products
                      orderby w.ProductName
                      where w.ProductName.EndsWith(productName) && w.BusinessId == BusinessId
                      select w).ToList();
            var obeobje = TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList());

            return new ReadOnlyCollection<ProductEntity>(obeobje);
        }
        public ReadOnlyCollection<ProductEntity> GetProductNameContains(string productName)
        {
            // Substring match anywhere in the product name, scoped to the current business.
            var fk = (from w in DataEntity.Products
                      orderby w.ProductName
                      where w.ProductName.Contains(productName) && w.BusinessId == BusinessId
                      select w).ToList();
            var batches = TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList());
            return new ReadOnlyCollection<ProductEntity>(batches);

        }
        public ReadOnlyCollection<ProductEntity> GetProductNameEqual(string productName)
        {
            // Exact name match. It returns a list because nothing in this query stops two products
            // in one business from sharing a name.
            var fk = (from w in DataEntity.Products
                      orderby w.ProductName
                      where w.ProductName.Equals(productName) && w.BusinessId == BusinessId
                      select w).ToList();
            var batches = TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList());
            return new ReadOnlyCollection<ProductEntity>(batches);

        }
        public ReadOnlyCollection<ProductEntity> GetProductByProductCodeStartsWith(string alias)
        {
            // The Alias searches mirror the name searches: prefix, suffix, substring and exact
            // match, each ordered by Alias.
            var fk = (from w in DataEntity.Products
                      orderby w.Alias
                      where w.Alias.StartsWith(alias) && w.BusinessId == BusinessId
                      select w).ToList();
            return new ReadOnlyCollection<ProductEntity>(TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList()));

        }
        public ReadOnlyCollection<ProductEntity> GetProductByProductCodeEndsWith(string alias)
        {
            var fk = (from w in DataEntity.Products
                      orderby w.Alias
                      where w.Alias.EndsWith(alias) && w.BusinessId == BusinessId
                      select w).ToList();
            return new ReadOnlyCollection<ProductEntity>(TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList()));

        }
        public ReadOnlyCollection<ProductEntity> GetProductByProductCodeContains(string alias)
        {
            var fk = (from w in DataEntity.Products
                      orderby w.Alias
                      where w.Alias.Contains(alias) && w.BusinessId == BusinessId
                      select w).ToList();

            return new ReadOnlyCollection<ProductEntity>(TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList()));
        }
        public ReadOnlyCollection<ProductEntity> GetProductByProductCodeEqual(string alias)
        {
            var fk = (from w in DataEntity.Products
                      orderby w.Alias
                      where w.Alias == alias && w.BusinessId == BusinessId
                      select w).ToList();
            return new ReadOnlyCollection<ProductEntity>(TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList()));

        }
        public ReadOnlyCollection<ProductEntity> GetProductByGroupId(Guid groupId)
        {
            // Both orderby clauses use ProductName, so the rows come back sorted by name within
            // the group.
            var fk = (from w in DataEntity.Products
                      orderby w.ProductName
                      where w.GroupId == groupId && w.BusinessId == BusinessId
                      orderby w.ProductName
                      select w).ToList();
            return new ReadOnlyCollection<ProductEntity>(TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(fk.ToList()));

        }
        public List<ProductBatchOpeningEntity> GetProductBatchOpening(Guid productId)
        {
            // Filters by year through the batch's product id and does not check BusinessId. It is
            // returned as a List rather than a read-only collection.
            var productBatchOpenings = (from w in DataEntity.ProductBatchOpenings
                                        where w.ProductBatch.ProductId == productId && w.YearId == YearId
                                        select w).ToList();
            return TypeAdapter.Adapt<List<ProductBatchOpening>, List<ProductBatchOpeningEntity>>(productBatchOpenings);
        }

        /// <summary>
        /// Gets the barcode XML.
        /// </summary>
        /// <returns></returns>
        public string GetBarcodeXML()
        {
            // Stays empty when the business has no barcode configuration row.
            string barcodeXML = string.Empty;

            // At most one configuration row per business is expected: SingleOrDefault throws if
            // there are two or more.
            var barcodeCof = (from w in DataEntity.BarcodeConfigs
                              where w.BusinessId == BusinessId
                              select w).SingleOrDefault();
            if (barcodeCof != null)
            {
                barcodeXML = barcodeCof.BarcodeXML;
            }
            return barcodeXML;
        }

        /// <summary>
        /// Saves the barcode XML.
        /// </summary>
        /// <param name="barcodeXML">The barcode XML.</param>
        public void SaveBarcodeXML(string barcodeXML)
        {
            // Insert or update: the existing row for this business is reused, or a new one is
            // created and attached before the XML is set.
            var barcodeCof = (from w in DataEntity.BarcodeConfigs
                              where w.BusinessId == BusinessId
                              select w).SingleOrDefault();
            if (barcodeCof == null)
            {
                barcodeCof = new BarcodeConfig();
                // The new row is stamped with the current business so that later reads by
                // BusinessId find it.
                barcodeCof.BusinessId = base.BusinessId;
                DataEntity.BarcodeConfigs.Add(barcodeCof);

            }
            barcodeCof.BarcodeXML = barcodeXML;
            // Nothing is stored until this call. Any change already tracked by the shared context
            // is committed along with it.
            base.SaveChanges(MethodBase.GetCurrentMethod());
        }
        #endregion
        #region Check Duplicate Operations

        /// <summary>
        /// Determines whether [is duplicate product name] [the specified product name].
        /// </summary>
        /// <param name="productName">Name of the product.</param>
        /// <returns>
        /// 	<c>true</c> if [is duplicate product name] [the specified product name]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDuplicateProductName(Guid productId, string productName)
        {
            // The product's own id is excluded, so saving an existing product under its unchanged
            // name is not flagged. With an id that matches no row, every product in the business
            // is checked.
            return (from w in DataEntity.Products
                    where w.ProductName == productName && w.ProductId != productId && w.BusinessId == BusinessId
                    select w).Any();
        }

        /// <summary>
        /// Determines whether [is duplicate bar code] [the specified bar code].
        /// </summary>
        /// <param name="batchId">The batch id.</param>
        /// <param name="barCode">The bar code.</param>
        /// <returns>
        ///   <c>true</c> if [is duplicate bar code] [the specified bar code]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDuplicateBarCode(Guid batchId, string barCode)
        {
            bool Result = false;
            // A null or empty barcode is never a duplicate, so batches without barcodes do not
            // clash with each other.
            if (!string.IsNullOrEmpty(barCode))
            {
                // Batches have no BusinessId of their own, so the scope comes through the owning
                // product. The batch's own id is excluded in the same way as in the name check.
                Result = (from w in DataEntity.ProductBatches
                          where w.BarCode == barCode && w.BatchId != batchId && w.Product.BusinessId == BusinessId
                          select w).Any();
            }
            return Result;
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Gets the max product code serial.
        /// </summary>
        /// <returns></returns>
        private long GetMaxProductCodeSerial()
        {
            // The probe for any product in the business makes the method return 0 when none
            // exists. Max over an empty set would fail for a non-nullable column.
            var poco = (from w in DataEntity.Products
                        where w.BusinessId == BusinessId
                        select w).FirstOrDefault();

            // Example: serials 3, 7 and 5 give 7. A business with no products gives 0.
            var maxProductSerial = poco == null ? 0 : (from w in DataEntity.Products
                                                       where w.BusinessId == BusinessId
                                                       select w.PCodeSerial).Max();
            return maxProductSerial;
        }

        #endregion

        #region Inventory
        /// <summary>
        /// Gets the product current stock.
        /// </summary>
        /// <param name="productId">The product id.</param>
        /// <returns></returns>
        public decimal GetProductCurrentStock(Guid productId)
        {
            decimal stock = 0;
            // The ledger is filtered by year and by the batch's product, which sums every batch
            // and godown of the product.
            var Ledger = (from w in DataEntity.ProductLedgers
                          where w.YearId == YearId && w.ProductBatch.ProductId == productId
                          select w);
            // The Count check skips the Sum when there are no rows. A SQL SUM over no rows yields
            // null, which cannot be cast to decimal, so the method returns 0 instead.
            if (Ledger != null && Ledger.Count() > 0)
                stock = Ledger.Sum(s => s.InwardQuantity - s.OutwardQuantity);

            return stock;
        }

        /// <summary>
        /// Gets the batch current stock.
        /// </summary>
        /// <param name="batchId">The batch id.</param>
        /// <returns></returns>
        public decimal GetBatchCurrentStock(Guid batchId)
        {
            decimal stock = 0;
            // Same calculation, narrowed to one batch across all godowns for the current year.
            var Ledger = (from w in DataEntity.ProductLedgers
                          where w.YearId == YearId && w.BatchId == batchId
                          select w);
            // As above, no ledger rows means a stock of 0 and no SUM query.
            if (Ledger != null && Ledger.Count() > 0)
                stock = Ledger.Sum(s => s.InwardQuantity - s.OutwardQuantity);

            return stock;
        }

        /// <summary>
        /// Gets the batch current stock.
        /// </summary>
        /// <param name="batchId">The batch id.</param>
        /// <param name="godownId">The godown id.</param>
        /// <returns></returns>
        public decimal GetBatchCurrentStock(Guid batchId, Guid godownId)
        {
            decimal stock = 0;
            // This overload also narrows to one godown, so the result is the batch's stock at that
            // location only.
            var Ledger = (from w in DataEntity.ProductLedgers
                          where w.YearId == YearId && w.BatchId == batchId && w.GodownId == godownId
                          select w);
            // As above, no ledger rows means a stock of 0 and no SUM query.
            if (Ledger != null && Ledger.Count() > 0)
                stock = Ledger.Sum(s => s.InwardQuantity - s.OutwardQuantity);

            return stock;
        }
        #endregion
        #endregion

    }
}

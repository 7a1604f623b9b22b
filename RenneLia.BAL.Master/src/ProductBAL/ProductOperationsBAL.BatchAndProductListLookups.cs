using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using FastMapper;

namespace RenneLia.BAL.Master.ProductBAL
{
    /// <summary>
    /// Batch and product-list lookups that the stock journal, BOM, restaurant and older sales
    /// screens call.
    /// </summary>
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        #region Public methods

        /// <summary>
        /// Returns the batch of the current business with the given id, or null.
        /// </summary>
        public ProductBatchEntity GetProductBatch(Guid batchId)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<ProductBatch, ProductBatchEntity>(DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.BatchId == batchId).FirstOrDefault());
            }
        }

        /// <summary>
        /// The first active batch of the product; when the product has no active batch, any batch
        /// of it; null when it has none.
        /// </summary>
        public ProductBatchEntity GetProductDefaultBatch(Guid productId)
        {
            using (InitDataEntity())
            {
                ProductBatch batch = DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.IsActive && w.ProductId == productId).FirstOrDefault();
                if (batch == null)
                {
                    batch = DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.ProductId == productId).FirstOrDefault();
                }
                return TypeAdapter.Adapt<ProductBatch, ProductBatchEntity>(batch);
            }
        }

        /// <summary>
        /// Active products whose category is neither finished goods nor wastage, matched on the
        /// product code (Alias) or on the name.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetActiveRawMaterialList(string productNameStartWith, bool searchByProductCode)
        {
            short finishedGoods = (short)ProductCategoryType.FinishedGoods;
            short wastageGoods = (short)ProductCategoryType.Wastage;
            return GetActiveProductsWhere(productNameStartWith, searchByProductCode,
                                          w => w.ProductCategory.SystemDefinedId != finishedGoods
                                               && w.ProductCategory.SystemDefinedId != wastageGoods);
        }

        /// <summary>
        /// Active finished and semi-finished products, matched on the product code (Alias) or on
        /// the name.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetActiveFinishedGoodsList(string productNameStartWith, bool searchByProductCode)
        {
            short finishedGoods = (short)ProductCategoryType.FinishedGoods;
            short semiFinishedGoods = (short)ProductCategoryType.SemiFinishedGoods;
            return GetActiveProductsWhere(productNameStartWith, searchByProductCode,
                                          w => w.ProductCategory.SystemDefinedId == finishedGoods
                                               || w.ProductCategory.SystemDefinedId == semiFinishedGoods);
        }

        /// <summary>
        /// Active products whose product code (Alias) or name begins with the given text.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetActiveProductNameStartWith(string productName, bool searchByProductCode)
        {
            return GetActiveProductsWhere(productName, searchByProductCode, w => true);
        }

        /// <summary>
        /// Active by-products (wastage category), matched on the product code (Alias) or on the
        /// name.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetActiveByProductList(string productNameStartWith, bool searchByProductCode)
        {
            short wastageGoods = (short)ProductCategoryType.Wastage;
            return GetActiveProductsWhere(productNameStartWith, searchByProductCode,
                                          w => w.ProductCategory.SystemDefinedId == wastageGoods);
        }

        /// <summary>
        /// Active products of the group that may be sold, by name.
        /// </summary>
        public List<ProductEntity> GetProductByGroupIdForSale(Guid groupId)
        {
            return GetActiveProductsWhere(string.Empty, false, w => w.GroupId == groupId && w.ProductOption.AllowSales).ToList();
        }

        #endregion

        #region Private methods

        private ReadOnlyCollection<ProductEntity> GetActiveProductsWhere(string startWith, bool searchByProductCode,
                                                                         System.Linq.Expressions.Expression<Func<Product, bool>> filter)
        {
            using (InitDataEntity())
            {
                IQueryable<Product> products = DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.IsActive).Where(filter);
                products = searchByProductCode
                               ? products.Where(w => w.Alias.StartsWith(startWith)).OrderBy(o => o.Alias)
                               : products.Where(w => w.ProductName.StartsWith(startWith)).OrderBy(o => o.ProductName);
                return new ReadOnlyCollection<ProductEntity>(TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(products.ToList()));
            }
        }

        #endregion
    }
}

/*
 * Reads product batches and product lists for the business in the inherited BusinessId, using the
 * DataEntity context, and maps each data-layer row to its entity type with TypeAdapter. Batch
 * lookups work by product, batch number, barcode or batch id, and optionally by color and size.
 * The list methods are mostly sorted by product name and returned as ReadOnlyCollection wrappers.
 * No state is kept between calls beyond what the base class provides.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistData;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.BAL.Master.ProductBAL
{
    /// <summary>
    /// Contains All Method For Operations Of Product Master
    /// </summary>
    public partial class ProductOperationsBAL : BaseClass
    {
        #region Methods

        /// <summary>
        /// This Operation will  GetProductAllBatches 
        /// </summary>
        public ReadOnlyCollection<ProductBatchEntity> GetProductAllBatches(Guid productId)
        {
            // Only batches of the given product owned by the current business are returned. They
            // are sorted by expiry date and then by batch number, so the earliest-expiring batch
            // comes first and ties are broken alphabetically by number.
            return
                new ReadOnlyCollection<ProductBatchEntity>(
                    TypeAdapter.Adapt<List<ProductBatch>, List<ProductBatchEntity>>(
                        DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.ProductId == productId).
                            OrderBy(o => o.ExpDate).ThenBy(t => t.BatchNumber).ToList()));
        }
        public ReadOnlyCollection<ProductBatchEntity> GetProductBatchByBarCodeStartsWith(string barCode)
        {
            // This is a prefix match on barcode within the current business, and the results have
            // no defined order.
            return
                new ReadOnlyCollection<ProductBatchEntity>(
                    TypeAdapter.Adapt<List<ProductBatch>, List<ProductBatchEntity>>(
                        DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.BarCode.StartsWith(barCode)).ToList()));
        }
        public ReadOnlyCollection<ProductBatchEntity> GetBatchStartsWith(string batchNumber)
        {
            // The batch-number prefix is matched across every product of the business. The same
            // batch number under two different products therefore yields two entries.
            return
                new ReadOnlyCollection<ProductBatchEntity>(
                    TypeAdapter.Adapt<List<ProductBatch>, List<ProductBatchEntity>>(
                        DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.BatchNumber.StartsWith(batchNumber)).ToList()));
        }
        /// <summary>
        /// Returns the raw ProductBatch row rather than a mapped entity. Its filter is on product
        /// and batch number only, with no BusinessId condition.
        /// </summary>
        private ProductBatch GetInternalProductBatchByNumber(string batchNumber, Guid productId, Guid? colorId, Guid? sizeId)
        {
            ProductBatch result;
            // A null colorId or sizeId means that attribute is not filtered at all; it does not
            // mean rows whose color or size is null.
            if (!colorId.HasValue && !sizeId.HasValue)
            {
                result =
              DataEntity.ProductBatches.Where(
                  w => w.ProductId == productId && w.BatchNumber == batchNumber).FirstOrDefault();
            }
            else if (colorId.HasValue && !sizeId.HasValue)
            {
                result =
                    DataEntity.ProductBatches.Where(
                        w => w.ProductId == productId && w.BatchNumber == batchNumber && w.ColorId == colorId).FirstOrDefault();
            }
            else if (!colorId.HasValue && sizeId.HasValue)
            {
                result =
                    DataEntity.ProductBatches.Where(
                        w => w.ProductId == productId && w.BatchNumber == batchNumber && w.SizeId == sizeId).FirstOrDefault();
            }
            else
            {
                // With both ids supplied, a row must match product, number, color and size
                // together.
                result = DataEntity.ProductBatches.Where(
                        w =>
                        w.ProductId == productId && w.BatchNumber == batchNumber && w.ColorId == colorId &&
                        w.SizeId == sizeId).FirstOrDefault();
            }
            return result;
        }
        public ProductBatchEntity GetProductBatchByBarCode(string barcode)
        {
            // This barcode lookup covers only batches of the current business's products. The
            // first row matched wins, and no ordering is applied.
            ProductBatch by = DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.BarCode == barcode).FirstOrDefault();
            return TypeAdapter.Adapt<ProductBatch, ProductBatchEntity>(by);
        }
        /// <summary>
        /// This Operation will  GetProductBatchByNumber
        /// </summary>
        public ProductBatchEntity GetProductBatchByNumber(string batchNumber, Guid productId, Guid? colorId, Guid? sizeId)
        {
            // The branches select filters by which optional ids are present. For example, colorId
            // supplied with sizeId null takes the second branch, so a batch of that color in any
            // size can match. In every branch the first matching row is taken with no ordering.
            ProductBatch result;
            if (!colorId.HasValue && !sizeId.HasValue)
            {
                result =
              DataEntity.ProductBatches.Where(
                  w => w.ProductId == productId && w.BatchNumber == batchNumber).
                  FirstOrDefault();
            }
            else if (colorId.HasValue && !sizeId.HasValue)
            {
                result =
                    DataEntity.ProductBatches.Where(
                        w => w.ProductId == productId && w.BatchNumber == batchNumber && w.ColorId == colorId).
                        FirstOrDefault();
            }
            else if (!colorId.HasValue && sizeId.HasValue)
            {
                result =
                    DataEntity.ProductBatches.Where(
                        w => w.ProductId == productId && w.BatchNumber == batchNumber && w.SizeId == sizeId).
                        FirstOrDefault();
            }
            else
            {
                result = DataEntity.ProductBatches.Where(
                        w =>
                        w.ProductId == productId && w.BatchNumber == batchNumber && w.ColorId == colorId &&
                        w.SizeId == sizeId).FirstOrDefault();
            }
            // Only the single selected row is converted to ProductBatchEntity before it is
            // returned.
            return TypeAdapter.Adapt<ProductBatch, ProductBatchEntity>(result);
        }

        /// <summary>
        /// This Operation will  Get Product Batch Information
        /// </summary>
        public ProductBatchEntity GetProductBatch(Guid batchId)
        {
            // The batch id is matched together with the business check, so an id belonging to
            // another business's product finds no row.
            return TypeAdapter.Adapt<ProductBatch, ProductBatchEntity>(DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.BatchId == batchId).FirstOrDefault());
        }

        public ProductBatchEntity GetProductDefaultBatch(Guid productId)
        {
              // Prefers an active batch of the product, taking the first active row found with no
              // ordering applied.
              ProductBatchEntity defaultbatch = TypeAdapter.Adapt<ProductBatch, ProductBatchEntity>(DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.IsActive && w.ProductId == productId).FirstOrDefault());

              // The fallback runs only when the first result is null. It then takes any batch of
              // the product, so an inactive batch can be returned as the default.
              if (defaultbatch == null)
              {
                  defaultbatch = TypeAdapter.Adapt<ProductBatch, ProductBatchEntity>(DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && w.ProductId == productId).FirstOrDefault());
                 
              }
              return defaultbatch;
        }

        /// <summary>
        /// This Operation will  GetAllProducts
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetAllProducts()
        {
            // Ordering comes before the business filter here, but filtering keeps that order, so
            // the list is still sorted by product name.
            return
                new ReadOnlyCollection<ProductEntity>(
                    TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(
                        DataEntity.Products.OrderBy(o => o.ProductName).Where(
                            w => w.BusinessId == BusinessId).ToList()));
        }

        /// <summary>
        /// This Operation will  Get Active RawMaterial List
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetActiveRawMaterialList(string productNameStartWith)
        {
            // Raw materials are active products whose category SystemDefinedId equals neither
            // finishedGoods nor wastageGoods. Any other id therefore counts, including 3, which
            // the finished-goods list uses for semiFinishedGoods.
            short finishedGoods = 1;
            short wastageGoods = 5;
            return
                new ReadOnlyCollection<ProductEntity>(
                    TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(
                        DataEntity.Products.Where(
                          w => w.BusinessId == BusinessId && w.IsActive
                          && w.ProductCategory.SystemDefinedId != finishedGoods
                          && w.ProductCategory.SystemDefinedId != wastageGoods
                          && w.ProductName.StartsWith(productNameStartWith))
                          .OrderBy(o => o.ProductName).ToList()));
        }

        /// <summary>
        /// This Operation will  Get Active Finished Goods List
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetActiveFinishedGoodsList(string productNameStartWith)
        {
            // Matches active products whose category SystemDefinedId is finishedGoods or
            // semiFinishedGoods. Products with id 3 therefore appear both here and in the
            // raw-material list.
            short finishedGoods = 1;
            short semiFinishedGoods = 3;
            return
                new ReadOnlyCollection<ProductEntity>(
                    TypeAdapter.Adapt<List<Product>, List<ProductEntity>>(
                        DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.IsActive 
                            && (w.ProductCategory.SystemDefinedId == finishedGoods 
                            || w.ProductCategory.SystemDefinedId == semiFinishedGoods)
                            && w.ProductName.StartsWith(productNameStartWith)).OrderBy(o => o.ProductName).ToList()));
        }

        #endregion
    }
}

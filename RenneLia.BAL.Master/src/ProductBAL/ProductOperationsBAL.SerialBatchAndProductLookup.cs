/*
 * Looks up serial numbers, batches and products through the data context. Each method opens its
 * own context with InitDataEntity inside a using block, so the context is released when the method
 * returns. Each query runs and is materialized inside that block. Where needed, FastMapper's
 * TypeAdapter then maps data-layer rows to entity types. The serial and product lookups are scoped
 * to BusinessId, while the batch lookup filters only by product, batch number, color and size.
 */
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace RenneLia.BAL.Master.ProductBAL
{
	public partial class ProductOperationsBAL : InvMasterBaseClass
	{
        /// <summary>
        /// Gets the available serial number.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <returns></returns>
        public SerialNumberSearchEntity GetAvailableSerialNumber(string serialNumber)
        {
            using (InitDataEntity())
            {
                // Matches only serials not yet marked out whose product belongs to this business
                // and has serial numbers enabled. The projection runs inside the query, and
                // FirstOrDefault yields null when nothing matches.
                var batchSerialQuery = DataEntity.ProductBatchSerials.Where(w => w.ProductBatch.Product.BusinessId == this.BusinessId && !w.IsOut && w.ProductBatch.Product.ProductOption.EnableSerialNumber && w.SerialNumber == serialNumber)
                    .Select(s => new SerialNumberSearchEntity
                    {
                        BatchId = s.BatchId,
                        BatchNumber = s.ProductBatch.BatchNumber,
                        BusinessId = this.BusinessId,
                        ProductId = s.ProductBatch.ProductId,
                        ProductName = s.ProductBatch.Product.ProductName,
                        SerialId = s.SerialId,
                        SerialNumber = s.SerialNumber
                    }).FirstOrDefault();
                return batchSerialQuery;
            }
        }

        public ProductBatchEntity GetProductBatchByNumber(string batchNumber, Guid productId, Guid? colorId, Guid? sizeId)
        {
            using (InitDataEntity())
            {
                var result = default(ProductBatch);
                
                // A null color or size id leaves that column unfiltered rather than matching null.
                // For example, with colorId set and sizeId null, a batch of that color with any
                // size can match.
                if (!colorId.HasValue && !sizeId.HasValue) //with no color and size
	            {
                    result = DataEntity.ProductBatches.Where(w => w.ProductId == productId && w.BatchNumber == batchNumber).FirstOrDefault();
	            }
                else if (colorId.HasValue && !sizeId.HasValue) //with color
                {
                    result = DataEntity.ProductBatches.Where(w => w.ProductId == productId && w.BatchNumber == batchNumber && w.ColorId == colorId).FirstOrDefault();
                }
                else if (!colorId.HasValue && sizeId.HasValue) //with size
                {
                    result = DataEntity.ProductBatches.Where(w => w.ProductId == productId && w.BatchNumber == batchNumber && w.SizeId == sizeId).FirstOrDefault();
                }
                else //with color and size
                {
                    result = DataEntity.ProductBatches.Where(w => w.ProductId == productId && w.BatchNumber == batchNumber && w.ColorId == colorId && w.SizeId == sizeId).FirstOrDefault();
                    
                }

                // The first matching row is mapped to the entity type before the context is
                // disposed.
                return TypeAdapter.Adapt<ProductBatch, ProductBatchEntity>(result);
            }

        }

        /// <summary>
        /// Gets all products.
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<ProductWithBatchEntity> GetAllProducts()
        {
            using (InitDataEntity())
            {
                var productQuery = DataEntity.Products.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.ProductName);
                // ToList runs the query while the context is still open, so the returned
                // collection does not depend on it afterwards.
                var products = productQuery.ToList();
                return new ReadOnlyCollection<ProductWithBatchEntity>(TypeAdapter.Adapt<List<Product>, List<ProductWithBatchEntity>>(products));
            }
        }
	}
}

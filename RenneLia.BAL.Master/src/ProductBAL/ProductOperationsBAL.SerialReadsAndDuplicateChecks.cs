using RenneLia.BusinessLayer;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        /// <summary>
        /// Gets a list of <see cref="ProductBatchSerialEntity" /> item by searching for it based on <paramref name="batchId"/>
        /// </summary>
        /// <returns>A list of product batch serial</returns>
        public List<ProductBatchSerialEntity> GetProductBatchSerialList(Guid batchId, bool includeOut)
        {
            // ToList runs the query before the context is disposed at the end of the using block.
            // Returning the query without it would fail once enumerated.
            using (InitDataEntity())
            {
                if (includeOut)
                {
                    // BusinessId is copied from this.BusinessId instead of read from the row. This
                    // only holds because the filter already limits rows to this business.
                    return DataEntity.ProductBatchSerials.Where(w => w.ProductBatch.Product.BusinessId == this.BusinessId && w.BatchId == batchId).Select(s => new ProductBatchSerialEntity
                    {
                        BatchId = s.BatchId,
                        BusinessId = this.BusinessId,
                        IsOut = s.IsOut,
                        SerialId = s.SerialId,
                        SerialNumber = s.SerialNumber,
                        PurLineItemId = s.PurLineItemId,
                        SalesLineItemId = s.SalesLineItemId,
                        SequenceNumber = s.SequenceNumber
                    }).ToList();
                }
                else
                {
                    // Serials marked IsOut are left out, so only serials still in stock are
                    // returned.
                    return DataEntity.ProductBatchSerials.Where(w => w.ProductBatch.Product.BusinessId == this.BusinessId && !w.IsOut && w.BatchId == batchId).Select(s => new ProductBatchSerialEntity
                    {
                        BatchId = s.BatchId,
                        BusinessId = this.BusinessId,
                        IsOut = s.IsOut,
                        SerialId = s.SerialId,
                        SerialNumber = s.SerialNumber,
                        PurLineItemId = s.PurLineItemId,
                        SalesLineItemId = s.SalesLineItemId,
                        SequenceNumber = s.SequenceNumber
                    }).ToList();
                }
            }
        }
        /// <summary>
        /// Gets a single item <see cref="ProductBatchSerialEntity"/> item by searching for it based on serial's Primary Key <paramref name="serialId"/>
        /// </summary>
        /// <returns>A single item of product batch serial</returns>
        public ProductBatchSerialEntity GetProductBatchSerial(Guid serialId)
        {
            using (InitDataEntity())
            {
                // Returns null when the id is unknown or belongs to another business.
                return DataEntity.ProductBatchSerials.Where(w => w.ProductBatch.Product.BusinessId == this.BusinessId && w.SerialId == serialId).Select(s => new ProductBatchSerialEntity
                {
                    BatchId = s.BatchId,
                    BusinessId = this.BusinessId,
                    IsOut = s.IsOut,
                    SerialId = s.SerialId,
                    SerialNumber = s.SerialNumber,
                    PurLineItemId = s.PurLineItemId,
                    SalesLineItemId = s.SalesLineItemId,
                    SequenceNumber = s.SequenceNumber
                }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Delete <see cref="ProductBatchSerial"/> items by searching for it based on Serial's Primary Key <paramref name="serialid"/>
        /// </summary>
        public bool DeleteProductBatchSerial(Guid serialid)
        {
            using (InitDataEntity())
            {
                // The business filter makes a serial that belongs to another business look absent,
                // so the method returns false for it just as for an unknown id.
                var serialToRemove = DataEntity.ProductBatchSerials.Where(w => w.ProductBatch.Product.BusinessId == this.BusinessId && w.SerialId == serialid).FirstOrDefault();
                if (serialToRemove != null)
                {
                    // Only a serial with no sales line item can be deleted, so a sold serial is
                    // kept. IsOut is not checked here; only the sales link decides.
                    if (serialToRemove.SalesLineItemId == null)
                    {
                        DataEntity.ProductBatchSerials.Remove(serialToRemove);
                        base.SaveChanges(MethodInfo.GetCurrentMethod());
                        return true;
                    }
                }
                // False covers two cases: the serial was not found in this business, or it is
                // already on a sales line.
                return false;
            }
        }

        /// <summary>
        /// If Product <paramref name="productId"/> already exists with the specified <paramref name="alias"/>
        /// Returns <paramref name="true"/> if exists. Otherwise <paramref name="false"/> will be returned 
        /// </summary>
        /// <param name="productId">Unique Id of the product</param>
        /// <param name="alias">Alias of the product </param>
        /// <returns>Boolean(true or false)</returns>
        public bool IsDuplicateAlias(Guid productId, string alias)
        {
            bool isduplicate = false;
            using (InitDataEntity())
            {
                // A null or empty alias is never reported as a duplicate, so any number of
                // products may have no alias.
                if (!string.IsNullOrEmpty(alias))
                {
                    // Any alias row of another product in the same business counts. Rows of the
                    // same product are ignored, so one product may repeat its own alias.
                    isduplicate = DataEntity.ProductAlias.Where(w => w.Alias == alias && w.ProductId != productId && w.Product.BusinessId == this.BusinessId).Any();
                }
            }
            return isduplicate;
        }

        /// <summary>
        /// If Product <paramref name="productId"/> already exists with the specified <paramref name="productName"/>
        /// Returns <paramref name="true"/> if exists. Otherwise <paramref name="false"/> will be returned 
        /// </summary>
        /// <param name="productId">Unique Id of the product</param>
        /// <param name="productName">Product Name</param>
        /// <returns>Boolean(true or false)</returns>
        public bool IsDuplicateProductName(Guid productId, string productName)
        {
            using (InitDataEntity())
            {
                // Unlike the alias, bar code and batch number checks, this one does not skip null
                // or empty values; the name is always sent to the query.
                return DataEntity.Products.Where(w => w.ProductName == productName && w.ProductId != productId && w.BusinessId == this.BusinessId).Any();
            }
        }

        /// <summary>
        /// If Product <paramref name="batchId"/> already exists with the specified <paramref name="barCode"/>
        /// Returns <paramref name="true"/> if exists. Otherwise <paramref name="false"/> will be returned
        /// </summary>
        /// <param name="batchId">Batch Id</param>
        /// <param name="barCode">Bar Code</param>
        /// <returns>Boolean(true or false)</returns>
        public bool IsDuplicateBarCode(Guid batchId, string barCode)
        {
            using (InitDataEntity())
            {
                bool isduplicate = false;
                if (!string.IsNullOrEmpty(barCode))
                {
                    // Bar codes have to be unique across all batches in the business. The batch
                    // with this id is left out so that it can keep its own bar code when it is
                    // saved again.
                    isduplicate = DataEntity.ProductBatches.Where(w => w.BarCode == barCode && w.BatchId != batchId && w.Product.BusinessId == this.BusinessId).Any();
                }
                return isduplicate;
            }
        }

        /// <summary>
        /// If Product <paramref name="productId"/> already exists with the specified <paramref name="batchNumber"/>
        /// Returns <paramref name="true"/> if exists. Otherwise <paramref name="false"/> will be returned
        /// </summary>
        /// <param name="productId">Product Id</param>
        /// <param name="batchNumber">Batch Number</param>
        /// <returns>Boolean(true or false)</returns>
        public bool IsDuplicateBatchNumber(Guid productId, string batchNumber)
        {
            using (InitDataEntity())
            {
                bool isduplicate = false;
                if (!string.IsNullOrEmpty(batchNumber))
                {
                    // Batch numbers only have to be unique within one product, not across the
                    // business. No batch is left out of the check, so every batch of the product
                    // is compared, including the one being edited.
                    isduplicate = DataEntity.ProductBatches.Where(w => w.BatchNumber == batchNumber && w.ProductId == productId).Any();
                }
                return isduplicate;
            }
        }
    }
}

/*
 * Looks up product batches and serial numbers for the current business. Each method opens its own
 * data context through InitDataEntity and queries DataEntity only inside that using block. The
 * serial and product-name searches match by prefix and return whole sorted lists. The barcode
 * lookup and the private batch-number lookup return only the first match, or the default when
 * nothing matches. The public queries filter on BusinessId, while the private lookup filters by
 * product id instead.
 */
#region NameSpaces referred

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using System.Data;

#endregion

namespace RenneLia.BAL.Master.ProductBAL
{
    /// <summary>
    /// Set of operations involving with product
    /// </summary>
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        /// <summary>
        /// Returns serials not yet marked out (IsOut false) whose text begins with serialNumber,
        /// for products that have serial numbers enabled, sorted by serial number. For example,
        /// "AB" matches "AB12" and "ABX" but not "XAB".
        /// </summary>
        public ReadOnlyCollection<SerialNumberSearchEntity> GetSerialNumberStartsWith(string serialNumber)
        {
            // The context is disposed when the block ends, so each query is run with ToList or
            // FirstOrDefault before the method returns.
            using (InitDataEntity())
            {
                // BusinessId both restricts the search and is copied into every result, so all
                // returned rows carry the caller's business.
                var dbOperation = DataEntity.ProductBatchSerials
                        .Where(w => w.ProductBatch.Product.BusinessId == BusinessId && w.ProductBatch.Product.ProductOption.EnableSerialNumber && w.IsOut == false
                            && w.SerialNumber.StartsWith(serialNumber))
                            .Select(s => new SerialNumberSearchEntity()
                            {
                                BatchId = s.BatchId,
                                SerialNumber = s.SerialNumber,
                                BatchNumber = s.ProductBatch.BatchNumber,
                                BusinessId = BusinessId,
                                ProductId = s.ProductBatch.ProductId,
                                ProductName = s.ProductBatch.Product.ProductName,
                                SerialId = s.SerialId
                            }).OrderBy(o => o.SerialNumber);
                // ToList runs the deferred query while the context is still open. Wrapping the
                // list in a ReadOnlyCollection stops callers from adding or removing items.
                return new ReadOnlyCollection<SerialNumberSearchEntity>(dbOperation.ToList());
            }
        }

        /// <summary>
        /// Gets a batch list by product name.
        /// </summary>
        /// <param name="productNameStartWith">The product name start with.</param>
        /// <returns></returns>
        public List<ProductBatchEntity> GetBatchListByProductName(string productNameStartWith)
        {
            using (InitDataEntity())
            {
                // Only active batches are matched, sorted by product name and then batch number. A
                // product with no ProductOption gets QuantityFormat "0", and missing units give
                // empty names. Unit1 supplies the sales unit name and Unit supplies the purchase
                // unit name.
                var didex = DataEntity.ProductBatches
                    .Where(w => w.Product.BusinessId == BusinessId && w.IsActive && w.Product.ProductName.StartsWith(productNameStartWith))
                    .Select(s => new ProductBatchEntity()
                    {
                        ProductId = s.ProductId,
                        ProductName = s.Product.ProductName,
                        Alias = s.Product.Alias,
                        BatchId = s.BatchId,
                        BatchNumber = s.BatchNumber,
                        ExpDate = s.ExpDate,
                        MfgDate = s.MfgDate,
                        BarCode = s.BarCode,
                        BulkPurchaseRate = s.BulkPurchaseRate,
                        BulkSalesRate = s.BulkSalesRate,
                        SalesRate = s.SalesRate,
                        PurchaseRate = s.PurchaseRate,
                        MRP = s.MRP,
                        QuantityFormat = (s.Product.ProductOption != null) ? s.Product.ProductOption.QuantityFormat : "0",
                        SalesUnitName =( s.Product.Unit1!=null)? s.Product.Unit1.UnitName:"",
                        PurchaseUnitName = (s.Product.Unit!=null)? s.Product.Unit.UnitName:""
                    }).OrderBy(o => o.ProductName).ThenBy(t => t.BatchNumber);
                // Materialised here for the same reason as the serial search: the query must run
                // before the context is disposed.
                return didex.ToList();
            }
        }

        /// <summary>
        /// Gets the internal product batch by number.
        /// </summary>
        /// <param name="batchNumber">The batch number.</param>
        /// <param name="productId">The product id.</param>
        /// <param name="colorId">The color id.</param>
        /// <param name="sizeId">The size id.</param>
        /// <returns></returns>
        private ProductBatch GetInternalProductBatchByNumber(string batchNumber, Guid productId, Guid? colorId, Guid? sizeId)
        {
            using (InitDataEntity())
            {
                ProductBatch didex;
                // A null id means that attribute is left unfiltered; it does not look for batches
                // whose color or size is null. For example, with colorId set and sizeId null, the
                // match uses product, batch number and color, whatever the size.
                if (colorId == null && sizeId == null)
                {
                    didex = DataEntity.ProductBatches.Where(w =>
                                                                    w.ProductId == productId && w.BatchNumber == batchNumber).
                        FirstOrDefault();
                }
                else if (colorId != null && sizeId == null)
                {
                    didex = DataEntity.ProductBatches.Where(w =>
                                                                    w.ProductId == productId && w.BatchNumber == batchNumber && w.ColorId == colorId).
                        FirstOrDefault();
                }
                else if (colorId == null && sizeId != null)
                {
                    didex = DataEntity.ProductBatches.Where(w =>
                                                                    w.ProductId == productId && w.BatchNumber == batchNumber && w.SizeId == sizeId).
                        FirstOrDefault();
                }
                else
                {
                    didex = DataEntity.ProductBatches.Where(w =>
                                                                    w.ProductId == productId && w.BatchNumber == batchNumber && w.ColorId == colorId&& w.SizeId == sizeId).
                        FirstOrDefault();
                }
                // Holds null when no batch matches. This lookup checks neither BusinessId nor
                // IsActive.
                return didex;
            }
        }
        /// <summary>
        /// Gets the product batch by bar code.
        /// </summary>
        /// <param name="barcode">The barcode.</param>
        /// <returns></returns>
        public SerialNumberSearchEntity GetProductBatchByBarCode(string barcode)
        {
            using (InitDataEntity())
            {
                // Matches the barcode exactly within the business, inactive batches included.
                // SerialId and SerialNumber are left unset in the result.
                var didex = DataEntity.ProductBatches
                    .Where(w => w.Product.BusinessId == BusinessId && w.BarCode == barcode)
                    .Select(s => new SerialNumberSearchEntity()
                    {
                        BatchId = s.BatchId,
                        BatchNumber = s.BatchNumber,
                        BusinessId = BusinessId,
                        ProductId = s.ProductId,
                        ProductName = s.Product.ProductName,
                        Barcode = s.BarCode
                    });
                // If several batches share a barcode, the query has no ordering, so the code does
                // not determine which one is returned.
                return didex.FirstOrDefault();
            }
        }
    }
}

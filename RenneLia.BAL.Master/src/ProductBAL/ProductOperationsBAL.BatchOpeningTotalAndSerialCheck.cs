/*
 * Sums opening amounts across a product's batches, optionally leaving one batch out, and looks up
 * where a serial number is already used within the current business. Each method opens its own
 * data context through InitDataEntity and disposes it before returning, so neither shares tracked
 * state with the other.
 */
using System;
using System.Data;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        public decimal GetProductTotalBatchOpeningValue(Guid productId, Guid? batchIdExcluded)
        {
            decimal _result = 0;
            using (InitDataEntity())
            {
                if (batchIdExcluded.HasValue)
                {
                    // Openings are matched through their batch's product, so a product with
                    // batches A=100 and B=50 gives 100 when B is excluded; the Any check keeps the
                    // result at 0 instead of summing an empty set.
                    if (DataEntity.ProductBatchOpenings.Where(w => w.ProductBatch.ProductId == productId && w.BatchId != batchIdExcluded).Any())
                        _result = DataEntity.ProductBatchOpenings.Where(w => w.ProductBatch.ProductId == productId && w.BatchId != batchIdExcluded).Sum(m => m.Amount);
                }
                else
                {
                    if (DataEntity.ProductBatchOpenings.Where(w => w.ProductBatch.ProductId == productId).Any())
                        _result = DataEntity.ProductBatchOpenings.Where(w => w.ProductBatch.ProductId == productId).Sum(m => m.Amount);
                }
                return _result;
            }
        }
        public SerialNumberSearchEntity IsDuplicateSerialNumber( string serialNumber)
        {
            using (InitDataEntity())
            {
                // Only serials on products of this BusinessId match; the first hit is returned, or
                // null when the serial is unused here.
                return DataEntity.ProductBatchSerials.Where(w => w.ProductBatch.Product.BusinessId == BusinessId && w.SerialNumber == serialNumber)
                            .Select(s => new SerialNumberSearchEntity()
                                            {
                                                BatchId = s.BatchId,
                                                ProductId = s.ProductBatch.ProductId,
                                                ProductName = s.ProductBatch.Product.ProductName,
                                                SerialNumber = s.SerialNumber
                                            }).FirstOrDefault();

            }
        }
    }
}

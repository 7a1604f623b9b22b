using RenneLia.BusinessLayer;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using System;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        /// <summary>
        /// Merges one product into another within the inventory master context: its batches (and
        /// with them every voucher line naming a batch), stock ledger rows, aliases, BOM lines,
        /// scheme lines and free products, customer discounts and salesman commissions move to
        /// the kept product (a discount, commission or scheme line the kept product already has
        /// wins, the merged one's is dropped); its options row and the product are removed. When
        /// a table outside this context still names the product (purchase or sales order lines)
        /// the product is kept but made inactive. Both products must use the same unit
        /// conversion rate, since moved quantities are not converted.
        /// </summary>
        public void MergeProduct(Guid mergedProductId, Guid keptProductId)
        {
            if (mergedProductId == keptProductId)
            {
                throw new InvalidOperationException("A product cannot be merged into itself.");
            }
            using (InitDataEntity())
            {
                Product merged = DataEntity.Products.Where(w => w.ProductId == mergedProductId && w.BusinessId == BusinessId).SingleOrDefault();
                Product kept = DataEntity.Products.Where(w => w.ProductId == keptProductId && w.BusinessId == BusinessId).SingleOrDefault();
                if (merged == null || kept == null)
                {
                    throw new InvalidOperationException("Product does not exist");
                }
                if (merged.UnitConversionRate != kept.UnitConversionRate)
                {
                    throw new InvalidOperationException(string.Format("{0} and {1} use different unit conversion rates.", merged.ProductName, kept.ProductName));
                }
                foreach (ProductBatch batch in DataEntity.ProductBatches.Where(w => w.ProductId == mergedProductId).ToList())
                {
                    batch.ProductId = keptProductId;
                }
                foreach (ProductLedger ledger in DataEntity.ProductLedgers.Where(w => w.ProductId == mergedProductId).ToList())
                {
                    ledger.ProductId = keptProductId;
                }
                foreach (ProductAlia alias in DataEntity.ProductAlias.Where(w => w.ProductId == mergedProductId).ToList())
                {
                    alias.ProductId = keptProductId;
                }
                foreach (BOMProduct bomProduct in DataEntity.BOMProducts.Where(w => w.ProductId == mergedProductId).ToList())
                {
                    bomProduct.ProductId = keptProductId;
                }
                foreach (SchemeMaster scheme in DataEntity.SchemeMasters.Where(w => w.GetProductId == mergedProductId).ToList())
                {
                    scheme.GetProductId = keptProductId;
                }
                foreach (SchemeLineItem schemeLine in DataEntity.SchemeLineItems.Where(w => w.ProductId == mergedProductId).ToList())
                {
                    Guid schemeId = schemeLine.SchemeId;
                    if (DataEntity.SchemeLineItems.Any(w => w.ProductId == keptProductId && w.SchemeId == schemeId))
                    {
                        DataEntity.SchemeLineItems.Remove(schemeLine);
                    }
                    else
                    {
                        schemeLine.ProductId = keptProductId;
                    }
                }
                foreach (BuyerProductDiscount discount in DataEntity.BuyerProductDiscounts.Where(w => w.ProductId == mergedProductId).ToList())
                {
                    Guid accountId = discount.AccountId;
                    if (DataEntity.BuyerProductDiscounts.Any(w => w.ProductId == keptProductId && w.AccountId == accountId))
                    {
                        DataEntity.BuyerProductDiscounts.Remove(discount);
                    }
                    else
                    {
                        discount.ProductId = keptProductId;
                        discount.ProductGroupId = kept.GroupId;
                    }
                }
                foreach (SalesManProductCommission commission in DataEntity.SalesManProductCommissions.Where(w => w.ProductId == mergedProductId).ToList())
                {
                    Guid salesManId = commission.SalesManId;
                    if (!DataEntity.SalesManProductCommissions.Any(w => w.ProductId == keptProductId && w.SalesManId == salesManId))
                    {
                        DataEntity.SalesManProductCommissions.Add(new SalesManProductCommission
                        {
                            SalesManId = salesManId,
                            ProductId = keptProductId,
                            InPercentage = commission.InPercentage,
                            InAmount = commission.InAmount,
                            IsPerQuantity = commission.IsPerQuantity,
                            IsActive = commission.IsActive
                        });
                    }
                    DataEntity.SalesManProductCommissions.Remove(commission);
                }
                DataEntity.ProductOptions.RemoveRange(DataEntity.ProductOptions.Where(w => w.ProductId == mergedProductId).ToList());
                merged.IsActive = false;
                SaveChanges(MethodBase.GetCurrentMethod());

                RemoveIfUnused(() => DataEntity.Products.Remove(merged));
            }
        }

        /// <summary>
        /// Merges batches of one product into the kept batch: stock ledger rows, openings and
        /// serial numbers move to it, and the merged batch is removed, or made inactive (so it is
        /// no longer offered) when voucher lines outside this context still name it.
        /// </summary>
        public void MergeBatch(Guid mergedBatchId, Guid keptBatchId)
        {
            if (mergedBatchId == keptBatchId)
            {
                throw new InvalidOperationException("A batch cannot be merged into itself.");
            }
            using (InitDataEntity())
            {
                ProductBatch merged = DataEntity.ProductBatches.Where(w => w.BatchId == mergedBatchId && w.Product.BusinessId == BusinessId).SingleOrDefault();
                ProductBatch kept = DataEntity.ProductBatches.Where(w => w.BatchId == keptBatchId && w.Product.BusinessId == BusinessId).SingleOrDefault();
                if (merged == null || kept == null)
                {
                    throw new InvalidOperationException("Batch does not exist");
                }
                if (merged.ProductId != kept.ProductId)
                {
                    throw new InvalidOperationException("Only batches of the same product can be merged.");
                }
                foreach (ProductLedger ledger in DataEntity.ProductLedgers.Where(w => w.BatchId == mergedBatchId).ToList())
                {
                    ledger.BatchId = keptBatchId;
                }
                foreach (ProductBatchOpening opening in DataEntity.ProductBatchOpenings.Where(w => w.BatchId == mergedBatchId).ToList())
                {
                    opening.BatchId = keptBatchId;
                }
                foreach (ProductBatchSerial serial in DataEntity.ProductBatchSerials.Where(w => w.BatchId == mergedBatchId).ToList())
                {
                    serial.BatchId = keptBatchId;
                }
                merged.IsActive = false;
                SaveChanges(MethodBase.GetCurrentMethod());

                RemoveIfUnused(() => DataEntity.ProductBatches.Remove(merged));
            }
        }

        /// <summary>
        /// Removes a merged record; a foreign key from outside this context refuses the delete,
        /// and the record then stays, already saved as inactive.
        /// </summary>
        private void RemoveIfUnused(Action remove)
        {
            try
            {
                remove();
                SaveChanges(MethodBase.GetCurrentMethod());
            }
            catch (Exception)
            {
                foreach (var entry in DataEntity.ChangeTracker.Entries().Where(w => w.State == System.Data.Entity.EntityState.Deleted).ToList())
                {
                    entry.State = System.Data.Entity.EntityState.Unchanged;
                }
            }
        }
    }
}

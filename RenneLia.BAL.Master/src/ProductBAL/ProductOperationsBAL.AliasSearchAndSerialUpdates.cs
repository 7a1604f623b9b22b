/*
 * Searches product aliases and keeps serial-number rows of product batches in step with purchase
 * and sales line items. The alias search links each matching alias to every batch of its product
 * for the current business. AddUpdateProductBatchSingleSerial inserts or updates one serial row,
 * found by batch and serial number. The inward and outward methods first release the line's
 * serials that the incoming list no longer holds. They then pass each incoming serial to the
 * single-serial method and save at the end.
 */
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
        #region Product

        /// <summary>
        /// The inner join on ProductId gives one row per alias and batch pair. An alias whose
        /// product has three batches appears three times, and one whose product has no batches does
        /// not appear at all. Results sort by alias, then by product name.
        /// </summary>
        public List<ProductAliasSearchEntity> GetProductAliasStartWith(string startText)
        {
            using (var entity = InitDataEntity())
            {
                return entity.GistEntities.ProductAlias.Where(w => w.Product.BusinessId == BusinessId
                                                  && w.Alias.StartsWith(startText))
                                .Join(entity.GistEntities.ProductBatches,
                                      p => p.ProductId, b => b.ProductId, (p, b) => new ProductAliasSearchEntity()
                                      {
                                          Alias = p.Alias,
                                          BatchId = b.BatchId,
                                          BatchNumber = b.BatchNumber,
                                          Id = p.Id,
                                          ProductId = p.ProductId,
                                          ProductName = p.Product.ProductName,
                                          BusinessId = this.BusinessId,
                                          BarCode = b.BarCode
                                      })
                                .OrderBy(o => o.Alias)
                                .ThenBy(t => t.ProductName)
                                .ToList();
            }
        }

        #endregion Product

        #region ProductBatchSerials

        /// <summary>
        /// Returns false without touching data when the entity is null or its serial number is null
        /// or empty; otherwise it saves and returns true.
        /// </summary>
        public bool AddUpdateProductBatchSingleSerial(Guid batchId, ProductBatchSerialEntity productBatchSerialEntity)
        {
            if (productBatchSerialEntity != null && !string.IsNullOrEmpty(productBatchSerialEntity.SerialNumber))
            {
                using (InitDataEntity())
                {
                    // The row is found by batch and serial number, not by SerialId, so an incoming
                    // serial whose number already exists in the batch updates that row.
                    var productBatchSerialData = DataEntity.ProductBatchSerials.Where(w => w.BatchId == batchId && w.SerialNumber == productBatchSerialEntity.SerialNumber).FirstOrDefault();
                    if (productBatchSerialData == null)
                    {
                        // A new row gets a fresh SerialId. A PurLineItemId or SalesLineItemId that
                        // is null or Guid.Empty is stored as null.
                        productBatchSerialData = new ProductBatchSerial
                        {
                            BatchId = batchId,
                            PurLineItemId = ((!productBatchSerialEntity.PurLineItemId.HasValue || productBatchSerialEntity.PurLineItemId.HasValue && productBatchSerialEntity.PurLineItemId.Value == Guid.Empty) ? null : productBatchSerialEntity.PurLineItemId),
                            SalesLineItemId = ((!productBatchSerialEntity.SalesLineItemId.HasValue || productBatchSerialEntity.SalesLineItemId.HasValue && productBatchSerialEntity.SalesLineItemId.Value == Guid.Empty) ? null : productBatchSerialEntity.SalesLineItemId),
                            SequenceNumber = productBatchSerialEntity.SequenceNumber,
                            IsOut = productBatchSerialEntity.IsOut,
                            SerialId = Guid.NewGuid(),
                            SerialNumber = productBatchSerialEntity.SerialNumber,
                        };
                        DataEntity.ProductBatchSerials.Add(productBatchSerialData);
                    }
                    else
                    {
                        // The update path leaves SequenceNumber and SerialId unchanged, and
                        // SerialNumber is written back with the same value it was matched on.
                        productBatchSerialData.IsOut = productBatchSerialEntity.IsOut;
                        productBatchSerialData.SerialNumber = productBatchSerialEntity.SerialNumber;
                        productBatchSerialData.PurLineItemId = (!productBatchSerialEntity.PurLineItemId.HasValue || productBatchSerialEntity.PurLineItemId.HasValue && productBatchSerialEntity.PurLineItemId.Value == Guid.Empty) ? null : productBatchSerialEntity.PurLineItemId;
                        productBatchSerialData.SalesLineItemId = (!productBatchSerialEntity.SalesLineItemId.HasValue || productBatchSerialEntity.SalesLineItemId.HasValue && productBatchSerialEntity.SalesLineItemId.Value == Guid.Empty) ? null : productBatchSerialEntity.SalesLineItemId;
                    }
                    SaveChanges(MethodBase.GetCurrentMethod());
                }
                return true;
            }
            return false;
        }

        public bool AddUpdateInwardBatchSerials(Guid batchId, Guid purLineItemId, List<ProductBatchSerialEntity> lstSerial)
        {
            // A null list changes nothing and returns false. An empty list still releases every
            // serial of this purchase line and returns true.
            if (lstSerial != null)
            {
                using (InitDataEntity())
                {
                    var lstSrl = lstSerial.Select(s => s.SerialId).ToList();
                    // Rows of this batch and purchase line whose SerialId is missing from the
                    // incoming list have left the line. For example, if the line held A and B and
                    // the list carries A and C, B is marked out and unlinked, A is updated and C
                    // is added.
                    var lstOldSerials = DataEntity.ProductBatchSerials.Where(w => w.BatchId == batchId && w.PurLineItemId == purLineItemId && !lstSrl.Contains(w.SerialId)).ToList();
                    if (lstOldSerials != null)
                    {
                        foreach (var ser in lstOldSerials)
                        {
                            ser.IsOut = true;
                            ser.PurLineItemId = null;
                        }
                    }

                    foreach (var item in lstSerial)
                    {
                        // Writes the purchase line onto the caller's own objects; IsOut stays as
                        // the caller set it. Items without a serial number are skipped by the
                        // single-serial call, yet this method still returns true.
                        item.PurLineItemId = purLineItemId;
                        AddUpdateProductBatchSingleSerial(batchId, item);
                    }

                    // Saves once after all items so the release of dropped serials is stored along
                    // with the rest.
                    SaveChanges(MethodBase.GetCurrentMethod());
                }
                return true;
            }
            return false;
        }

        public bool AddUpdateOutwardBatchSerials(Guid batchId, Guid saleLineItemId, List<ProductBatchSerialEntity> lstSerial)
        {
            // As on the inward side, a null list returns false, while an empty list releases every
            // serial of this sales line.
            if (lstSerial != null)
            {
                using (InitDataEntity())
                {
                    var lstSrl = lstSerial.Select(s => s.SerialId).ToList();
                    // Serials dropped from this sales line go back to stock with IsOut false and
                    // no sales link.
                    var lstOldSerials = DataEntity.ProductBatchSerials.Where(w => w.BatchId == batchId && w.SalesLineItemId == saleLineItemId && !lstSrl.Contains(w.SerialId)).ToList();
                    if (lstOldSerials != null)
                    {
                        foreach (var ser in lstOldSerials)
                        {
                            ser.IsOut = false;
                            ser.SalesLineItemId = null;
                        }
                    }

                    foreach (var item in lstSerial)
                    {
                        // Every serial listed on the sale is linked to it and marked out, whatever
                        // IsOut value the caller sent.
                        item.SalesLineItemId = saleLineItemId;
                        item.IsOut = true;
                        AddUpdateProductBatchSingleSerial(batchId, item);
                    }

                    SaveChanges(MethodBase.GetCurrentMethod());
                }
                return true;
            }
            return false;
        }

        #endregion ProductBatchSerials
    }
}

/*
 * Reads and saves sub-batch entries, which tie a voucher line item to a numbered SubBatch under a
 * product batch. GetSubBatchEntry lists a voucher's entries together with each sub-batch's number
 * and batch. AddUpdateSubBatchEntry brings one line item's stored entries into line with an
 * incoming list. It removes entries no longer listed, creates entries and sub-batches for new
 * items, renames the sub-batch of existing ones, and then saves.
 */
#region NameSpaces

using RenneLia.BAL.CommonOperations;
using RenneLia.DAL.GistData;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using FastMapper;
using RenneLia.BusinessLayer;
using System.Reflection;
#endregion

namespace RenneLia.BAL.Inventory.Vouchers
{
    public class SubBatchEntryOperationsBAL : BaseClass
    {
        #region Constructors

        /// <summary>
        /// To Initialize variables and Open DB Connection
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public SubBatchEntryOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// To Initialize entity context and variables and check business rules
        /// </summary>
        /// <param name="dataEntity"></param>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public SubBatchEntryOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }
        #endregion

        /// <summary>
        /// Method to Get Sub Batch Entry with Voucher Type Id and Voucher Id
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <param name="voucherId"></param>
        /// <returns></returns>
        public List<SubBatchEntryEntity> GetSubBatchEntry(Int16 voucherTypeId, Guid voucherId)
        {
            // Matches on voucher type and voucher id only, with no business or year filter.
            // BatchId and SubBatchNumber are read through the SubBatch navigation inside the
            // projection, so they come from the same query.
            return DataEntity.SubBatchEntries
                 .Where(w => w.VoucherTypeId == voucherTypeId
                        && w.VoucherId == voucherId)
                 .Select(s => new SubBatchEntryEntity()
                 {
                     Id = s.Id,
                     BatchId = s.SubBatch.BatchId,
                     LineItemId = s.LineItemId,
                     VoucherId = s.VoucherId,
                     SubBatchId = s.SubBatchId,
                     SubBatchNumber = s.SubBatch.SubBatchNumber,
                     VoucherTypeId = s.VoucherTypeId
                 }).ToList();
        }

        /// <summary>
        /// Method to AddUpdateSubBatchEntry
        /// </summary>
        /// <param name="lstSubBatchEntryEntity"></param>
        /// <param name="voucherTypeId"></param>
        /// <param name="voucherId"></param>
        /// <param name="lineItemId"></param>
        /// <param name="batchId"></param>
        public void AddUpdateSubBatchEntry(List<SubBatchEntryEntity> lstSubBatchEntryEntity, Int16 voucherTypeId,
            Guid voucherId, Guid lineItemId,Guid batchId)
        {
            // A null list leaves existing entries untouched and skips saving. An empty list
            // deletes every stored entry of this line item.
            if (lstSubBatchEntryEntity != null)
            {
                SubBatchEntry subBatchEntry;
                // Existing entries are matched on voucher id and line item id, not on voucher
                // type.
                var lstSubBatchEntryExisting = DataEntity.SubBatchEntries.Where(w => w.VoucherId == voucherId
                    && w.LineItemId == lineItemId).ToList();

                if (lstSubBatchEntryExisting != null)
                {
                    //Find the Deleted ones.
                    List<SubBatchEntry> lstDeleted = lstSubBatchEntryExisting.Where(w => !lstSubBatchEntryEntity.Select(s => s.Id).Contains(w.Id)).ToList();
                    if (lstDeleted != null)
                    {
                        foreach (var sbEntry in lstDeleted)
                        {
                            DataEntity.SubBatchEntries.Remove(sbEntry);
                        }
                    }
                }


                //Iterate 
                foreach (var item in lstSubBatchEntryEntity)
                {
                    // An empty Id means a new entry, whose sub-batch is found or created by number
                    // within batchId.
                    if (item.Id == Guid.Empty)
                    {
                        // Local is searched first so that a SubBatch added but not yet saved, such
                        // as one created for an earlier item with the same number in this call, is
                        // reused rather than duplicated. Only then is the database queried.
                        var subBatch = DataEntity.SubBatches.Local.Where(w => w.SubBatchNumber == item.SubBatchNumber
                            && w.BatchId == batchId).FirstOrDefault()
                            ?? DataEntity.SubBatches.Where(w => w.SubBatchNumber == item.SubBatchNumber
                            && w.BatchId == batchId).FirstOrDefault();
                        if (subBatch == null)
                        {
                            subBatch = new SubBatch()
                            {
                                SubBatchId = Guid.NewGuid(),
                                SubBatchNumber = item.SubBatchNumber,
                                BatchId = batchId
                            };
                            DataEntity.SubBatches.Add(subBatch);
                        }
                        else
                        {
                            subBatch.BatchId = batchId;
                            subBatch.SubBatchNumber = item.SubBatchNumber;
                        }
                        // The new entry links by SubBatchId, which is set for both a newly created
                        // and a found sub-batch.
                        subBatchEntry = new SubBatchEntry()
                        {
                            LineItemId = lineItemId,
                            VoucherId = voucherId,
                            VoucherTypeId = voucherTypeId,
                            Id = Guid.NewGuid(),
                            SubBatchId = subBatch.SubBatchId
                        };
                        DataEntity.SubBatchEntries.Add(subBatchEntry);
                    }
                    else
                    {
                        // The stored entry must also match this voucher and line item. Renaming
                        // its SubBatch changes the number seen by every entry that shares that
                        // sub-batch.
                        subBatchEntry = DataEntity.SubBatchEntries.Where(w => w.Id == item.Id
                            && w.VoucherId == voucherId
                            && w.LineItemId == lineItemId).SingleOrDefault();
                        subBatchEntry.SubBatch.SubBatchNumber = item.SubBatchNumber;
                    }
                }
                // One save covers all removals, additions and renames made in this call.
                SaveChanges(MethodBase.GetCurrentMethod());
            }
        }
    }
}

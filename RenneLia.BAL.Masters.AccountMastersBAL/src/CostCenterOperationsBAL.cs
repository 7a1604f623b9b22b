/*
 * Manages cost center masters for the current business and records cost center allocations against
 * vouchers. The master methods follow the same pattern as the cost category operations. Each opens
 * a context with InitDataEntity, scopes new rows and lists to the base class's BusinessId, saves
 * through SaveChanges, and maps results with TypeAdapter. AddUpdateCostCenterTransaction upserts a
 * batch of allocations matched on business, year, voucher and id. It numbers new rows with a
 * serial that continues from the table's current maximum and saves once after the whole batch.
 */
using FastMapper;
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class CostCenterOperationsBAL : AccMasterBaseClass, ICRUDMasters<CostCenterMasterEntity>
    {
        public CostCenterOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {

        }

        /// <summary>
        /// Overload that hands a caller's GistDBAccMasterEntities to the base constructor along
        /// with the ids.
        /// </summary>
        public CostCenterOperationsBAL(GistDBAccMasterEntities gistEntities, Guid userId, Guid businessId, Guid yearId) : base(gistEntities,userId, businessId, yearId)
        {

        }

        public Guid Add(CostCenterMasterEntity entity)
        {
            using (InitDataEntity())
            {
                // As for categories, a fresh id is generated and the business comes from the base
                // class, not from the entity.
                var CenterDAL = new CostCenterMaster()
                {
                    CostCenterId = Guid.NewGuid(),
                    BusinessId = BusinessId,                    
                };
                // The category id is copied as given; nothing here checks that the category
                // exists.
                CenterDAL.CostCategoryId = entity.CostCategoryId;
                CenterDAL.CostCenterName = entity.CostCenterName;
                CenterDAL.IsActive = entity.IsActive;
                DataEntity.CostCenterMasters.Add(CenterDAL);
                SaveChanges(MethodBase.GetCurrentMethod());
                return CenterDAL.CostCenterId;
            }
        }

        public bool Update(CostCenterMasterEntity entity)
        {
            using (InitDataEntity())
            {
                // Found by id alone; a missing row makes the method return false without saving.
                var CenterDal = DataEntity.CostCenterMasters.Where(w => w.CostCenterId == entity.CostCenterId).SingleOrDefault();
                if(CenterDal !=null)
                {
                    CenterDal.CostCategoryId = entity.CostCategoryId;
                    CenterDal.CostCenterName = entity.CostCenterName;
                    CenterDal.IsActive = entity.IsActive;
                    SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }
                return false;
            }
        }

        public void AddUpdateCostCenterTransaction(ICollection<CostCenterTransactionEntity> costCenterTransactionList)
        {
            using (InitDataEntity())
            {
                // A null list does nothing. An empty list still runs the serial query and then
                // calls SaveChanges with no changes.
                if (costCenterTransactionList != null)
                {
                    // The maximum is taken over the whole table, not per business or year, and Any
                    // guards the empty-table case. Example: with a current maximum of 41 and three
                    // new items, the new rows get 42, 43 and 44.
                    long serial = DataEntity.CostCenterTransactions.Any() ? DataEntity.CostCenterTransactions.Max(m => m.SerialNumber) : 0;

                    foreach (var item in costCenterTransactionList)
                    {
                        // An item whose Id matches no stored row gets a new row with a fresh Guid,
                        // not item.Id, so sending the same item again without the stored id adds
                        // another row.
                        var CenterDAL = DataEntity.CostCenterTransactions.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.VoucherId == item.VoucherId && w.Id == item.Id).SingleOrDefault();
                        if(CenterDAL == null)
                        {
                            // The serial advances only for new rows; updated rows keep their
                            // existing number.
                            serial++;
                            CenterDAL = new CostCenterTransaction()
                            {
                                BusinessId = BusinessId,
                                YearId = YearId,
                                VoucherTypeId = item.VoucherTypeId,
                                VoucherId = item.VoucherId,
                                LineItemId = item.LineItemId,
                                Id = Guid.NewGuid(),
                                SerialNumber = serial,
                            };
                            // The row is added before its amounts are set; the assignments below
                            // still reach the database because they happen before SaveChanges.
                            DataEntity.CostCenterTransactions.Add(CenterDAL);
                        }
                        // These fields are overwritten on both new and existing rows. Voucher
                        // type, voucher and line item are set only at creation. Stored rows
                        // missing from the list are left untouched.
                        CenterDAL.CostCenterId = item.CostCenterId;
                        CenterDAL.CreditAmount = item.CreditAmount;
                        CenterDAL.DebitAmount = item.DebitAmount;
                        CenterDAL.ReferenceDated = item.ReferenceDated;
                        CenterDAL.ReferenceNumber = item.ReferenceNumber;
                    }
                    // One save covers every row in the batch.
                    SaveChanges(MethodBase.GetCurrentMethod());
                }
            }
        }

        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult;
            try
            {
                using (InitDataEntity())
                {
                    // Same pattern as the category delete: a missing id or a failed save is caught
                    // and reported as DeleteError.
                    var Center = DataEntity.CostCenterMasters.Where(w => w.CostCenterId == id).SingleOrDefault();
                    DataEntity.CostCenterMasters.Remove(Center);
                    SaveChanges(MethodBase.GetCurrentMethod());
                    // The success result carries the cost center's name; the error result carries
                    // the exception message instead.
                    deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess,Center.CostCenterName);
                }
            }
            catch(Exception ex)
            {
                deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return deleteResult;
        }

        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                // Same duplicate rule as for categories: the name is compared within the current
                // business and the record's own id is excluded.
                var duplicateList = DataEntity.CostCenterMasters.Where(w => w.BusinessId == BusinessId && w.CostCenterName == name && w.CostCenterId != id).FirstOrDefault();
                return duplicateList == null ? false : true;
            }
        }

        public CostCenterMasterEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                // The lookup is by id only and is not limited to the current business.
                return TypeAdapter.Adapt<CostCenterMaster,CostCenterMasterEntity>(DataEntity.CostCenterMasters.Where(w => w.CostCenterId == id).SingleOrDefault());
            }
        }

        public ReadOnlyCollection<CostCenterMasterEntity> GetActiveCostCenter()
        {
            using (InitDataEntity())
            {
                // Only active cost centers, ordered by name and loaded with ToList before the
                // context is disposed.
                var list = DataEntity.CostCenterMasters.Where(w => w.BusinessId ==BusinessId && w.IsActive).OrderBy(o=> o.CostCenterName).ToList();
                return new ReadOnlyCollection<CostCenterMasterEntity>(TypeAdapter.Adapt<List<CostCenterMaster>,List<CostCenterMasterEntity>>(list));
            }
        }

        public ReadOnlyCollection<CostCenterMasterEntity> List()
        {
            using (InitDataEntity())
            {
                // Every cost center of the business, including inactive ones, ordered by name.
                var list = DataEntity.CostCenterMasters.Where(w => w.BusinessId == BusinessId).OrderBy(o=> o.CostCenterName).ToList();
                return new ReadOnlyCollection<CostCenterMasterEntity>(TypeAdapter.Adapt<List<CostCenterMaster>, List<CostCenterMasterEntity>>(list));
            }
        }
    }
}

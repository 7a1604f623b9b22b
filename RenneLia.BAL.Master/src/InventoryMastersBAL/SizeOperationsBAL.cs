/*
 * Manages size records for one business: it adds, renames, deletes and reads them, and checks
 * names for duplicates, returning them as SizeMasterEntity objects. Each method opens its own data
 * scope with InitDataEntity, works through DataEntity inside it, and writes through SaveChanges
 * with the calling method's MethodInfo. Each read of SizeMasters is filtered by the BusinessId
 * given to the constructor, so an instance sees only its own business's sizes. Delete refuses to
 * remove a size that a product batch still refers to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;

using FastMapper;

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    /// <summary>
    /// Implements ICRUDMasters for sizes using inherited members: InitDataEntity, DataEntity,
    /// SaveChanges and BusinessId.
    /// </summary>
    public class SizeOperationsBAL : RenneLia.BusinessLayer.InvMasterBaseClass, ICRUDMasters<SizeMasterEntity>
    {
        /// <summary>
        /// The user, business and year ids go straight to the base class, and the BusinessId used
        /// in the queries below is read back from there.
        /// </summary>
        public SizeOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }
        #region ICRUDMasters

        public Guid Add(SizeMasterEntity entity)
        {
            using (InitDataEntity())
            {
                // The adapter copies the caller's values and the key is then overwritten with a
                // fresh Guid. Any SizeId the caller set is therefore ignored, and the return value
                // is the only way to learn the new key.
                SizeMaster sizeMaster = TypeAdapter.Adapt<SizeMasterEntity, SizeMaster>(entity);
                sizeMaster.SizeId = Guid.NewGuid();
                DataEntity.SizeMasters.Add(sizeMaster);
                SaveChanges(MethodInfo.GetCurrentMethod());
                return sizeMaster.SizeId;
            }
        }

        public bool Update(SizeMasterEntity entity)
        {
            using (InitDataEntity())
            {
                // Matching on BusinessId as well as SizeId means an id from another business
                // counts as not found, so Update returns false and nothing is saved.
                SizeMaster sizeMaster = DataEntity.SizeMasters.Where(w => w.SizeId == entity.SizeId && w.BusinessId == BusinessId).SingleOrDefault();
                if (sizeMaster != null)
                {
                    // Only the name is written back; every other field of the incoming entity is
                    // left as stored.
                    sizeMaster.SizeName = entity.SizeName;
                    SaveChanges(MethodInfo.GetCurrentMethod());
                    return true;
                }
                else
                    return false;
            }
        }

        public DeleteResult Delete(Guid id)
        {

            DeleteResult result;
            try
            {
                using (InitDataEntity())
                {
                    // Any ProductBatch row with this SizeId blocks the delete, and this lookup
                    // matches on SizeId alone.
                    ProductBatch doesProdBatchExist = DataEntity.ProductBatches.Where(w => w.SizeId == id).FirstOrDefault();

                    if (doesProdBatchExist != null)
                    {
                        List<string> entityList = new List<string>();
                        if (doesProdBatchExist != null) entityList.Add("Product OR Batch");

                        // A DeleteFail result carries the list of referencing kinds so the caller
                        // can say what still uses the size, and nothing is removed.
                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, entityList);
                    }
                    else
                    {
                        SizeMaster sizeMaster = DataEntity.SizeMasters.Where(w => w.SizeId == id && w.BusinessId == BusinessId).SingleOrDefault();
                        DataEntity.SizeMasters.Remove(sizeMaster);
                        SaveChanges(MethodInfo.GetCurrentMethod());
                        // The name is read from the removed object, which is still held in memory
                        // after SaveChanges, so the success result can report what was deleted.
                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, sizeMaster.SizeName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try becomes a DeleteError result carrying the message
                // instead of propagating to the caller. Examples are SingleOrDefault meeting two
                // matching rows or a failed save.
                result = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return result;
        }

        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                // Excluding the record's own id lets a rename keep its current name. For example,
                // if size A is named "XL", IsDuplicate(A, "XL") is false and IsDuplicate(B, "XL")
                // is true.
                return DataEntity.SizeMasters.Where(w => w.SizeName == name && w.SizeId != id && w.BusinessId == BusinessId).FirstOrDefault() == null ? false : true;
            }
        }
        #endregion

        public SizeMasterEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<SizeMaster, SizeMasterEntity>
                    (DataEntity.SizeMasters.Where(w => w.BusinessId == BusinessId && w.SizeId == id).SingleOrDefault());
            }
        }

        public ReadOnlyCollection<SizeMasterEntity> List()
        {
            using (InitDataEntity())
            {
                // ToList runs the query before the data scope ends. The rows are then mapped to
                // entities and wrapped read-only, sorted by name.
                return new ReadOnlyCollection<SizeMasterEntity>
                    (TypeAdapter.Adapt<List<SizeMaster>, List<SizeMasterEntity>>
                        (DataEntity.SizeMasters.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.SizeName).ToList()));
            }
        }

        public ReadOnlyCollection<SizeMasterEntity> GetListByNameStartsWith(string startWith)
        {
            using (InitDataEntity())
            {
                // Same shape as List, with a prefix filter on SizeName added to the business
                // filter.
                return new ReadOnlyCollection<SizeMasterEntity>
                    (TypeAdapter.Adapt<List<SizeMaster>, List<SizeMasterEntity>>
                        (DataEntity.SizeMasters.Where(w => w.BusinessId == BusinessId && w.SizeName.StartsWith(startWith)).OrderBy(o => o.SizeName).ToList()));
            }
        }

        public ReadOnlyCollection<SizeMasterEntity> GetListByNameEndsWith(string endWith)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SizeMasterEntity>
                    (TypeAdapter.Adapt<List<SizeMaster>, List<SizeMasterEntity>>
                        (DataEntity.SizeMasters.Where(w => w.BusinessId == BusinessId && w.SizeName.EndsWith(endWith)).OrderBy(o => o.SizeName).ToList()));
            }
        }

        public ReadOnlyCollection<SizeMasterEntity> GetListByNameContains(string containString)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SizeMasterEntity>
                    (TypeAdapter.Adapt<List<SizeMaster>, List<SizeMasterEntity>>
                        (DataEntity.SizeMasters.Where(w => w.BusinessId == BusinessId && w.SizeName.Contains(containString)).OrderBy(o => o.SizeName).ToList()));
            }
        }

        public ReadOnlyCollection<SizeMasterEntity> GetListByNameEquals(string equal)
        {
            using (InitDataEntity())
            {
                // Equals keeps only rows whose name matches exactly, still ordered by name and
                // limited to the current business.
                return new ReadOnlyCollection<SizeMasterEntity>
                    (TypeAdapter.Adapt<List<SizeMaster>, List<SizeMasterEntity>>
                        (DataEntity.SizeMasters.Where(w => w.BusinessId == BusinessId && w.SizeName.Equals(equal)).OrderBy(o => o.SizeName).ToList()));
            }
        }
    }
}

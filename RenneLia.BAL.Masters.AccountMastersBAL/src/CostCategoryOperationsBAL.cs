/*
 * Provides add, update, delete, duplicate checking, lookup and listing of cost categories, with
 * new rows and lists tied to the BusinessId held by the base class. Each method opens a context
 * with InitDataEntity inside a using block, works on DataEntity.CostCategories, and lets the block
 * dispose what InitDataEntity returned before the method returns. Writes go through SaveChanges
 * with the calling method's reflection info. Reads map rows to CostCategoryEntity with
 * TypeAdapter. Add and Update do not check names themselves; IsDuplicate is a separate call for
 * that.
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
    public partial class CostCategoryOperationsBAL : AccMasterBaseClass, ICRUDMasters<CostCategoryEntity>
    {
        public CostCategoryOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {

        }

        public Guid Add(CostCategoryEntity entity)
        {
            using (InitDataEntity())
            {
                // The id is generated here and the business comes from the base class, so any
                // CategoryId or BusinessId on the incoming entity is ignored.
                var CategoryDAL = new CostCategory()
                {
                    CategoryId = Guid.NewGuid(),
                    BusinessId = BusinessId,
                };
                CategoryDAL.CategoryName = entity.CategoryName;
                CategoryDAL.IsActive = entity.IsActive;
                DataEntity.CostCategories.Add(CategoryDAL);
                SaveChanges(MethodBase.GetCurrentMethod());
                // Returns the generated id, which the caller needs to refer to the new row.
                return CategoryDAL.CategoryId;
            }
        }

        public bool Update(CostCategoryEntity entity)
        {
            using (InitDataEntity())
            {
                // Matches on id alone, not on business; SingleOrDefault yields null when no row
                // matches and throws if more than one does.
                var CategoryDal = DataEntity.CostCategories.Where(w => w.CategoryId == entity.CategoryId).SingleOrDefault();
                if (CategoryDal != null)
                {
                    CategoryDal.CategoryName = entity.CategoryName;
                    CategoryDal.IsActive = entity.IsActive;
                    SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }
                // No row had that id, so nothing was saved.
                return false;
            }
        }

        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult;
            try
            {
                using (InitDataEntity())
                {
                    // Any exception in this block, including one raised when no row matches and
                    // Category is null, is caught below and returned as a DeleteError result
                    // instead of being thrown.
                    var Category = DataEntity.CostCategories.Where(w => w.CategoryId == id).SingleOrDefault();
                    DataEntity.CostCategories.Remove(Category);
                    SaveChanges(MethodBase.GetCurrentMethod());
                    // On success the third argument carries the deleted category's name; on error
                    // the same slot carries the exception message.
                    deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, Category.CategoryName);
                }
            }
            catch (Exception ex)
            {
                deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return deleteResult;
        }

        /// <summary>
        /// Pass the record's own id when editing so it is not counted against itself; pass an id
        /// matching no row when adding. The match covers only the current business.
        /// </summary>
        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                // Example: editing row A named "Travel" while row B in the same business is also
                // "Travel" returns true; if only A has that name, A is excluded and the result is
                // false.
                var duplicateList = DataEntity.CostCategories.Where(w => w.BusinessId == BusinessId && w.CategoryName == name && w.CategoryId != id).FirstOrDefault();
                return duplicateList == null ? false : true;
            }
        }

        public CostCategoryEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                // The lookup is by id only and is not limited to the current business.
                return TypeAdapter.Adapt<CostCategory, CostCategoryEntity>(DataEntity.CostCategories.Where(w => w.CategoryId == id).SingleOrDefault());
            }
        }

        public ReadOnlyCollection<CostCategoryEntity> GetActiveCostCategories()
        {
            using (InitDataEntity())
            {
                // Only active rows, ordered by name; ToList loads them before the context is
                // disposed, and only then are they mapped.
                var list = DataEntity.CostCategories.Where(w => w.BusinessId == BusinessId && w.IsActive).OrderBy(o => o.CategoryName).ToList();
                return new ReadOnlyCollection<CostCategoryEntity>(TypeAdapter.Adapt<List<CostCategory>, List<CostCategoryEntity>>(list));
            }
        }

        public ReadOnlyCollection<CostCategoryEntity> List()
        {
            using (InitDataEntity())
            {
                // Same as the active list but includes inactive categories.
                var list = DataEntity.CostCategories.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.CategoryName).ToList();
                return new ReadOnlyCollection<CostCategoryEntity>(TypeAdapter.Adapt<List<CostCategory>, List<CostCategoryEntity>>(list));
            }
        }

    }
}

/*
 * Manages unit records for one business: it adds, renames, deletes and reads them, checks names
 * for duplicates and offers a default unit, returning UnitEntity objects. Each method opens its
 * own scope with InitDataEntity, works through DataEntity inside it, and saves through SaveChanges
 * with the calling method's MethodInfo. Each read of Units is filtered by the BusinessId passed to
 * the constructor. Delete refuses to remove a unit that any product uses as its purchase or sales
 * unit.
 */
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using FastMapper;

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    /// <summary>
    /// Implements ICRUDMasters for units using inherited members: InitDataEntity, DataEntity,
    /// SaveChanges, BusinessId and UserId.
    /// </summary>
    public class UnitOperationsBAL : BusinessLayer.InvMasterBaseClass, ICRUDMasters<UnitEntity>
    {
        public UnitOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }
        #region ICRUD Masters
        public Guid Add(UnitEntity entity)
        {
            using (InitDataEntity())
            {
                // The adapter copies the caller's values and the key is then replaced with a new
                // Guid. The returned id is therefore the only reliable handle on the new row.
                Unit unit = TypeAdapter.Adapt<UnitEntity, Unit>(entity);
                unit.UnitId = Guid.NewGuid();
                DataEntity.Units.Add(unit);
                SaveChanges(MethodInfo.GetCurrentMethod());
                return unit.UnitId;
            }
        }

        public bool Update(UnitEntity entity)
        {
            using (InitDataEntity())
            {
                // Matching on BusinessId as well as UnitId means a unit from another business is
                // reported as not found, so Update returns false.
                Unit unit = DataEntity.Units.Where(w => w.UnitId == entity.UnitId && w.BusinessId == BusinessId).SingleOrDefault();
                if (unit != null)
                {
                    unit.UnitName = entity.UnitName;
                    // Along with the name, the update stamps local server time and the acting user
                    // from the base class; no other field is copied from the entity.
                    unit.UpdatedOn = DateTime.Now;
                    unit.UpdatedBy = UserId;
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
                    // A product blocks the delete if it uses this unit for either purchase or
                    // sale, and this lookup does not filter by business.
                    Product doesProdExist = DataEntity.Products.Where(w => w.PurchaseUnitId == id || w.SalesUnitId == id).FirstOrDefault();

                    if (doesProdExist != null)
                    {
                        List<string> entityList = new List<string>();
                        if (doesProdExist != null) entityList.Add("Product");

                        // A DeleteFail result lists what still refers to the unit, and nothing is
                        // removed.
                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, entityList);
                    }
                    else
                    {
                        Unit unit = DataEntity.Units.Where(w => w.UnitId == id && w.BusinessId == BusinessId).SingleOrDefault();
                        DataEntity.Units.Remove(unit);
                        SaveChanges(MethodInfo.GetCurrentMethod());
                        // The name comes from the removed object still held in memory, so the
                        // success result can name what was deleted.
                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, unit.UnitName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try becomes a DeleteError result with the message, so
                // Delete itself does not throw for these cases. Examples are more than one
                // matching unit row or a failed save.
                result = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return result;
        }

        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                // The record's own id is excluded so that saving a unit under its current name is
                // not flagged. For example, with unit A named "Kg", IsDuplicate(A, "Kg") is false
                // and IsDuplicate(B, "Kg") is true.
                return DataEntity.Units.Where(w => w.UnitName == name && w.UnitId != id && w.BusinessId == BusinessId).FirstOrDefault() == null ? false : true;
            }
        }

        #endregion


        public UnitEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<Unit, UnitEntity>(DataEntity.Units.Where(w => w.BusinessId == BusinessId && w.UnitId == id).SingleOrDefault());
            }
        }

        public UnitEntity GetDefaultUnit()
        {
            using (InitDataEntity())
            {
                // No ordering is applied, so the default is whichever of the business's units the
                // store returns first.
                return TypeAdapter.Adapt<Unit, UnitEntity>(DataEntity.Units.Where(w => w.BusinessId == BusinessId).FirstOrDefault());
            }
        }

        public ReadOnlyCollection<UnitEntity> List()
        {
            using (InitDataEntity())
            {
                // ToList runs the query inside the data scope, and the mapped rows are returned
                // read-only in name order.
                return new ReadOnlyCollection<UnitEntity>(TypeAdapter.Adapt<List<Unit>, List<UnitEntity>>(DataEntity.Units.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.UnitName).ToList()));
            }
        }

        public ReadOnlyCollection<UnitEntity> GetListByNameStartsWith(string startWith)
        {
            using (InitDataEntity())
            {
                // List's query plus a StartsWith filter on UnitName, still scoped to the business
                // and ordered by name.
                return new ReadOnlyCollection<UnitEntity>
                    (TypeAdapter.Adapt<List<Unit>, List<UnitEntity>>
                        (DataEntity.Units.Where(w => w.BusinessId == BusinessId && w.UnitName.StartsWith(startWith)).OrderBy(o => o.UnitName).ToList()));
            }
        }

        public ReadOnlyCollection<UnitEntity> GetListByNameEndsWith(string endWith)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<UnitEntity>
                    (TypeAdapter.Adapt<List<Unit>, List<UnitEntity>>
                        (DataEntity.Units.Where(w => w.BusinessId == BusinessId && w.UnitName.EndsWith(endWith)).OrderBy(o => o.UnitName).ToList()));
            }
        }

        public ReadOnlyCollection<UnitEntity> GetListByNameContains(string containString)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<UnitEntity>
                    (TypeAdapter.Adapt<List<Unit>, List<UnitEntity>>
                        (DataEntity.Units.Where(w => w.BusinessId == BusinessId && w.UnitName.Contains(containString)).OrderBy(o => o.UnitName).ToList()));
            }
        }

        public ReadOnlyCollection<UnitEntity> GetListByNameEquals(string equal)
        {
            using (InitDataEntity())
            {
                // Equals keeps only exact name matches, which gives the same set of rows
                // IsDuplicate looks at before it excludes an id.
                return new ReadOnlyCollection<UnitEntity>
                    (TypeAdapter.Adapt<List<Unit>, List<UnitEntity>>
                        (DataEntity.Units.Where(w => w.BusinessId == BusinessId && w.UnitName.Equals(equal)).OrderBy(o => o.UnitName).ToList()));
            }
        }
    }
}

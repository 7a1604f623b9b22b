/*
 * Manages colours for one business in the same pattern as the category handling. Each public
 * method opens a scope with InitDataEntity and queries DataEntity.ColorMasters, filtered by the
 * BusinessId from the base class. TypeAdapter maps between ColorMaster rows and ColorMasterEntity
 * objects. Writes go through the base SaveChanges with the current method's reflection info. A
 * colour can be deleted only when no product batch references it, and there is no system-defined
 * guard.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Reflection;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using System.Collections.Generic;
using RenneLia.Enums;
namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    public class ColorOperationsBAL : InvMasterBaseClass, RenneLia.BAL.Master.InventoryMasters.ICRUDMasters<ColorMasterEntity>
    {
        #region Constructors
        public ColorOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }
        #endregion
        #region Public Methods

        /// <summary>
        /// The Guid is generated here, overwriting any ColorId on the incoming entity. It is
        /// returned only once SaveChanges has completed.
        /// </summary>
        public Guid Add(ColorMasterEntity entity)
        {
            using (InitDataEntity())
            {
                ColorMaster color = TypeAdapter.Adapt<ColorMasterEntity, ColorMaster>(entity);
                color.ColorId = Guid.NewGuid();
                DataEntity.ColorMasters.Add(color);
                base.SaveChanges(MethodInfo.GetCurrentMethod());
                return color.ColorId;
            }
        }

        /// <summary>
        /// Copies only ColorName onto the stored row. Returns false, without saving, when the id is
        /// not found in this business.
        /// </summary>
        public bool Update(ColorMasterEntity entity)
        {
            using (InitDataEntity())
            {
                ColorMaster colorMaster = DataEntity.ColorMasters.Where<ColorMaster>(w => w.BusinessId == BusinessId && w.ColorId == entity.ColorId).SingleOrDefault();
                if (colorMaster != null)
                {
                    colorMaster.ColorName = entity.ColorName;
                    base.SaveChanges(MethodInfo.GetCurrentMethod());
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Exceptions anywhere in the body are caught and returned as DeleteError with the
        /// exception message, so the method reports failure through DeleteState rather than by
        /// throwing.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult = null;
            try
            {
                using (InitDataEntity())
                {
                    // Colours are referenced through product batches, and one batch carrying this
                    // ColorId is enough to refuse the delete.
                    ProductBatch batch = DataEntity.ProductBatches.Where<ProductBatch>(w => w.ColorId == id).FirstOrDefault();
                    if (batch != null)
                    {
                        List<string> dependedEntityNames = new List<string>();
                        // The single label returned to the caller names both products and batches.
                        if (batch != null) dependedEntityNames.Add("Product OR Batch");
                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, dependedEntityNames);
                    }
                    else
                    {
                        // Any unreferenced colour in this business is removed. The name in the
                        // success result is read from the removed object after SaveChanges.
                        ColorMaster colorMaster = DataEntity.ColorMasters.Where<ColorMaster>(w => w.BusinessId == BusinessId && w.ColorId == id).SingleOrDefault();
                        DataEntity.ColorMasters.Remove(colorMaster);
                        base.SaveChanges(MethodInfo.GetCurrentMethod());
                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, colorMaster.ColorName);
                    }
                }
            }
            catch (Exception e)
            {
                deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, e.Message);
            }
            return deleteResult;
        }

        /// <summary>
        /// Excludes the given id, so checking a colour against its own current name returns false.
        /// Example: colour C named "Blue" gives IsDuplicate(C, "Blue") == true only if another
        /// "Blue" exists in this business.
        /// </summary>
        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                return DataEntity.ColorMasters.Where<ColorMaster>(w => w.ColorName == name && w.ColorId != id && w.BusinessId == BusinessId).FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// SingleOrDefault gives null for an unknown id, and that null is passed to the mapper.
        /// More than one match would throw instead.
        /// </summary>
        public ColorMasterEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<ColorMaster, ColorMasterEntity>(DataEntity.ColorMasters.Where<ColorMaster>(w => w.BusinessId == BusinessId && w.ColorId == id).SingleOrDefault());
            }
        }

        /// <summary>
        /// Returns all colours of this business, sorted by ColorName. ToList executes the query
        /// before the using scope closes, and the mapped list is wrapped read-only.
        /// </summary>
        public ReadOnlyCollection<ColorMasterEntity> List()
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ColorMasterEntity>(TypeAdapter.Adapt<List<ColorMaster>, List<ColorMasterEntity>>(DataEntity.ColorMasters.Where<ColorMaster>(w => w.BusinessId == BusinessId)
                                                                    .OrderBy<ColorMaster, string>(o => o.ColorName).ToList())
                                                              ));
            }
        }
        #region LINQ Region
        /// <summary>
        /// These four searches differ only in the string test applied to ColorName: prefix, suffix,
        /// substring or exact match. Each one keeps the business filter, the ordering by name and
        /// the read-only result.
        /// </summary>
        public ReadOnlyCollection<ColorMasterEntity> GetListByNameStartsWith(string startWith)
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ColorMasterEntity>(TypeAdapter.Adapt<List<ColorMaster>, List<ColorMasterEntity>>(DataEntity.ColorMasters.Where<ColorMaster>(w => w.BusinessId == BusinessId
                                                                                        && w.ColorName.StartsWith(startWith))
                                                                      .OrderBy<ColorMaster, string>(o => o.ColorName).ToList())
                                                              ));
            }
        }
        public ReadOnlyCollection<ColorMasterEntity> GetListByNameEndsWith(string endWith)
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ColorMasterEntity>(TypeAdapter.Adapt<List<ColorMaster>, List<ColorMasterEntity>>(DataEntity.ColorMasters.Where<ColorMaster>(w => w.BusinessId == BusinessId
                                                                                        && w.ColorName.EndsWith(endWith))
                                                                      .OrderBy<ColorMaster, string>(o => o.ColorName).ToList())
                                                              ));
            }
        }
        public ReadOnlyCollection<ColorMasterEntity> GetListByNameContains(string containString)
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ColorMasterEntity>(TypeAdapter.Adapt<List<ColorMaster>, List<ColorMasterEntity>>(DataEntity.ColorMasters.Where<ColorMaster>(w => w.BusinessId == BusinessId
                                                                                         && w.ColorName.Contains(containString))
                                                                      .OrderBy<ColorMaster, string>(o => o.ColorName).ToList())
                                                              ));
            }
        }
        /// <summary>
        /// An exact match can still return several colours, because nothing in the query limits the
        /// result to one row.
        /// </summary>
        public ReadOnlyCollection<ColorMasterEntity> GetListByNameEquals(string equal)
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ColorMasterEntity>(TypeAdapter.Adapt<List<ColorMaster>, List<ColorMasterEntity>>(DataEntity.ColorMasters.Where<ColorMaster>(w => w.BusinessId == BusinessId
                                                                                         && w.ColorName.Equals(equal))
                                                                      .OrderBy<ColorMaster, string>(o => o.ColorName).ToList())
                                                              ));
            }
        }
        #endregion
        #endregion

    }
}

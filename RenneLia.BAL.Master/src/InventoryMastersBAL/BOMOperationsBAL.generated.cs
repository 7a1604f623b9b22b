/*
 * Stores and reads bills of materials for the current business: a master row naming a finished
 * product, quantity, unit and godown, plus numbered component lines. Every method opens its own
 * data scope through InitDataEntity and works on DataEntity inside it, so no state is kept between
 * calls beyond the user, business and year ids passed to the constructor. Add writes a master and
 * its lines in one SaveChanges call. Update edits the master and reconciles the lines against the
 * incoming list. Get returns one BOM with its lines, while the list methods return masters only,
 * scoped to BusinessId and sorted by name.
 */
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    /// <summary>
    ///     Provides interface to create, list, update and delete operations for BOMOperationsBAL
    /// </summary>
    public class BOMOperationsBAL : InvMasterBaseClass, ICRUDMasters<BOMMasterEntity>
    {
        /// <summary>
        ///     Constructor for BOMOperationsBAL
        /// </summary>
        public BOMOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        ///     Create new BOMMaster
        /// </summary>
        public Guid Add(BOMMasterEntity entity)
        {
            // The scope is disposed when the block ends, so the returned id is the only thing the
            // caller gets back from this call.
            using (InitDataEntity())
            {
                // The key is generated here rather than by the store, so it is known before saving
                // and can be copied into every child line below.
                var newRecord = new BOMMaster
                                {
                                        BOMId = Guid.NewGuid(),
                                        BusinessId = this.BusinessId,
                                        CreatedBy = this.UserId,
                                        CreatedOn = DateTime.Now,
                                        FinishProductId = entity.FinishProductId,
                                        IsActive = entity.IsActive,
                                        Quantity = entity.Quantity,
                                        UnitId = entity.UnitId,
                                        BOMName = entity.BOMName,
                                        GodownId = entity.GodownId
                                };
                // The master is queued first, and its lines are queued in the loop after it. None
                // of these rows is written until SaveChanges runs.
                DataEntity.BOMMasters.Add(newRecord);
                // The line counter starts at 0 and is incremented before use, so line numbers
                // begin at 1.
                Int16 key = 0;
                // The lines are numbered in the order the caller's collection yields them. For
                // example, three components get SequenceNumber 1, 2 and 3, which is the order Get
                // later sorts by.
                foreach (var item in entity.BOMProducts)
                {
                    // SequenceNumber is Int16, which is why the counter is an Int16 rather than an
                    // int.
                    key++;
                    // Each line gets its own new Id and the master's BOMId. Any Id on the incoming
                    // item is ignored.
                    DataEntity.BOMProducts.Add(new BOMProduct
                                               {
                                                       BOMId = newRecord.BOMId,
                                                       GodownId = item.GodownId,
                                                       Id = Guid.NewGuid(),
                                                       IsByProduct = item.IsByProduct,
                                                       ProductId = item.ProductId,
                                                       Quantity = item.Quantity,
                                                       UnitId = item.UnitId,
                                                       SequenceNumber = key
                                               });
                }
                // A single SaveChanges call writes the master and all its lines together. The
                // current method is passed as the argument.
                SaveChanges(MethodBase.GetCurrentMethod());
                // The id is returned only after SaveChanges returns. If SaveChanges throws, the
                // caller gets no id.
                return newRecord.BOMId;
            }
        }

        /// <summary>
        ///     Delete BOMMaster
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            // Delete works by BOMId alone. It does not compare the record's BusinessId with this
            // instance's BusinessId.
            using (InitDataEntity())
            {
                // Stays null when no master matches, so callers get null rather than a failure
                // result for an unknown id.
                DeleteResult result = null;
                // FirstOrDefault yields null when the id is absent. Ids are Guids created in Add,
                // so at most one match is expected.
                var record = DataEntity.BOMMasters.Where(w => w.BOMId == id).FirstOrDefault();
                if (record != null)
                {
                    // Only the master row is removed here. This method issues no explicit removal
                    // of its BOMProduct lines.
                    DataEntity.BOMMasters.Remove(record);
                    SaveChanges(MethodBase.GetCurrentMethod());
                    // The name comes from the entity already loaded in memory, so it is still
                    // available after the row has been deleted.
                    result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, record.BOMName);
                }
                // The result is either null, meaning not found, or a DeleteSuccess result carrying
                // the id and name.
                return result;
            }
        }

        /// <summary>
        ///     Get specific record by id
        /// </summary>
        public BOMMasterEntity Get(Guid id)
        {
            // Get looks up the master by BOMId only, with no BusinessId filter, unlike the list
            // methods.
            using (InitDataEntity())
            {
                // This is an inner join on Godowns, so a master whose GodownId has no matching
                // Godown row yields no record, and Get returns null.
                var record = (from b in DataEntity.BOMMasters.Where(w => w.BOMId == id)
                              join g in DataEntity.Godowns on b.GodownId equals g.GodownId
                              select new BOMMasterEntity
                                     {
                                             // The full set of master fields is copied here,
                                             // including GodownId and GodownName, which the list
                                             // methods leave unset.
                                             BOMId = b.BOMId,
                                             BusinessId = b.BusinessId,
                                             CreatedBy = b.CreatedBy,
                                             CreatedOn = b.CreatedOn,
                                             FinishProductId = b.FinishProductId,
                                             FinishProductName = b.Product != null ? b.Product.ProductName : "",
                                             IsActive = b.IsActive,
                                             Quantity = b.Quantity,
                                             UnitId = b.UnitId,
                                             UnitName = b.Unit != null ? b.Unit.UnitName : "",
                                             BOMName = b.BOMName,
                                             GodownId = b.GodownId,
                                             GodownName = g.GodownName
                                     }).FirstOrDefault();
                // Lines are fetched only when a master was found, using the found record's id.
                if (record != null)
                {
                    // Products and Godowns are inner joins, so a line whose product or godown is
                    // missing is left out of the result. Units is a left join through
                    // DefaultIfEmpty, so a line without a matching unit is kept with an empty
                    // UnitName.
                    record.BOMProducts = (from bp in DataEntity.BOMProducts.Where(w => w.BOMId == record.BOMId)
                                          join p in DataEntity.Products on bp.ProductId equals p.ProductId
                                          join g in DataEntity.Godowns on bp.GodownId equals g.GodownId
                                          join u in DataEntity.Units on bp.UnitId equals u.UnitId into lineUnits
                                          from u in lineUnits.DefaultIfEmpty()
                                          select new
                                                 {
                                                         // This first projection is an anonymous type. It is
                                                         // materialized by ToList before BOMProductEntity is
                                                         // built, and the entity is then filled in memory.
                                                         BOMId = bp.BOMId,
                                                         GodownId = bp.GodownId,
                                                         Id = bp.Id,
                                                         IsByProduct = bp.IsByProduct,
                                                         ProductId = bp.ProductId,
                                                         Quantity = bp.Quantity,
                                                         SequenceNumber = bp.SequenceNumber,
                                                         UnitId = bp.UnitId,
                                                         GodownName = g.GodownName,
                                                         ProductName = p.ProductName,
                                                         UnitName = u != null ? u.UnitName : "",
                                                         QuantityFormat = p.ProductOption != null ? p.ProductOption.QuantityFormat : "0"
                                                 })
                                         .ToList().Select(item => new BOMProductEntity
                                                                  {
                                                                          BOMId = item.BOMId,
                                                                          GodownId = item.GodownId,
                                                                          Id = item.Id,
                                                                          IsByProduct = item.IsByProduct,
                                                                          ProductId = item.ProductId,
                                                                          Quantity = item.Quantity,
                                                                          SequenceNumber = item.SequenceNumber,
                                                                          UnitId = item.UnitId,
                                                                          GodownName = item.GodownName,
                                                                          ProductName = item.ProductName,
                                                                          UnitName = item.UnitName,
                                                                          QuantityFormat = item.QuantityFormat
                                                                  })
                                         .OrderBy(o => o.SequenceNumber).ToList();
                }
                // The result is null when no master matched or its godown was missing. Otherwise
                // it carries BOMProducts sorted by SequenceNumber.
                return record;
            }
        }

        /// <summary>
        ///     Get List contains BOMMaster
        /// </summary>
        public ReadOnlyCollection<BOMMasterEntity> GetListByNameContains(string containString)
        {
            // The four name-filter methods share the same shape. Each keeps BusinessId rows whose
            // BOMName passes one string test, projects without lines or godown details, and sorts
            // by BOMName.
            using (InitDataEntity())
            {
                // This keeps rows whose name contains the given text anywhere. For example, "Cake"
                // matches "Chocolate Cake Mix".
                return new ReadOnlyCollection<BOMMasterEntity>((from s in DataEntity.BOMMasters.Where(w => w.BusinessId == BusinessId && w.BOMName.Contains(containString))
                                                                select new BOMMasterEntity
                                                                       {
                                                                               // FinishProductName and UnitName fall back to ""
                                                                               // when the navigation is null. GodownId, GodownName
                                                                               // and BOMProducts are not filled by this projection.
                                                                               BOMId = s.BOMId,
                                                                               BusinessId = s.BusinessId,
                                                                               CreatedBy = s.CreatedBy,
                                                                               CreatedOn = s.CreatedOn,
                                                                               FinishProductId = s.FinishProductId,
                                                                               FinishProductName = s.Product != null ? s.Product.ProductName : "",
                                                                               IsActive = s.IsActive,
                                                                               Quantity = s.Quantity,
                                                                               UnitId = s.UnitId,
                                                                               UnitName = s.Unit != null ? s.Unit.UnitName : "",
                                                                               BOMName = s.BOMName
                                                                       }).OrderBy(o => o.BOMName).ToList());
            }
        }

        /// <summary>
        ///     Get List ends BOMMaster
        /// </summary>
        public ReadOnlyCollection<BOMMasterEntity> GetListByNameEndsWith(string endWith)
        {
            // Same projection and ordering as GetListByNameContains, with a suffix match instead.
            using (InitDataEntity())
            {
                // This keeps names ending in the given text. For example, "Mix" matches "Chocolate
                // Cake Mix" but not "Mix Base".
                return new ReadOnlyCollection<BOMMasterEntity>((from s in DataEntity.BOMMasters.Where(w => w.BusinessId == BusinessId && w.BOMName.EndsWith(endWith))
                                                                select new BOMMasterEntity
                                                                       {
                                                                               // The fields copied here match the other list
                                                                               // methods, so the entities differ only in which
                                                                               // masters are selected.
                                                                               BOMId = s.BOMId,
                                                                               BusinessId = s.BusinessId,
                                                                               CreatedBy = s.CreatedBy,
                                                                               CreatedOn = s.CreatedOn,
                                                                               FinishProductId = s.FinishProductId,
                                                                               FinishProductName = s.Product != null ? s.Product.ProductName : "",
                                                                               IsActive = s.IsActive,
                                                                               Quantity = s.Quantity,
                                                                               UnitId = s.UnitId,
                                                                               UnitName = s.Unit != null ? s.Unit.UnitName : "",
                                                                               BOMName = s.BOMName
                                                                       }).OrderBy(o => o.BOMName).ToList());
            }
        }

        /// <summary>
        ///     Get List Equals BOMMaster
        /// </summary>
        public ReadOnlyCollection<BOMMasterEntity> GetListByNameEquals(string equal)
        {
            // Same projection and ordering as the other name filters, with a whole-name match.
            using (InitDataEntity())
            {
                // This returns every master in the business whose name equals the text. It returns
                // more than one only if several masters share that name, which IsDuplicate is
                // there to help prevent.
                return new ReadOnlyCollection<BOMMasterEntity>((from s in DataEntity.BOMMasters.Where(w => w.BusinessId == BusinessId && w.BOMName.Equals(equal))
                                                                select new BOMMasterEntity
                                                                       {
                                                                               // The result is sorted by BOMName even though every
                                                                               // row has the same name, so the order among equal
                                                                               // names is not defined by this query.
                                                                               BOMId = s.BOMId,
                                                                               BusinessId = s.BusinessId,
                                                                               CreatedBy = s.CreatedBy,
                                                                               CreatedOn = s.CreatedOn,
                                                                               FinishProductId = s.FinishProductId,
                                                                               FinishProductName = s.Product != null ? s.Product.ProductName : "",
                                                                               IsActive = s.IsActive,
                                                                               Quantity = s.Quantity,
                                                                               UnitId = s.UnitId,
                                                                               UnitName = s.Unit != null ? s.Unit.UnitName : "",
                                                                               BOMName = s.BOMName
                                                                       }).OrderBy(o => o.BOMName).ToList());
            }
        }

        /// <summary>
        ///     Get List starts BOMMaster
        /// </summary>
        public ReadOnlyCollection<BOMMasterEntity> GetListByNameStartsWith(string startWith)
        {
            // Same projection and ordering as the other name filters, with a prefix match.
            using (InitDataEntity())
            {
                // This keeps names beginning with the given text. For example, "Choc" matches
                // "Chocolate Cake Mix".
                return new ReadOnlyCollection<BOMMasterEntity>((from s in DataEntity.BOMMasters.Where(w => w.BusinessId == BusinessId && w.BOMName.StartsWith(startWith))
                                                                select new BOMMasterEntity
                                                                       {
                                                                               // As in the other list methods, no component lines
                                                                               // are loaded. Call Get with a BOMId to get them.
                                                                               BOMId = s.BOMId,
                                                                               BusinessId = s.BusinessId,
                                                                               CreatedBy = s.CreatedBy,
                                                                               CreatedOn = s.CreatedOn,
                                                                               FinishProductId = s.FinishProductId,
                                                                               FinishProductName = s.Product != null ? s.Product.ProductName : "",
                                                                               IsActive = s.IsActive,
                                                                               Quantity = s.Quantity,
                                                                               UnitId = s.UnitId,
                                                                               UnitName = s.Unit != null ? s.Unit.UnitName : "",
                                                                               BOMName = s.BOMName
                                                                       }).OrderBy(o => o.BOMName).ToList());
            }
        }

        /// <summary>
        ///     To avoid duplicate entry
        /// </summary>
        public Boolean IsDuplicate(Guid id, String name)
        {
            // IsDuplicate runs a single existence query and loads no rows.
            using (InitDataEntity())
            {
                // The record's own id is excluded so that saving an unchanged name during an edit
                // is not reported as a duplicate. For a new BOM, passing an id that matches no
                // master means any master in the business with the same name counts. Masters of
                // other businesses never count.
                return DataEntity.BOMMasters.Where(w => w.BOMName == name && w.BOMId != id && w.BusinessId == BusinessId).Any();
            }
        }

        /// <summary>
        ///     Get the list ordered
        /// </summary>
        public ReadOnlyCollection<BOMMasterEntity> List()
        {
            // The scope is the same as the name filters, but with no name test: every master of
            // the current business.
            using (InitDataEntity())
            {
                // Only BusinessId filters the rows, so inactive masters are included.
                // ActiveBOMList is the variant that drops them.
                return new ReadOnlyCollection<BOMMasterEntity>((from s in DataEntity.BOMMasters.Where(w => w.BusinessId == BusinessId)
                                                                select new BOMMasterEntity
                                                                       {
                                                                               // The same field set as the name-filter lists.
                                                                               // Godown fields and lines are left unset.
                                                                               BOMId = s.BOMId,
                                                                               BusinessId = s.BusinessId,
                                                                               CreatedBy = s.CreatedBy,
                                                                               CreatedOn = s.CreatedOn,
                                                                               FinishProductId = s.FinishProductId,
                                                                               FinishProductName = s.Product != null ? s.Product.ProductName : "",
                                                                               IsActive = s.IsActive,
                                                                               Quantity = s.Quantity,
                                                                               UnitId = s.UnitId,
                                                                               UnitName = s.Unit != null ? s.Unit.UnitName : "",
                                                                               BOMName = s.BOMName
                                                                       }).OrderBy(o=>o.BOMName).ToList());
            }

        }

        /// <summary>
        /// Returns the current business's masters with IsActive set, in the same list shape and
        /// BOMName order as List.
        /// </summary>
        public ReadOnlyCollection<BOMMasterEntity> ActiveBOMList()
        {
            // Each call opens its own scope, like every other method here.
            using (InitDataEntity())
            {
                // The IsActive filter and the BusinessId filter are combined in one query, so only
                // active masters of this business are read.
                return new ReadOnlyCollection<BOMMasterEntity>((from s in DataEntity.BOMMasters.Where(w => w.BusinessId == BusinessId && w.IsActive)
                                                                select new BOMMasterEntity
                                                                {
                                                                    // The projection is the same as List, so callers can
                                                                    // use either result the same way.
                                                                    BOMId = s.BOMId,
                                                                    BusinessId = s.BusinessId,
                                                                    CreatedBy = s.CreatedBy,
                                                                    CreatedOn = s.CreatedOn,
                                                                    FinishProductId = s.FinishProductId,
                                                                    FinishProductName = s.Product != null ? s.Product.ProductName : "",
                                                                    IsActive = s.IsActive,
                                                                    Quantity = s.Quantity,
                                                                    UnitId = s.UnitId,
                                                                    UnitName = s.Unit != null ? s.Unit.UnitName : "",
                                                                    BOMName = s.BOMName
                                                                }).OrderBy(o => o.BOMName).ToList());
            }

        }


        /// <summary>
        ///     Method to update BOMMaster
        /// </summary>
        public Boolean Update(BOMMasterEntity entity)
        {
            // The flag starts false so that a missing record falls through to the final return
            // without saving.
            Boolean result = false;
            // The lookup, the field changes and the line reconciliation all use one DataEntity
            // scope, and one SaveChanges call commits them.
            using (InitDataEntity())
            {
                // The lookup is by BOMId only. The business of the found record is not compared
                // with BusinessId.
                var record = DataEntity.BOMMasters.Where(w => w.BOMId == entity.BOMId).FirstOrDefault();
                // When no master has this id, nothing is changed and false is returned.
                if (record != null)
                {
                    // Only these editable fields are overwritten. BusinessId, CreatedBy and
                    // CreatedOn keep their original values.
                    record.BOMName = entity.BOMName;
                    record.FinishProductId = entity.FinishProductId;
                    record.IsActive = entity.IsActive;
                    record.Quantity = entity.Quantity;
                    record.UnitId = entity.UnitId;
                    record.GodownId = entity.GodownId;
                    // The audit fields record who made this edit and the local time when it was
                    // made.
                    record.UpdatedBy = this.UserId;
                    record.UpdatedOn = DateTime.Now;
                    // A null BOMProducts leaves every stored line untouched. Both the removal step
                    // and the upsert loop below sit inside this check.
                    if (entity.BOMProducts != null)
                    {
                        // These are the ids the caller wants to keep. Any stored line of this BOM
                        // whose id is missing from them is removed.
                        var lstBOMProducts = entity.BOMProducts.Select(s => s.Id).ToList();
                        // For example, if lines A, B and C are stored and the caller sends A and C
                        // plus a new line, B is selected here for removal. An empty incoming list
                        // selects every stored line of the BOM.
                        var bomProductToDel = DataEntity.BOMProducts.Where(w => w.BOMId == entity.BOMId && !lstBOMProducts.Contains(w.Id)).ToList();
                        if (bomProductToDel != null)
                        {
                            // The removals are only queued here. They are written together with
                            // the other changes at SaveChanges.
                            foreach (var bp in bomProductToDel)
                            {
                                DataEntity.BOMProducts.Remove(bp);
                            }
                        }
                    // Each incoming line is matched to a stored row by both Id and BOMId, so an id
                    // that belongs to another BOM is treated as new.
                    foreach (var item in entity.BOMProducts)
                    {
                        // This queries the store once per incoming line, so the number of lookups
                        // grows with the length of the list.
                        var bomProduct = DataEntity.BOMProducts.Where(w => w.Id == item.Id && w.BOMId == entity.BOMId).FirstOrDefault();
                        // When no stored row matches, a new row is created with a freshly
                        // generated Id. The caller's Id for that line is not kept.
                        if (bomProduct == null)
                        {
                            // Only BOMId and Id are set when the row is created. The shared
                            // assignments below fill in the rest for both new and existing rows.
                            bomProduct = new BOMProduct
                                         {
                                                 BOMId = entity.BOMId,
                                                 Id = Guid.NewGuid()
                                         };
                            // The new row is added before its fields are set. The assignments
                            // below still reach it because it is the same object reference.
                            DataEntity.BOMProducts.Add(bomProduct);

                        }
                        // The same five fields are written for new and existing lines.
                        // SequenceNumber is not assigned in this method, so existing lines keep
                        // the number given to them when they were stored.
                        bomProduct.GodownId = item.GodownId;
                        bomProduct.IsByProduct = item.IsByProduct;
                        bomProduct.ProductId = item.ProductId;
                        bomProduct.Quantity = item.Quantity;
                        bomProduct.UnitId = item.UnitId;
                    }
                    }
                    // One SaveChanges call writes the master edits, the removed lines and the
                    // added or changed lines together.
                    SaveChanges(MethodBase.GetCurrentMethod());
                    // The flag is set only after SaveChanges returns, so an exception thrown while
                    // saving skips this line.
                    result = true;
                }
            }
            // The returned flag is true only when the record was found and saved.
            return result;
        }
    }
}

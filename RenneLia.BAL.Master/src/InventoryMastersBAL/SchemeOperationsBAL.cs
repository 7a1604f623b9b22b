/*
 * Stores and queries sales schemes (discount offers) for one business, along with each scheme's
 * product line items and its bill-amount discount slabs. Every method runs inside the scope
 * returned by InitDataEntity and reads and writes through DataEntity only while that scope is
 * open. Add and Update stage all changes to a scheme and its children, then write them with a
 * single base SaveChanges call. Every query filters on the BusinessId held by the base class, so
 * callers never pass it in. Results are mapped from data rows to entity types with FastMapper and
 * returned as read-only collections.
 */
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FastMapper;
using System.Reflection;

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    /// <summary>
    /// Carries no state of its own beyond the user, business and year ids handed to the base class.
    /// The business id from the base scopes every lookup and insert below.
    /// </summary>
    public class SchemeOperationsBAL : InvMasterBaseClass, Master.InventoryMasters.ICRUDMasters<SchemeMasterEntity>
    {
        /// <summary>
        /// The three ids are passed straight to the base class. BusinessId, used throughout this
        /// class, comes from that base.
        /// </summary>
        public SchemeOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Builds a new scheme row and its child rows from the entity and returns the newly
        /// generated scheme id. Any SchemeId already set on the entity is ignored.
        /// </summary>
        public Guid Add(SchemeMasterEntity entity)
        {
            using (InitDataEntity())
            {
                // The id is generated here rather than by the store so that child rows can
                // reference it before anything is saved.
                Guid newSchemeId = Guid.NewGuid();
                var schemeMaster = new SchemeMaster();

                schemeMaster.SchemeId = newSchemeId;
                // The business id is taken from the base class and not from the entity, so a
                // scheme is always created under the current business.
                schemeMaster.BusinessId = BusinessId;
                schemeMaster.BuyXXQuantity1 = entity.BuyXXQuantity1;
                schemeMaster.BuyXXQuantity2 = entity.BuyXXQuantity2;
                schemeMaster.BuyXXQuantity3 = entity.BuyXXQuantity3;
                schemeMaster.CategoryId = entity.CategoryId;
                schemeMaster.EndDate = entity.EndDate;
                schemeMaster.OnAmount = entity.OnAmount;
                schemeMaster.FlatDiscountAmount = entity.FlatDiscountAmount;
                schemeMaster.FlatDiscountPercent = entity.FlatDiscountPercent;
                schemeMaster.GetProductId = entity.GetProductId;
                schemeMaster.GetProductQuantity = entity.GetProductQuantity;
                schemeMaster.GetXDiscount = entity.GetXDiscount;
                schemeMaster.GetXQuantity = entity.GetXQuantity;
                schemeMaster.GroupId = entity.GroupId;
                schemeMaster.IsActive = entity.IsActive;
                schemeMaster.ManufacturerId = entity.ManufacturerId;
                schemeMaster.SchemeName = entity.SchemeName;
                schemeMaster.SchemeTypeId = entity.SchemeTypeId;
                schemeMaster.StartDate = entity.StartDate;
                schemeMaster.ApplicableOnTotalBill = entity.ApplicableOnTotalBill;

                // A null line-item list is allowed and simply adds no line items.
                if (entity.SchemeLineItems != null)
                {
                    foreach (var lineItem in entity.SchemeLineItems)
                    {
                        var dev = new SchemeLineItem();

                        dev.Id = Guid.NewGuid();
                        // Every line item created by Add starts active, whatever the incoming item
                        // says.
                        dev.IsActive = true;
                        dev.ProductId = lineItem.ProductId;
                        // Links each line item to the parent through the id generated above, since
                        // the parent row has not been saved yet.
                        dev.SchemeId = schemeMaster.SchemeId;

                        DataEntity.SchemeLineItems.Add(dev);
                    }
                }

                // Bill slabs are copied field by field into new rows with fresh ids; a null list
                // adds none.
                if (entity.SchemeBillDiscounts != null)
                {
                    foreach (var bill in entity.SchemeBillDiscounts)
                    {
                        var billDiscounts = new SchemeBillDiscount();

                        billDiscounts.Id = Guid.NewGuid();
                        billDiscounts.SchemeId = schemeMaster.SchemeId;
                        billDiscounts.FromBillAmount = bill.FromBillAmount;
                        billDiscounts.ToBillAmount = bill.ToBillAmount;
                        billDiscounts.DiscountPercentage = bill.DiscountPercentage;

                        DataEntity.SchemeBillDiscounts.Add(billDiscounts);
                    }
                }


                // The master is added after its children, but nothing is written until the single
                // save below.
                DataEntity.SchemeMasters.Add(schemeMaster);

                // Passes the current method's reflection info to the base save, which writes the
                // master, line items and slabs together.
                base.SaveChanges(MethodBase.GetCurrentMethod());
                return newSchemeId;
            }
        }

        /// <summary>
        /// Returns false, with nothing saved, when no scheme with that id exists under the current
        /// business. Otherwise it overwrites the scalar fields, reconciles line items, replaces the
        /// bill slabs, and returns true.
        /// </summary>
        public bool Update(SchemeMasterEntity entity)
        {
            using (InitDataEntity())
            {
                // SingleOrDefault gives null when nothing matches. The business filter means a
                // scheme owned by another business counts as missing.
                var schemeMaster = DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId && w.SchemeId == entity.SchemeId).SingleOrDefault();

                if (schemeMaster != null)
                {
                    schemeMaster.BuyXXQuantity1 = entity.BuyXXQuantity1;
                    schemeMaster.BuyXXQuantity2 = entity.BuyXXQuantity2;
                    schemeMaster.BuyXXQuantity3 = entity.BuyXXQuantity3;
                    schemeMaster.CategoryId = entity.CategoryId;
                    schemeMaster.EndDate = entity.EndDate;
                    schemeMaster.OnAmount = entity.OnAmount;
                    schemeMaster.FlatDiscountAmount = entity.FlatDiscountAmount;
                    schemeMaster.FlatDiscountPercent = entity.FlatDiscountPercent;
                    schemeMaster.GetProductId = entity.GetProductId;
                    schemeMaster.GetProductQuantity = entity.GetProductQuantity;                   
                    schemeMaster.GetXDiscount = entity.GetXDiscount;
                    schemeMaster.GetXQuantity = entity.GetXQuantity;
                    schemeMaster.GroupId = entity.GroupId;
                    schemeMaster.ManufacturerId = entity.ManufacturerId;
                    schemeMaster.SchemeName = entity.SchemeName;
                    schemeMaster.SchemeTypeId = entity.SchemeTypeId;
                    schemeMaster.StartDate = entity.StartDate;
                    schemeMaster.IsActive = entity.IsActive;
                    schemeMaster.ApplicableOnTotalBill = entity.ApplicableOnTotalBill;

                    // A null incoming list is replaced with an empty one. Every stored line item
                    // with a product is then treated as removed and is deactivated below.
                    if (entity.SchemeLineItems == null)
                    {
                        entity.SchemeLineItems = new List<SchemeLineItemEntity>();
                    }

                    // Collects the product ids the caller still wants. Items without a ProductId
                    // are left out of this list.
                    var lstProductId = entity.SchemeLineItems.Where(w => w.ProductId.HasValue).Select(s => s.ProductId.Value).ToList();

                    if (lstProductId != null)
                    {
                        // Stored line items whose product is no longer in the incoming list are
                        // switched off rather than deleted. For example, if the scheme stores
                        // products A, B and C and the caller sends A and C, B's row is kept but
                        // set inactive.
                        foreach (var item in DataEntity.SchemeLineItems.Where(w =>
                                                w.SchemeId == entity.SchemeId &&
                                                w.ProductId.HasValue &&
                                                !lstProductId.Contains(w.ProductId.Value))
                                                .ToList())
                        {
                            var dev = DataEntity.SchemeLineItems.Where(w => w.Id == item.Id).SingleOrDefault();

                            dev.IsActive = false;
                        }
                    }

                    // Upsert step: for each incoming item, it looks up the row for the same
                    // product under this scheme. If none exists, it creates one. In both cases the
                    // row then takes the incoming IsActive flag.
                    foreach (var item in entity.SchemeLineItems)
                    {
                        // SingleOrDefault expects at most one line item per product per scheme; a
                        // second match would throw.
                        var dev = DataEntity.SchemeLineItems.Where(w => w.ProductId == item.ProductId && w.SchemeId == schemeMaster.SchemeId).SingleOrDefault();

                        if (dev == null)
                        {
                            dev = new SchemeLineItem();

                            dev.Id = Guid.NewGuid();
                            dev.IsActive = true;
                            dev.ProductId = item.ProductId;
                            dev.SchemeId = schemeMaster.SchemeId;

                            DataEntity.SchemeLineItems.Add(dev);
                        }
                        // This also overrides the true set just above for new rows, so an item
                        // sent as inactive is stored inactive.
                        dev.IsActive = item.IsActive;
                    }
                
                    // Bill slabs are not reconciled. Every existing slab reached through the
                    // scheme's navigation collection is removed, and the incoming list is then
                    // inserted fresh.
                    if (schemeMaster.SchemeBillDiscounts != null)
                    {
                        // ToList copies the collection first, because removing rows while
                        // enumerating the live navigation collection would change it mid-loop.
                        foreach (var billDiscount in schemeMaster.SchemeBillDiscounts.ToList())
                        {
                            DataEntity.SchemeBillDiscounts.Remove(billDiscount);
                        }
                    }

                    // A null incoming slab list leaves the scheme with no slabs, since the old
                    // ones have already been removed.
                    if (entity.SchemeBillDiscounts != null)
                    {
                        foreach (var bill in entity.SchemeBillDiscounts)
                        {
                            var billDiscounts = new SchemeBillDiscount();

                            billDiscounts.Id = Guid.NewGuid();
                            billDiscounts.SchemeId = schemeMaster.SchemeId;
                            billDiscounts.FromBillAmount = bill.FromBillAmount;
                            billDiscounts.ToBillAmount = bill.ToBillAmount;
                            billDiscounts.DiscountPercentage = bill.DiscountPercentage;

                            DataEntity.SchemeBillDiscounts.Add(billDiscounts);
                        }
                    }

                    // Writes the field changes, deactivations, new line items, slab removals and
                    // slab inserts in one save.
                    base.SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Removes the scheme, its line items and its bill slabs in one save. Any exception, including one from the
        /// save, is returned as an Error result carrying the exception message instead of being
        /// thrown. A missing id gives NotFound.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            try
            {
                using (InitDataEntity())
                {
                    // Looks the scheme up within the current business only, so an id from another
                    // business takes the DeleteFail branch below.
                    var schemeMaster = DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId && w.SchemeId == id).SingleOrDefault();

                    if (schemeMaster != null)
                    {
                        // Children are removed explicitly, using copies of the navigation
                        // collections, before the master row is removed. All of this is written by
                        // the one save that follows.
                        if (schemeMaster.SchemeLineItems != null)
                        {
                            foreach (var item in schemeMaster.SchemeLineItems.ToList())
                            {
                                DataEntity.SchemeLineItems.Remove(item);
                            }
                        }

                        if (schemeMaster.SchemeBillDiscounts != null)
                        {
                            foreach (var billDiscount in schemeMaster.SchemeBillDiscounts.ToList())
                            {
                                DataEntity.SchemeBillDiscounts.Remove(billDiscount);
                            }
                        }

                        DataEntity.SchemeMasters.Remove(schemeMaster);
                        base.SaveChanges(MethodBase.GetCurrentMethod());
                        // The success result carries the scheme name, which is read from the
                        // tracked row after the save.
                        return new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, schemeMaster.SchemeName);
                    }
                    else
                    {
                        return new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, string.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                return new DeleteResult(id, DeleteResult.DeleteState.DeleteError, e.Message);
            }
        }

        /// <summary>
        /// Returns true when another scheme in the current business already has exactly this name.
        /// The id is excluded so that an existing scheme can be saved again under its own name.
        /// </summary>
        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                // Only the first match is needed to decide, so FirstOrDefault is compared with
                // null.
                return (DataEntity.SchemeMasters.Where(w => w.SchemeName == name && w.SchemeId != id && w.BusinessId == BusinessId).FirstOrDefault() == null ? false : true);
            }
        }

        /// <summary>
        /// Returns the scheme with this id in the current business, mapped to the entity type.
        /// Child collections appear on the result only to the extent that the mapper and the loaded
        /// row supply them.
        /// </summary>
        public SchemeMasterEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                return FastMapper.TypeAdapter.Adapt<SchemeMaster, SchemeMasterEntity>
                    (DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId && w.SchemeId == id).SingleOrDefault());
            }
        }

        /// <summary>
        /// Finds the item-level schemes that can apply to one product on a given date for a given
        /// line amount and quantity, ordered by name. Schemes flagged for the total bill are
        /// excluded.
        /// </summary>
        public ReadOnlyCollection<SchemeMasterEntity> GetScheme(Guid productId, DateTime dated, decimal amount, decimal quantity)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SchemeMasterEntity>(
                        FastMapper.TypeAdapter.Adapt<List<SchemeMaster>, List<SchemeMasterEntity>>(
                            DataEntity.SchemeMasters.Where(w => w.BusinessId ==BusinessId &&
                                                                w.StartDate <= dated &&
                                                                w.EndDate >= dated &&
                                                                w.IsActive &&
                                                                w.ApplicableOnTotalBill==false &&
                                                                    (
                                                                        (w.OnAmount <= amount && w.FlatDiscountPercent > 0) ||
                                                                        (w.OnAmount <= amount && w.FlatDiscountAmount > 0) ||
                                                                        (w.BuyXXQuantity1 > 0 && w.BuyXXQuantity1 <= quantity) ||
                                                                        (w.BuyXXQuantity2 > 0 && w.BuyXXQuantity2 <= quantity) ||
                                                                        (w.BuyXXQuantity3 > 0 && w.BuyXXQuantity3 <= quantity)
                                                                      )
                                                                ).Join(
                                                            DataEntity.SchemeLineItems.Where(w=>w.ProductId==productId && w.IsActive),
                                                            s=>s.SchemeId,d=>d.SchemeId, (s,d)=>s
                                                      ).OrderBy(o=>o.SchemeName).ToList()
                    )
                );
            }
        }

        /// <summary>
        /// Returns discount slab rows, not schemes, for active total-bill schemes of the current
        /// business that are valid on the given date. Only slabs whose range contains the bill
        /// amount are returned.
        /// </summary>
        public ReadOnlyCollection<SchemeBillDiscountEntity> GetOnBillSchemeList(DateTime dated, decimal amount)
        {
            using (InitDataEntity())
            {
                // This query is only composed here. It runs as part of the join below, while the
                // scope is still open.
                var lstScheme = DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId &&
                                                                    w.ApplicableOnTotalBill &&
                                                                    w.StartDate <= dated &&
                                                                    w.EndDate >= dated &&
                                                                    w.IsActive);



                return new ReadOnlyCollection<SchemeBillDiscountEntity>(
                        FastMapper.TypeAdapter.Adapt<List<SchemeBillDiscount>, List<SchemeBillDiscountEntity>>(
                            lstScheme.Join(DataEntity.SchemeBillDiscounts.Where(w =>
                                                                             w.DiscountPercentage.HasValue &&
                                                                             w.FromBillAmount <= amount &&
                                                                             w.ToBillAmount >= amount).OrderBy(o=>o.FromBillAmount),
                                                             s => s.SchemeId,
                                                             b => b.SchemeId,
                                                             (s, b) => (b)
                                                          ).ToList()));
            }
        }

        /// <summary>
        /// Lists every active scheme of the current business by name, with no date check, so
        /// expired but active schemes are included.
        /// </summary>
        public ReadOnlyCollection<SchemeMasterEntity> ActiveSchemeList()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SchemeMasterEntity>(
                        FastMapper.TypeAdapter.Adapt<List<SchemeMaster>, List<SchemeMasterEntity>>(
                            DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId  && w.IsActive).OrderBy(o => o.SchemeName).ToList()
                            )
                         );
            }
        }

        /// <summary>
        /// Lists all schemes of the current business, active or not, ordered by name.
        /// </summary>
        public ReadOnlyCollection<SchemeMasterEntity> List()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SchemeMasterEntity>(
                        FastMapper.TypeAdapter.Adapt<List<SchemeMaster>, List<SchemeMasterEntity>>(
                            DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.SchemeName).ToList()
                            )
                         );
            }
        }

        /// <summary>
        /// The name filters below all use the same shape: the current business, a match on
        /// SchemeName, and ordering by name. The store translates StartsWith, EndsWith, Contains
        /// and Equals, so how case is treated depends on the store's comparison rules.
        /// </summary>
        public ReadOnlyCollection<SchemeMasterEntity> GetListByNameStartsWith(string startWith)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SchemeMasterEntity>(
                        FastMapper.TypeAdapter.Adapt<List<SchemeMaster>, List<SchemeMasterEntity>>(
                            DataEntity.SchemeMasters.Where(w => (w.BusinessId == BusinessId && w.SchemeName.StartsWith(startWith))).OrderBy(o => o.SchemeName).ToList()
                            )
                         );
            }
        }

        /// <summary>
        /// Matches schemes in the current business whose names end with the given text.
        /// </summary>
        public ReadOnlyCollection<SchemeMasterEntity> GetListByNameEndsWith(string endWith)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SchemeMasterEntity>(
                        FastMapper.TypeAdapter.Adapt<List<SchemeMaster>, List<SchemeMasterEntity>>(
                            DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId && w.SchemeName.EndsWith(endWith)).OrderBy(o => o.SchemeName).ToList()
                            )
                         );
            }
        }

        /// <summary>
        /// Matches schemes in the current business whose names contain the given text anywhere.
        /// </summary>
        public ReadOnlyCollection<SchemeMasterEntity> GetListByNameContains(string containString)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SchemeMasterEntity>(
                        FastMapper.TypeAdapter.Adapt<List<SchemeMaster>, List<SchemeMasterEntity>>(
                            DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId && w.SchemeName.Contains(containString)).OrderBy(o => o.SchemeName).ToList()
                            )
                         );
            }
        }

        /// <summary>
        /// Equality can still return several rows, because IsDuplicate is the only name check and
        /// Add does not call it.
        /// </summary>
        public ReadOnlyCollection<SchemeMasterEntity> GetListByNameEquals(string equal)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SchemeMasterEntity>(
                        FastMapper.TypeAdapter.Adapt<List<SchemeMaster>, List<SchemeMasterEntity>>(
                            DataEntity.SchemeMasters.Where(w => w.BusinessId == BusinessId && w.SchemeName.Equals(equal)).OrderBy(o => o.SchemeName).ToList()
                            )
                         );
            }
        }
    }
}

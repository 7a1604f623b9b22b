/*
 * Maintains godown records for the current business through the entity data context of
 * InvMasterBaseClass, and uses TypeAdapter to turn Godown rows into GodownEntity objects for
 * callers. Each method works inside a using block over InitDataEntity() and touches DataEntity
 * only within it; writes go through SaveChanges with the current method's MethodBase.
 * AddUpdateGodown inserts or edits, Delete refuses godowns that product ledger rows refer to or
 * that are system-defined, and the read methods filter by BusinessId.
 */
using FastMapper;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    public class GodownOperationsBAL : InvMasterBaseClass
    {
        #region Constructor
        public GodownOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }
        #endregion

        #region Insert/Update

        /// <summary>
        /// Guid.Empty means insert: a new id is generated, the creation fields are stamped and that
        /// new id is returned. Any other id edits the existing row, found by GodownId alone, and an
        /// exception is thrown when it is missing. Name, address, purchase flag and update fields
        /// are written in both cases.
        /// </summary>
        public Guid AddUpdateGodown(Guid godownId, string godownName, string address1, string address2, string address3, string city, string state, string zipCode, bool allowPurchaseInGodown)
        {
            using (InitDataEntity())
            {
                Godown godown;

                if (godownId == Guid.Empty)
                {
                    godown = new Godown();
                    godownId = Guid.NewGuid();
                    godown.BusinessId = BusinessId;
                    godown.GodownId = godownId;
                    godown.CreatedBy = UserId;
                    godown.CreatedOn = DateTime.Now;
                    DataEntity.Godowns.Add(godown);
                }
                else
                {
                    godown = DataEntity.Godowns
                       .Where(w => w.GodownId == godownId)
                       .SingleOrDefault();

                    if (godown == null)
                    {
                        throw new Exception(string.Format(CultureInfo.CurrentCulture, "Record not found", godownName));
                    }
                }
                godown.AllowPurchaseInGodown = allowPurchaseInGodown;
                godown.GodownName = godownName;
                godown.Address1 = address1;
                godown.Address2 = address2;
                godown.Address3 = address3;
                godown.City = city;
                godown.State = state;
                godown.PinZipCode = zipCode;
                godown.UpdatedBy = UserId;
                godown.UpdatedOn = DateTime.Now;
                SaveChanges(MethodBase.GetCurrentMethod());
                return godownId;
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Never throws. Dependency and system-defined checks give DeleteFail, success carries the
        /// godown name, and any exception raised along the way becomes DeleteError with its
        /// message.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult;
            try
            {
                using (InitDataEntity())
                {
                    // One ledger row naming this godown is enough to block the delete, so only the
                    // first is fetched.
                    ProductLedger productLedger = DataEntity.ProductLedgers.Where(w => w.GodownId == id).FirstOrDefault();

                    if (productLedger != null)
                    {
                        List<string> dependentOn = new List<string>();
                        if (productLedger != null)
                        {
                            dependentOn.Add("Product/Transactions");
                        }

                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, dependentOn);
                    }
                    else
                    {
                        Godown itemGroup = DataEntity.Godowns
                                            .Where(w => w.GodownId == id)
                                            .SingleOrDefault();

                        if (itemGroup.IsSystemDefined)
                        {
                            deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, "Can't delete system defined godown");
                        }
                        else
                        {
                            DataEntity.Godowns.Remove(itemGroup);
                            SaveChanges(MethodBase.GetCurrentMethod());
                            deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, itemGroup.GodownName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return deleteResult;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Matches on both BusinessId and godownId, so an id from another business finds no row;
        /// SingleOrDefault throws if more than one row matches.
        /// </summary>
        public GodownEntity Get(Guid godownId)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<Godown, GodownEntity>(
                DataEntity
                .Godowns
                .Where(w => w.BusinessId == BusinessId && w.GodownId == godownId)
                .SingleOrDefault()
                );
            }
        }

        /// <summary>
        /// Returns all godowns of the business, sorted by GodownName before adapting.
        /// </summary>
        public ReadOnlyCollection<GodownEntity> List()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<GodownEntity>(
                                TypeAdapter.Adapt<List<Godown>, List<GodownEntity>>
                               (DataEntity
                               .Godowns
                               .Where(w => w.BusinessId == BusinessId)
                               .OrderBy(o => o.GodownName)
                               .ToList())
                               );

            }
        }

        /// <summary>
        /// Takes the first godown flagged DefaultGodown. If none is flagged, it falls back to the
        /// first godown of the business with no ordering, so which one is returned depends on the
        /// database; this path costs a second query.
        /// </summary>
        public GodownEntity GetDefaultGodown()
        {
            using (InitDataEntity())
            {
                GodownEntity obj = TypeAdapter.Adapt<Godown, GodownEntity>(
                            DataEntity
                            .Godowns
                            .Where(w => w.BusinessId == BusinessId && w.DefaultGodown == true)
                            .FirstOrDefault()
                            );
                if (obj == null)
                {
                    obj = TypeAdapter.Adapt<Godown, GodownEntity>(
                            DataEntity
                            .Godowns
                            .Where(w => w.BusinessId == BusinessId)
                            .FirstOrDefault()
                            );
                }
                return obj;
            }
        }

        /// <summary>
        /// True when another godown of this business already has this exact name. Excluding
        /// godownId lets an edit keep its own name, and passing Guid.Empty for a new godown
        /// compares it against every existing one.
        /// </summary>
        public bool IsDuplicateGodownName(Guid godownId, string godownName)
        {
            using (InitDataEntity())
            {
                return DataEntity
                        .Godowns
                        .Where(w => w.GodownName == godownName && w.GodownId != godownId && w.BusinessId == BusinessId)
                        .FirstOrDefault() != null;
            }
        }
        #endregion
    }
}

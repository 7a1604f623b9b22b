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
namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    /// <summary>
    /// Sales man master operations for one business, with the buyer accounts mapped to each sales
    /// man (SalesManBuyerMapping rows, switched off by IsActive rather than removed).
    /// </summary>
    public class SalesManOperationsBAL : InvMasterBaseClass, RenneLia.BAL.Master.InventoryMasters.ICRUDMasters<SalesManEntity>
    {
        #region Constructors
        public SalesManOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }
        #endregion
        #region Public Methods

        /// <summary>
        /// Saves a new sales man with the given buyer mappings and returns the new SalesManId.
        /// </summary>
        public Guid Add(SalesManEntity entity)
        {
            using (InitDataEntity())
            {
                SalesMan salesMan = TypeAdapter.Adapt<SalesManEntity, SalesMan>(entity);
                salesMan.SalesManId = Guid.NewGuid();
                salesMan.BusinessId = BusinessId;
                salesMan.CreatedBy = UserId;
                salesMan.CreatedOn = DateTime.Now;
                DataEntity.SalesMen.Add(salesMan);
                SaveBuyerMappings(salesMan.SalesManId, entity.SalesManBuyerMappings);
                base.SaveChanges(MethodInfo.GetCurrentMethod());
                return salesMan.SalesManId;
            }
        }

        /// <summary>
        /// Updates the sales man of this business and his buyer mappings; false when not found.
        /// </summary>
        public bool Update(SalesManEntity entity)
        {
            using (InitDataEntity())
            {
                SalesMan salesMan = DataEntity.SalesMen.Where(w => w.BusinessId == BusinessId && w.SalesManId == entity.SalesManId).SingleOrDefault();
                if (salesMan != null)
                {
                    salesMan.PersonName = entity.PersonName;
                    salesMan.Emailid = entity.Emailid;
                    salesMan.ContactNo = entity.ContactNo;
                    salesMan.Address1 = entity.Address1;
                    salesMan.Address2 = entity.Address2;
                    salesMan.City = entity.City;
                    salesMan.State = entity.State;
                    salesMan.Narration = entity.Narration;
                    salesMan.IsActive = entity.IsActive;
                    salesMan.UpdatedBy = UserId;
                    salesMan.UpdatedOn = DateTime.Now;
                    SaveBuyerMappings(salesMan.SalesManId, entity.SalesManBuyerMappings);
                    base.SaveChanges(MethodInfo.GetCurrentMethod());
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Refused while product commissions refer to the sales man; otherwise the sales man and
        /// his buyer mappings are removed. Errors (e.g. vouchers still naming him) come back as
        /// DeleteError with the message.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult = null;
            try
            {
                using (InitDataEntity())
                {
                    if (DataEntity.SalesManProductCommissions.Any(w => w.SalesManId == id))
                    {
                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, new List<string> { "Sales Man Product Commission" });
                    }
                    else
                    {
                        SalesMan salesMan = DataEntity.SalesMen.Where(w => w.BusinessId == BusinessId && w.SalesManId == id).SingleOrDefault();
                        foreach (SalesManBuyerMapping mapping in DataEntity.SalesManBuyerMappings.Where(w => w.SalesManId == id).ToList())
                        {
                            DataEntity.SalesManBuyerMappings.Remove(mapping);
                        }
                        DataEntity.SalesMen.Remove(salesMan);
                        base.SaveChanges(MethodInfo.GetCurrentMethod());
                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, salesMan.PersonName);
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
        /// True when another sales man of this business has the name; pass Guid.Empty when adding.
        /// </summary>
        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                return DataEntity.SalesMen.Any(w => w.PersonName == name && w.SalesManId != id && w.BusinessId == BusinessId);
            }
        }

        /// <summary>
        /// True when the buyer is already mapped (active) to a sales man other than the given one.
        /// </summary>
        public bool IsDuplicateBuyerMapping(Guid salesManId, Guid customerId)
        {
            using (InitDataEntity())
            {
                return DataEntity.SalesManBuyerMappings.Any(w => w.CustomerId == customerId && w.IsActive && w.SalesManId != salesManId
                                                                 && w.SalesMan.BusinessId == BusinessId);
            }
        }

        /// <summary>
        /// The sales man with his buyer mappings; null when absent or of another business.
        /// </summary>
        public SalesManEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                SalesManEntity salesMan = TypeAdapter.Adapt<SalesMan, SalesManEntity>(DataEntity.SalesMen.Where(w => w.BusinessId == BusinessId && w.SalesManId == id).SingleOrDefault());
                if (salesMan != null)
                {
                    salesMan.SalesManBuyerMappings = DataEntity.SalesManBuyerMappings.Where(w => w.SalesManId == id)
                        .Select(s => new SalesManBuyerMappingEntity
                                         {
                                             SalesManId = s.SalesManId,
                                             CustomerId = s.CustomerId,
                                             IsActive = s.IsActive,
                                             AccountName = s.Account.AccountName
                                         }).ToList();
                }
                return salesMan;
            }
        }

        /// <summary>
        /// The active sales man to whom the buyer is actively mapped, or null.
        /// </summary>
        public SalesManEntity GetSalesManByBuyerId(Guid buyerId)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<SalesMan, SalesManEntity>(DataEntity.SalesManBuyerMappings.Where(w => w.CustomerId == buyerId && w.IsActive
                                                                                                            && w.SalesMan.IsActive && w.SalesMan.BusinessId == BusinessId)
                                                                       .Select(s => s.SalesMan).FirstOrDefault());
            }
        }

        /// <summary>
        /// All sales men of the business, sorted by name.
        /// </summary>
        public ReadOnlyCollection<SalesManEntity> List()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SalesManEntity>(TypeAdapter.Adapt<List<SalesMan>, List<SalesManEntity>>(DataEntity.SalesMen.Where(w => w.BusinessId == BusinessId)
                                                                                                                          .OrderBy(o => o.PersonName).ToList()));
            }
        }

        /// <summary>
        /// Active sales men of the business, sorted by name.
        /// </summary>
        public ReadOnlyCollection<SalesManEntity> GetActiveSalesMen()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<SalesManEntity>(TypeAdapter.Adapt<List<SalesMan>, List<SalesManEntity>>(DataEntity.SalesMen.Where(w => w.BusinessId == BusinessId && w.IsActive)
                                                                                                                          .OrderBy(o => o.PersonName).ToList()));
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Adds or updates one mapping row per given buyer; a buyer left out keeps its row.
        /// </summary>
        private void SaveBuyerMappings(Guid salesManId, ICollection<SalesManBuyerMappingEntity> mappings)
        {
            if (mappings == null)
            {
                return;
            }
            foreach (SalesManBuyerMappingEntity entity in mappings)
            {
                SalesManBuyerMapping mapping = DataEntity.SalesManBuyerMappings.Where(w => w.SalesManId == salesManId && w.CustomerId == entity.CustomerId).FirstOrDefault();
                if (mapping == null)
                {
                    if (!entity.IsActive)
                    {
                        continue;
                    }
                    mapping = new SalesManBuyerMapping { Id = Guid.NewGuid(), SalesManId = salesManId, CustomerId = entity.CustomerId };
                    DataEntity.SalesManBuyerMappings.Add(mapping);
                }
                mapping.IsActive = entity.IsActive;
            }
        }
        #endregion
    }
}

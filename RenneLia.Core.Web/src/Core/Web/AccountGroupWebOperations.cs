using RenneLia.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using FastMapper;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.Core.Web
{
   /// <summary>
   /// Reads account groups of the current business for upload to the web service.
   /// </summary>
   public class AccountGroupWebOperations : AccMasterBaseClass

   {
        public AccountGroupWebOperations(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }

        #region "Public Methods"


        /// <summary>
        /// A null date returns every group of the business; otherwise only groups created or
        /// updated strictly after the date are returned.
        /// </summary>
        public List<AccountGroupEntity> GetUpdatedAccountGroups(DateTime? updateAfterDate)
        {
            using (InitDataEntity())
            {
                if (updateAfterDate != null)
                {
                   // Rows with a null UpdatedOn are matched on CreatedOn.
                   return DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId && (w.UpdatedOn > updateAfterDate || w.CreatedOn > updateAfterDate)).ToList().Adapt<List<DAL.AccMasterData.AccMasterEntities.AccountGroup>, List<AccountGroupEntity>>();
                }
                else
                {
                   return DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId).ToList().Adapt<List<DAL.AccMasterData.AccMasterEntities.AccountGroup>, List<AccountGroupEntity>>();
                }
            }
        }

        #endregion
    }
}

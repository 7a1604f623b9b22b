using System;
using System.Collections.Generic;
using System.Linq;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.DAL.GistData;

namespace RenneLia.Core.Web
{
    public class AccountGroupWebOperations : BaseClass
    {
        public AccountGroupWebOperations(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }
        
        /// <summary>
        /// A null date returns every group of the business; otherwise only groups with UpdatedOn
        /// or CreatedOn strictly after that date.
        /// </summary>
        public List<AccountGroupEntity> GetUpdatedAccountGroups(DateTime? updateAfterDate)
        {
            if (updateAfterDate.HasValue)
                return TypeAdapter.Adapt<List<AccountGroup>, List<AccountGroupEntity>>(DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId && (w.UpdatedOn > updateAfterDate || w.CreatedOn > updateAfterDate)).ToList());
            else
                return TypeAdapter.Adapt<List<AccountGroup>, List<AccountGroupEntity>>(DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId).ToList());
        }
    }
}

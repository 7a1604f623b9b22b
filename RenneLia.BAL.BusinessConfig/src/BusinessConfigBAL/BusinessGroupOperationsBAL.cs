using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistConfigData.ConfigEntities;

namespace RenneLia.BAL.BusinessConfigBAL
{
    /// <summary>
    /// Business groups and the one group a business belongs to, with what it shares there.
    /// </summary>
    public class BusinessGroupOperationsBAL : ConfigBaseClass
    {
        public BusinessGroupOperationsBAL()
            : base()
        {
        }

        /// <summary>
        /// Every business group, by name.
        /// </summary>
        public List<BusinessGroupEntity> GetBusinessGroups()
        {
            using (InitDataEntity())
            {
                return DataEntity.BusinessGroupParents.OrderBy(o => o.BusinessGroupName)
                    .Select(s => new BusinessGroupEntity { BusinessGroupId = s.BusinessGroupId, BusinessGroupName = s.BusinessGroupName })
                    .ToList();
            }
        }

        /// <summary>
        /// The group mapping of the business, or null when it is in no group.
        /// </summary>
        public BusinessGroupChildEntity GetBusiness(Guid businessId)
        {
            using (InitDataEntity())
            {
                return DataEntity.BusinessGroupChilds.Where(w => w.BusinessId == businessId)
                    .Select(s => new BusinessGroupChildEntity
                    {
                        BusinessId = s.BusinessId,
                        ParentBusinessGroupId = s.BusinessGroupId,
                        ShareProduct = s.ShareProduct,
                        ShareDebtorsCreditors = s.ShareDebtorsCreditors
                    }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Moves the business into the given group (a business is in one group at most).
        /// </summary>
        public bool ChangeBusinessMapping(BusinessGroupChildEntity childBusinessEntity)
        {
            using (InitDataEntity())
            {
                foreach (BusinessGroupChild oldMapping in DataEntity.BusinessGroupChilds.Where(w => w.BusinessId == childBusinessEntity.BusinessId).ToList())
                {
                    DataEntity.BusinessGroupChilds.Remove(oldMapping);
                }
                DataEntity.BusinessGroupChilds.Add(new BusinessGroupChild
                {
                    BusinessGroupId = childBusinessEntity.ParentBusinessGroupId,
                    BusinessId = childBusinessEntity.BusinessId,
                    ShareProduct = childBusinessEntity.ShareProduct,
                    ShareDebtorsCreditors = childBusinessEntity.ShareDebtorsCreditors
                });
                return SaveChanges(MethodBase.GetCurrentMethod());
            }
        }
    }
}

using System;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.SyncPayData.QuickPayDBEntities;

namespace RenneLia.QuickPaySyncBAL
{
    public class QuickPaySyncOperationBAL : QuickPayBaseClass
    {
        #region Private Variables
        private Guid tenantId;
        #endregion

        #region Public Constructors
        public QuickPaySyncOperationBAL()
        {
        }
        public QuickPaySyncOperationBAL(System.Guid businessId, System.Guid yearId, System.Guid tenantId) : base(businessId, yearId)
        {
            this.tenantId = tenantId;
        }
        public QuickPaySyncOperationBAL(QuickPayDBEntities dataEntity, Guid businessId, Guid yearId, Guid tenantId)
            : base(dataEntity, businessId, yearId)
        {
            this.tenantId = tenantId;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The BusinessId of the earliest-created business configuration, despite the method's
        /// name.
        /// </summary>
        public Guid GetTenantId()
        {
            // The context exists only for the query, so it must finish before disposal.
            using (InitDataEntity())
            {
               // Throws NullReferenceException when there are no configurations, because
               // FirstOrDefault returns null.
               return DataEntity.BusinessConfigurations.OrderBy(o => o.CreatedOn).FirstOrDefault().BusinessId;
            }
        }
        #endregion
    }
}

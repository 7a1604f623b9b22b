/*
 * Creates the sales SQL helper by passing business, year and user IDs to its shared base.
 */
using System;
using RenneLia.DAL.SqlHelperDAL;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsSqlHelperBAL : SqlHelperDALBase
    {
        #region Constructors

        /// <summary>
        /// Parameters come user-first, but the base takes business, year, then user, so keep this
        /// mapping in step with both signatures.
        /// </summary>
        public SalesOperationsSqlHelperBAL(Guid userId, Guid businessId, Guid yearId)
            : base(businessId, yearId, userId)
        {

        }

        #endregion
    }
}

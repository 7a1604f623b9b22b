using RenneLia.BusinessLayer;
using RenneLia.DAL.VoucherData.VoucherEntities;
using System;
using System.Data.SqlTypes;

namespace RenneLia.BAL.Inventory.Vouchers
{
    #region Purchase Order
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// An explicit static constructor stops the class being marked beforefieldinit, so static
        /// field initializers in other parts of this partial class run on first use of the type
        /// rather than at an earlier, runtime-chosen time.
        /// </summary>
        static PurchaseOperationsBAL() { }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public PurchaseOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
        /// <summary>
        /// Constructor to retain context when transaction across BAL level
        /// </summary>
        /// <param name="dataEntity"></param>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public PurchaseOperationsBAL(GistDBVoucherEntities dataEntity, Guid userId, Guid businessId, Guid yearId) : base(dataEntity, userId, businessId, yearId)
        {
        }
    }
    #endregion
}

/*
 * Defines a cost centre inside a category and business, with a name, an optional budget and an
 * active flag. It collects the transactions that post debit or credit amounts against it.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    using System.Collections.Generic;
    
    public class CostCenterMaster
    {
        public CostCenterMaster()
        {
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
        }
    
        public System.Guid CostCenterId { get; set; }
        public System.Guid CostCategoryId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CostCenterName { get; set; }
        public Nullable<decimal> Budget { get; set; }
        public bool IsActive { get; set; }
    
        public virtual CostCategory CostCategory { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
    }
}

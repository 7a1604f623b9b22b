/*
 * Defines a cost center within one business and one cost category, with an optional budget and an
 * active flag. It collects the cost center transactions, purchases, purchase returns, sales and
 * sales returns linked to it, and each of those sets starts empty from the constructor.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class CostCenterMaster
    {
        public CostCenterMaster()
        {
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.Sales = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
        }
    
        public System.Guid CostCenterId { get; set; }
        public System.Guid CostCategoryId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CostCenterName { get; set; }
        /// <summary>
        /// Budget is nullable, so a cost center can be stored with no budget at all, which is
        /// distinct from a budget of zero.
        /// </summary>
        public Nullable<decimal> Budget { get; set; }
        public bool IsActive { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual CostCategory CostCategory { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
    }
}

/*
 * Represents a cost center inside a category and a business, with an optional budget, and gathers
 * the cost-center transactions and the purchase, sale and return documents assigned to it. Amounts
 * charged to it live in CostCenterTransaction rows as debit and credit figures, not on this class.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class CostCenterMaster
    {
        public CostCenterMaster()
        {
            // These five sets start empty; since these classes do not override Equals, each set
            // compares by reference, so two separate objects with the same key are both kept.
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
        /// A null Budget means no budget is recorded, which differs from a budget of 0.
        /// </summary>
        public Nullable<decimal> Budget { get; set; }
        public bool IsActive { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual CostCategory CostCategory { get; set; }
    }
}

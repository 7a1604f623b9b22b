/*
 * Holds one unit record (a name, a business id and audit fields) along with the many record sets
 * that refer to it. Several types appear twice: ProductLedgers and ProductLedgers1, Products and
 * Products1, PurchaseLineItems and PurchaseLineItems1, and SalesLineItems and SalesLineItems1.
 * Each of those types is therefore reachable through two separate sets, and a maintainer must pick
 * the right one.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Unit
    {
        public Unit()
        {
            // All eleven collection properties start as empty HashSets, so none is null after
            // construction; BusinessConfiguration is the only reference left null.
            this.ProductLedgers = new HashSet<ProductLedger>();
            // A set with the 1 suffix is distinct from its partner, so adding a record to
            // ProductLedgers does not place it in ProductLedgers1.
            this.ProductLedgers1 = new HashSet<ProductLedger>();
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems1 = new HashSet<PurchaseLineItem>();
            this.StkJournalConsumedGoods = new HashSet<StkJournalConsumedGood>();
            this.StkJournalFinishedGoods = new HashSet<StkJournalFinishedGood>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesLineItems1 = new HashSet<SalesLineItem>();
            this.BOMMasters = new HashSet<BOMMaster>();
        }
    
        public System.Guid UnitId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string UnitName { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers1 { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems1 { get; set; }
        public virtual ICollection<StkJournalConsumedGood> StkJournalConsumedGoods { get; set; }
        public virtual ICollection<StkJournalFinishedGood> StkJournalFinishedGoods { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems1 { get; set; }
        public virtual ICollection<BOMMaster> BOMMasters { get; set; }
    }
}

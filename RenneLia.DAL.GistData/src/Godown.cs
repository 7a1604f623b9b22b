/*
 * Describes one godown of a business as an Entity Framework entity, with address fields, audit
 * stamps and three flags. It also holds nine collections of stock journal, physical count, product
 * ledger, batch opening and purchase or sales line records that refer to it. The constructor
 * starts each of those nine collections as an empty HashSet, so related records can be added to a
 * new instance straight away.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class Godown
    {
        public Godown()
        {
            this.StkJournalFinishedGoods = new HashSet<StkJournalFinishedGood>();
            this.StkJournalConsumedGoods = new HashSet<StkJournalConsumedGood>();
            this.PhysicalLineItems = new HashSet<PhysicalLineItem>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductBatchOpenings = new HashSet<ProductBatchOpening>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
        }
        
        public System.Guid GodownId { get; set; }
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// The name and address fields are plain strings with no checks in this class, so any of
        /// them may be null or empty on a loaded or new instance.
        /// </summary>
        public string GodownName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PinZipCode { get; set; }
        /// <summary>
        /// All three flags are non-nullable bools, so a new godown starts with IsSystemDefined,
        /// AllowPurchaseInGodown and DefaultGodown all false until they are set.
        /// </summary>
        public bool IsSystemDefined { get; set; }
        /// <summary>
        /// The audit fields are nullable and nothing in this class fills them, so code that saves a
        /// godown must set them if the stamps are wanted.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool AllowPurchaseInGodown { get; set; }
        public bool DefaultGodown { get; set; }
        
        /// <summary>
        /// Virtual navigation properties let Entity Framework proxies load related rows on first
        /// access while the originating context is still open.
        /// </summary>
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<StkJournalFinishedGood> StkJournalFinishedGoods { get; set; }
        public virtual ICollection<StkJournalConsumedGood> StkJournalConsumedGoods { get; set; }
        public virtual ICollection<PhysicalLineItem> PhysicalLineItems { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
    }
}

/*
 * Describes a storage location of one business with its address and flags, and gathers the records
 * that name it: ledger rows, batch openings, purchase, sale and return documents with their line
 * items, stock journals and challan lines. No quantity is kept on the godown itself, so any stock
 * figure for it comes from those related records.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Godown
    {
        public Godown()
        {
            // All thirteen collections start empty so they can be added to or enumerated without a
            // null check.
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductBatchOpenings = new HashSet<ProductBatchOpening>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.Sales = new HashSet<Sale>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.StockJournals = new HashSet<StockJournal>();
            this.StockJournals1 = new HashSet<StockJournal>();
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
            this.DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
        }
    
        public System.Guid GodownId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GodownName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        /// <summary>
        /// Address fields are free strings with no format checks; PinZipCode being a string keeps
        /// any leading zeros.
        /// </summary>
        public string PinZipCode { get; set; }
        /// <summary>
        /// IsSystemDefined, AllowPurchaseInGodown and DefaultGodown are independent bools; nothing
        /// here limits a business to a single default godown.
        /// </summary>
        public bool IsSystemDefined { get; set; }
        /// <summary>
        /// Audit fields are all nullable, so rows without audit data load with nulls rather than
        /// defaults.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool AllowPurchaseInGodown { get; set; }
        public bool DefaultGodown { get; set; }
    
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
        /// <summary>
        /// StockJournals and StockJournals1 are two separate sets of the same type, meaning a stock
        /// journal can reach a godown through two different links; this class does not say which
        /// link fills which set, so do not read one expecting the other's rows.
        /// </summary>
        public virtual ICollection<StockJournal> StockJournals1 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
    }
}

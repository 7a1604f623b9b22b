/*
 * Describes a storage location within a business: its address, flags for system-defined, default
 * and purchase-allowed status, and audit stamps. Its collections hold the records that refer to
 * it, namely challan lines, purchase and purchase return headers and lines, sales and sales return
 * headers and lines, product ledger rows and batch openings. The constructor starts each one as an
 * empty HashSet so callers can Add immediately. The public setters still allow any collection to
 * be replaced later.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class Godown
    {
        public Godown()
        {
            this.DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
            this.Sales = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.ProductBatchOpenings = new HashSet<ProductBatchOpening>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
        }

        /// <summary>
        /// GodownId is Guid.Empty on a new instance until assigned. Lines such as
        /// DeliveryChallanLineItem hold it in a nullable GodownId, so a line may name no godown at
        /// all.
        /// </summary>
        public System.Guid GodownId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GodownName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// State is free text here, unlike AccountMailingAddress, which stores a StateId key and a
        /// State reference.
        /// </summary>
        public string State { get; set; }
        public string PinZipCode { get; set; }
        /// <summary>
        /// IsSystemDefined, AllowPurchaseInGodown and DefaultGodown are plain bools defaulting to
        /// false. Nothing here limits how many godowns in a business have DefaultGodown true.
        /// </summary>
        public bool IsSystemDefined { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool AllowPurchaseInGodown { get; set; }
        public bool DefaultGodown { get; set; }

        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
    }
}

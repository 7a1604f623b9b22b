/*
 * Defines a named unit per business (UnitName under BusinessId) with audit fields. It exposes
 * every line, ledger and product row that refers to the unit. Several kinds appear twice with a 1
 * suffix, because those entities hold two separate references to Unit. The constructor creates all
 * eleven collections as empty sets.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class Unit
    {
        public Unit()
        {
            // Initialising every collection means adding to any of them on a new Unit never hits a
            // null reference.
            this.DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductLedgers1 = new HashSet<ProductLedger>();
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems1 = new HashSet<PurchaseLineItem>();
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesLineItems1 = new HashSet<SalesLineItem>();
        }
    
        public System.Guid UnitId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string UnitName { get; set; }
        /// <summary>
        /// Audit fields are plain nullable properties. They are filled only if the code that saves
        /// a Unit assigns them, since neither this class nor the context sets them.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers1 { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems1 { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems1 { get; set; }
    }
}

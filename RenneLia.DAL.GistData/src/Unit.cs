/*
 * A business-scoped unit with a name and audit stamps, linked to its business configuration. It
 * also links to the product ledgers, products, purchase and sales line items, and unit conversions
 * that use it. Products and UnitConversions each appear twice, once plain and once numbered, which
 * keeps two separate relations to the same entity type apart. The constructor creates all seven
 * collections empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class Unit
    {
        public Unit()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            // UnitConversion defines no equality, so both conversion sets hold items by reference,
            // and two objects with the same Id are both kept.
            this.UnitConversions = new HashSet<UnitConversion>();
            this.UnitConversions1 = new HashSet<UnitConversion>();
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
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<UnitConversion> UnitConversions { get; set; }
        public virtual ICollection<UnitConversion> UnitConversions1 { get; set; }
    }
}

/*
 * Holds a named unit for a business with optional audit stamps. It links to the ledgers, products,
 * sale lines and delivery challan lines that use it. The ledgers, products and sale lines each
 * come as a pair of separate collections of the same type.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class Unit
    {
        public Unit()
        {
            // All seven collections start empty, so related rows can be added to a new unit
            // without null checks.
            ProductLedgers = new HashSet<ProductLedger>();
            // ProductLedgers1, Products1 and SalesLineItems1 are distinct sets from their
            // unsuffixed pairs. Adding an item to one set leaves the other unchanged.
            ProductLedgers1 = new HashSet<ProductLedger>();
            Products = new HashSet<Product>();
            Products1 = new HashSet<Product>();
            SalesLineItems = new HashSet<SalesLineItem>();
            SalesLineItems1 = new HashSet<SalesLineItem>();
            DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
        }

        public Guid UnitId { get; set; }
        public Guid BusinessId { get; set; }
        public string UnitName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }

        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers1 { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems1 { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
    }
}

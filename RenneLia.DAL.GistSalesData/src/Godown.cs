/*
 * Describes a storage location of a business with its address, its system-defined,
 * purchase-allowed and default flags, and audit stamps. It links to the business and to the
 * challan line items, product ledger entries, sales line items and sales that name it. The
 * constructor starts those four collections empty.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;
    using System.Collections.Generic;

    public class Godown
    {
        public Godown()
        {
            this.DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.Sales = new HashSet<Sale>();
        }

        public System.Guid GodownId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GodownName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// State here is plain text, not the State entity that AccountMailingAddress and
        /// BusinessConfiguration link to, so it has no key and no referential check.
        /// </summary>
        public string State { get; set; }
        public string PinZipCode { get; set; }
        public bool IsSystemDefined { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool AllowPurchaseInGodown { get; set; }
        /// <summary>
        /// DefaultGodown is a per-row flag, and nothing in this class stops several godowns of one
        /// business from being marked as default.
        /// </summary>
        public bool DefaultGodown { get; set; }

        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; } 
        public virtual ICollection<Sale> Sales { get; set; }
    }
}

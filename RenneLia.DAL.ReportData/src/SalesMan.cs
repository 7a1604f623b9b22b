/*
 * Describes one salesman of a business, with contact and address details, an IsActive flag and
 * audit fields. It exposes the purchases, sales, sale lines, voucher lines, vouchers and sales
 * orders that carry this SalesManId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesMan
    {
        /// <summary>
        /// All six collections start as empty sets, so a new salesman can be linked to documents
        /// without null checks.
        /// </summary>
        public SalesMan()
        {
            this.Purchases = new HashSet<Purchase>();
            this.Sales = new HashSet<Sale>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
            this.Vouchers = new HashSet<Voucher>();
            this.SalesOrders = new HashSet<SalesOrder>();
        }
    
        public System.Guid SalesManId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string PersonName { get; set; }
        public string Emailid { get; set; }
        public string ContactNo { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// State is stored here as free text, unlike SalesAccountAddress, which refers to the State
        /// table by id.
        /// </summary>
        public string State { get; set; }
        public string Narration { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
    }
}

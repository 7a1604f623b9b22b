/*
 * Holds one SalesMan record with contact strings, an IsActive flag, optional audit fields, and
 * five collections of related records. The constructor gives every collection an empty HashSet so
 * callers can add to any of them immediately.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesMan
    {
        public SalesMan()
        {
            // Each assignment sets only the initial value; a later setter call can still put null
            // or another collection in its place.
            this.Purchases = new HashSet<Purchase>();
            this.SalesOrders = new HashSet<SalesOrder>();
            this.Sales = new HashSet<Sale>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.Vouchers = new HashSet<Voucher>();
        }
    
        public System.Guid SalesManId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string PersonName { get; set; }
        public string Emailid { get; set; }
        public string ContactNo { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// IsActive is a plain bool, so it reads false when never assigned.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        /// <summary>
        /// BusinessConfiguration is not initialised and stays null until set.
        /// </summary>
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
    }
}

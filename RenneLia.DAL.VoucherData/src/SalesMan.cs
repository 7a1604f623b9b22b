/*
 * Holds one salesman record for a business: contact and address text, an active flag and audit
 * fields. It also holds back collections of the purchases, sales, sale lines, voucher lines and
 * vouchers that reference it.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class SalesMan
    {
        /// <summary>
        /// All five collections start as empty HashSets compared by reference, so Contains finds
        /// only the same instance, not another object with an equal id.
        /// </summary>
        public SalesMan()
        {
            this.Purchases = new HashSet<Purchase>();
            this.Sales = new HashSet<Sale>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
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
        /// <summary>
        /// State is free text here, not an id with a State reference as on the purchase-return
        /// address.
        /// </summary>
        public string State { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// IsActive is a plain bool that defaults to false, so a salesman built with new SalesMan()
        /// and not updated starts inactive.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
    }
}

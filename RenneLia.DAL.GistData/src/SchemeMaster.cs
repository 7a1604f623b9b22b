/*
 * Defines a sales scheme for a business: its type, optional group, category, manufacturer and free
 * product, its date range, flat discount and buy-get quantities, and flags for being active and
 * applying to the total bill. It owns three sets, all empty at construction, for the sale lines
 * linked to it, its bill-amount bands and its product rows. No property applies the scheme; the
 * values are read by other code.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class SchemeMaster
    {
        public SchemeMaster()
        {
            this.SalesSchemeLineItems = new HashSet<SalesSchemeLineItem>();
            this.SchemeBillDiscounts = new HashSet<SchemeBillDiscount>();
            this.SchemeLineItems = new HashSet<SchemeLineItem>();
        }
    
        public System.Guid SchemeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public short SchemeTypeId { get; set; }
        public Nullable<System.Guid> GroupId { get; set; }
        public Nullable<System.Guid> CategoryId { get; set; }
        public Nullable<System.Guid> ManufacturerId { get; set; }
        public string SchemeName { get; set; }
        /// <summary>
        /// StartDate and EndDate are plain DateTime values with no check that the start comes first
        /// and no rule on whether the end is inclusive.
        /// </summary>
        public System.DateTime StartDate { get; set; }
        public System.DateTime EndDate { get; set; }
        public decimal FlatDiscountPercent { get; set; }
        public decimal BuyXXQuantity1 { get; set; }
        public decimal GetXQuantity { get; set; }
        public decimal FlatDiscountAmount { get; set; }
        public decimal BuyXXQuantity2 { get; set; }
        public decimal GetXDiscount { get; set; }
        public decimal BuyXXQuantity3 { get; set; }
        /// <summary>
        /// GetProductId and GetProductQuantity are both nullable and set independently, so one may
        /// be present without the other.
        /// </summary>
        public Nullable<System.Guid> GetProductId { get; set; }
        public Nullable<decimal> GetProductQuantity { get; set; }
        public bool IsActive { get; set; }
        public decimal OnAmount { get; set; }
        public bool ApplicableOnTotalBill { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Manufacturer Manufacturer { get; set; }
        public virtual ProductCategory ProductCategory { get; set; }
        public virtual ProductGroup ProductGroup { get; set; }
        public virtual Product Product { get; set; }
        public virtual ICollection<SalesSchemeLineItem> SalesSchemeLineItems { get; set; }
        public virtual ICollection<SchemeBillDiscount> SchemeBillDiscounts { get; set; }
        public virtual ICollection<SchemeLineItem> SchemeLineItems { get; set; }
        public virtual SchemeType SchemeType { get; set; }
    }
}

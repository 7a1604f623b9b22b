/*
 * Defines a discount scheme for a business: its type, optional group, category and manufacturer
 * ids, a date range, and the flat-discount and buy/get values. It also links to the scheme's line
 * items, its bill-amount bands and the per-sale-line copies of its terms.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SchemeMaster
    {
        /// <summary>
        /// The three child collections start empty, so a new scheme can be given line items and
        /// bill bands without any null checks.
        /// </summary>
        public SchemeMaster()
        {
            SalesSchemeLineItems = new HashSet<SalesSchemeLineItem>();
            SchemeBillDiscounts = new HashSet<SchemeBillDiscount>();
            SchemeLineItems = new HashSet<SchemeLineItem>();
        }

        public Guid SchemeId { get; set; }
        public Guid BusinessId { get; set; }
        public short SchemeTypeId { get; set; }
        public Guid? GroupId { get; set; }
        public Guid? CategoryId { get; set; }
        public Guid? ManufacturerId { get; set; }
        public string SchemeName { get; set; }
        /// <summary>
        /// StartDate and EndDate are not nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public decimal FlatDiscountPercent { get; set; }
        public decimal BuyXXQuantity1 { get; set; }
        public decimal GetXQuantity { get; set; }
        public decimal FlatDiscountAmount { get; set; }
        public decimal BuyXXQuantity2 { get; set; }
        public decimal GetXDiscount { get; set; }
        public decimal BuyXXQuantity3 { get; set; }
        /// <summary>
        /// GetProductId and GetProductQuantity are the only nullable amounts here. The other
        /// decimal values read as zero when they are left unset.
        /// </summary>
        public Guid? GetProductId { get; set; }
        public decimal? GetProductQuantity { get; set; }
        public bool IsActive { get; set; }
        public decimal OnAmount { get; set; }
        public bool ApplicableOnTotalBill { get; set; }

        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Product Product { get; set; }
        public virtual ICollection<SalesSchemeLineItem> SalesSchemeLineItems { get; set; }
        public virtual ICollection<SchemeBillDiscount> SchemeBillDiscounts { get; set; }
        public virtual ICollection<SchemeLineItem> SchemeLineItems { get; set; }
        public virtual SchemeType SchemeType { get; set; }
    }
}

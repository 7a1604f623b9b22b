/*
 * Stores the scheme terms applied to one sale line. It holds the scheme id and per-line copies of
 * the discount and buy/get quantity values, and links to the sale line and the scheme master.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SalesSchemeLineItem
    {
        public Guid SalesLineItemId { get; set; }
        public Guid SchemeId { get; set; }
        public decimal OnAmount { get; set; }
        public decimal FlatDiscountPercentage { get; set; }
        public decimal FlatDiscountAmount { get; set; }
        public decimal BuyXXQuantity1 { get; set; }
        public decimal BuyXXQuantity2 { get; set; }
        public decimal BuyXXQuantity3 { get; set; }
        public decimal GetXQuantity1 { get; set; }
        public decimal GetXDiscount { get; set; }
        /// <summary>
        /// Only GetXQuantity2 and GetProductId can be null here. The other decimal fields read as
        /// zero when they are left unset.
        /// </summary>
        public decimal? GetXQuantity2 { get; set; }
        public Guid? GetProductId { get; set; }

        public virtual SalesLineItem SalesLineItem { get; set; }
        public virtual SchemeMaster SchemeMaster { get; set; }
    }
}

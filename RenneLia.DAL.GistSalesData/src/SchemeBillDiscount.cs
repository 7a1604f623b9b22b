/*
 * Holds one bill-amount band of a scheme, from FromBillAmount to ToBillAmount, with a discount
 * percentage that may be null, and links back to its scheme.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SchemeBillDiscount
    {
        public Guid Id { get; set; }
        public Guid SchemeId { get; set; }
        public decimal FromBillAmount { get; set; }
        public decimal ToBillAmount { get; set; }
        public decimal? DiscountPercentage { get; set; }

        public virtual SchemeMaster SchemeMaster { get; set; }
    }
}

/*
 * One bill-amount band of a scheme, from FromBillAmount to ToBillAmount with an optional discount
 * percentage; nothing here checks that the bounds are ordered or that bands do not overlap.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class SchemeBillDiscount
    {
        public System.Guid Id { get; set; }
        public System.Guid SchemeId { get; set; }
        public decimal FromBillAmount { get; set; }
        public decimal ToBillAmount { get; set; }
        public Nullable<decimal> DiscountPercentage { get; set; }
    
        public virtual SchemeMaster SchemeMaster { get; set; }
    }
}

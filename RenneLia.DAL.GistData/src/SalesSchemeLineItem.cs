/*
 * Links a sale line to a scheme and stores its own amount, discount and quantity figures, named
 * like those on SchemeMaster but held as separate values.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class SalesSchemeLineItem
    {
        public System.Guid SalesLineItemId { get; set; }
        public System.Guid SchemeId { get; set; }
        public decimal OnAmount { get; set; }
        public decimal FlatDiscountPercentage { get; set; }
        public decimal FlatDiscountAmount { get; set; }
        public decimal BuyXXQuantity1 { get; set; }
        public decimal BuyXXQuantity2 { get; set; }
        public decimal BuyXXQuantity3 { get; set; }
        public decimal GetXQuantity1 { get; set; }
        public decimal GetXDiscount { get; set; }
        /// <summary>
        /// GetXQuantity2 and GetProductId are nullable, unlike the other figures, which default to
        /// 0.
        /// </summary>
        public Nullable<decimal> GetXQuantity2 { get; set; }
        public Nullable<System.Guid> GetProductId { get; set; }
    
        public virtual SalesLineItem SalesLineItem { get; set; }
        public virtual SchemeMaster SchemeMaster { get; set; }
    }
}

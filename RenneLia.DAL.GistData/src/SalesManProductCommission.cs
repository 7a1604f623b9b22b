/*
 * Records a commission rule for one salesman and product pair, holding both a percentage and an
 * amount plus two flags; nothing here decides which value applies.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class SalesManProductCommission
    {
        public System.Guid SalesManId { get; set; }
        public System.Guid ProductId { get; set; }
        public decimal InPercentage { get; set; }
        public decimal InAmount { get; set; }
        public bool IsPerQuantity { get; set; }
        public bool IsActive { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual SalesMan SalesMan { get; set; }
    }
}

/*
 * Carries two decimal percentages and a boolean ordering flag as settable properties.
 */
namespace RenneLia.SalesUserControls
{
    public class DiscTaxOnBillEntity
    {
        public decimal DiscountPercentage { get; set; }
        public decimal TaxPercentage { get; set; }
        public bool IsTaxBeforeDiscount { get; set; }
    }
}

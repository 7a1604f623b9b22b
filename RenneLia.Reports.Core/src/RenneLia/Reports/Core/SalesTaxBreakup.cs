/*
 * Pairs a tax percentage, kept as text, with its decimal tax amount.
 */
namespace RenneLia.Reports.Core
{
    public class SalesTaxBreakup
    {
        public string StrTaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
    }
}

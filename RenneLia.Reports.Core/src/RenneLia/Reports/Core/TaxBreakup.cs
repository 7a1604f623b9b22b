/*
 * Holds one row of a tax breakup: the rate as a decimal and as a display string, the assessable
 * and tax amounts, and IsTaxable, IsLess and DontBreak flags.
 */
namespace RenneLia.Reports.Core
{
    public class TaxBreakup
    {
         public string StrTaxPercentage { get; set; }   
         public bool IsTaxable { get; set; }
         public bool IsLess { get; set; }       
         public decimal TaxAssessAmount { get; set; }
         public decimal TaxPercentage { get; set; }
         public decimal TaxAmount { get; set; }
         public bool DontBreak { get; set; }       
    }    
}

/*
 * Holds one named expense amount for a purchase invoice, with an IsLess flag.
 */
namespace RenneLia.Reports.Core
{
  public class PurchaseInvoiceExpencesEntity
  {
    public string ExpenceName { get; set; }
    public bool IsLess { get; set; }
    public decimal ExpenceAmount { get; set; }
  }
}

/*
 * Carries one line item of a purchase invoice for printing. Most figures appear twice, as a
 * decimal and as a Str string, so the report can show a preformatted value without formatting the
 * number itself. Nothing here computes or checks the amounts.
 */
namespace RenneLia.Reports.Core
{
  public class PurchaseInvoiceDetailEntity
  {
    public int SerialNumber { get; set; }
    public string ProductName { get; set; }
    public string ProductCode { get; set; }
    public string BatchNumber { get; set; }
    public string ExpDate { get; set; }
    public string MfgDate { get; set; }
    public decimal Quantity { get; set; }
    public string StrQuantity { get; set; }
    public string Deal { get; set; }
    public decimal PurchaseRate { get; set; }
    public string StrPurchaseRate { get; set; }
    public decimal SalesRate { get; set; }
    public string StrSalesRate { get; set; }
    public string StrMRP { get; set; }
    public decimal MRP { get; set; }
    /// <summary>
    /// The two discount levels are each kept as both a percentage and an amount, filled
    /// independently by the caller.
    /// </summary>
    public decimal Discount1Percentage { get; set; }
    public decimal Discount2Percentage { get; set; }
    public decimal Discount1Amount { get; set; }
    public decimal Discount2Amount { get; set; }
    public decimal TaxPercentage { get; set; }
    public decimal TaxAmount { get; set; }
    public decimal LineItemTotal { get; set; }
    public string StrLineItemTotal { get; set; }
  }
}

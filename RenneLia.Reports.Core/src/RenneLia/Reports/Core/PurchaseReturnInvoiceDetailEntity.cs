/*
 * Describes one line of a purchase return printout: product, batch, dates, quantity, purchase and
 * sales rates, MRP, two discounts, one tax and the line total. ExpDate and MfgDate are plain
 * strings. Quantity, PurchaseRate, SalesRate, MRP and LineItemTotal each have a Str text twin, and
 * this class does not keep the twin in step with its decimal.
 */
namespace RenneLia.Reports.Core
{
    public class PurchaseReturnInvoiceDetailEntity
    {
                public int SerialNumber { get; set; }
                public string ProductName { get; set; }
                public string ProductCode { get; set; }
                public string BatchNumber { get; set; }
                public string ExpDate { get; set; }
                public string MfgDate { get; set; }
                public decimal Quantity { get; set; }
                public string StrQuantity{ get; set; }
                public string Deal { get; set; }
                public decimal PurchaseRate { get; set; }
                public string StrPurchaseRate { get; set; }
                
                public decimal SalesRate { get; set; }              
                public string StrSalesRate { get; set; }

                public string StrMRP { get; set; }
                public decimal MRP { get; set; }
                public decimal Discount1Percentage { get; set; }
                public decimal Discount2Percentage { get; set; }
                /// <summary>
                /// The discount amounts are stored values, not computed from the percentages.
                /// </summary>
                public decimal Discount1Amount { get; set; }
                public decimal Discount2Amount  { get; set; }
                public decimal TaxPercentage { get; set; }
                public decimal TaxAmount { get; set; }
                public decimal LineItemTotal { get; set; }
                public string StrLineItemTotal { get; set; }
    }
}

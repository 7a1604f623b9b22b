/*
 * Carries one line of a sales invoice as settable properties with no logic of its own. Several
 * values come both as decimal and as string, and nothing here keeps the two in step, so the code
 * that fills an instance must set each pair itself.
 */
namespace RenneLia.Reports.Core
{
    public class SalesInvoiceDetailEntity
    {
        public int SerialNumber { get; set; }

        public string ProductName { get; set; }
        public string ProductCode { get; set; }

        public string BatchNumber { get; set; }
        /// <summary>
        /// Dates are plain strings; no parsing or format check happens here.
        /// </summary>
        public string ExpDate { get; set; }
        public string MfgDate { get; set; }

        public decimal Quantity { get; set; }
        public string StrQuantity { get; set; }

        public string Deal { get; set; }

        public decimal SalesRate { get; set; }
        public string StrSalesRate { get; set; }

        public string StrMRP { get; set; }
        public decimal MRP { get; set; }

        public decimal Discount1Percentage { get; set; }
        public decimal Discount2Percentage { get; set; }

        public decimal Discount1Amount { get; set; }
        public decimal Discount2Amount { get; set; }

        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal Tax2Percentage { get; set; }
        public decimal Tax2Amount { get; set; }

        public decimal LineItemTotal { get; set; }
        public decimal LineItemBasic { get; set; }
        public string StrLineItemTotal { get; set; }
    }
}

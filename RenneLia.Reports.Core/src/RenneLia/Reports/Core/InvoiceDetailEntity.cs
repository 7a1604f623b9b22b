/*
 * Describes one printed invoice line: product identity, batch and dates, quantities and prices, up
 * to two discounts and three taxes, and the line totals. Many values come in pairs: a decimal for
 * arithmetic and a Str string for display. The class does nothing to keep each pair in step, so
 * whoever fills one must also fill the other.
 */
using System;

namespace RenneLia.Reports.Core
{
    public class InvoiceDetailEntity
    {
        public int SerialNumber { get; set; }
        public string ProductName { get; set; }
        public string AdditionalDescription { get; set; }
        public string ProductCode { get; set; }
        public string HSNCode { get; set; }
        public string BarCode { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>
        /// ExpDate is a nullable date, while StrExpDate and MfgDate are text, so dates reach a
        /// report in two different forms.
        /// </summary>
        public Nullable<DateTime> ExpDate { get; set; }
        public string StrExpDate { get; set; }
        public string MfgDate { get; set; }
        public decimal BulkQuantity { get; set; }
        public string StrBulkQuantity{ get; set; }
        public decimal Quantity { get; set; }
        public string StrQuantity{ get; set; }
        public string QuantityFormat { get; set; }//to print 3+1 in case of scheme quantity                
        public string Deal { get; set; }
        /// <summary>
        /// FreeQuantity is a separate decimal from Quantity, and nothing here adds one to the other
        /// or derives either from QuantityFormat.
        /// </summary>
        public decimal FreeQuantity { get; set; }
        public string Unit { get; set; }
        public string BulkUnit { get; set; }
        public decimal BulkPrice { get; set; }
        public decimal Price { get; set; }
        public string StrBulkPrice { get; set; }
        public string StrPrice { get; set; }
        
        public string StrMRP { get; set; }
        public decimal MRP { get; set; }
        public decimal ChargePerQty { get; set; }
        public decimal FixChargeAmount { get; set; }
        public decimal Discount1Percentage { get; set; }
        public decimal Discount1Amount { get; set; }
        public decimal Discount2Percentage { get; set; }
        public decimal Discount2Amount { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal Tax2Percentage { get; set; }
        public decimal Tax2Amount { get; set; }
        public decimal Tax3Percentage { get; set; }
        public decimal Tax3Amount { get; set; }
        public decimal LineItemBasic { get; set; }
        public decimal AssessValue { get; set; }
        public decimal LineItemTotal { get; set; }
        public decimal PTR { get; set; }
        public string StrLineItemTotal { get; set; }
    }
}

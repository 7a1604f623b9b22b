/*
 * Carries one invoice line as plain settable properties with no logic: product, unit and batch
 * text, optional expiry and manufacturing dates, decimal rates, quantity, tax and discount, and
 * Deal kept as a string.
 */
using System;

namespace RenneLia.Utility.ImportExportData.Classes.Entities
{
    public class ImportInvoiceEntity
    {
         public string ProductName { get; set; }
         public string UnitName { get; set; }
         public string BatchNumber { get; set; }
         public DateTime? ExpDate { get; set; }
         public DateTime? MfgDate { get; set; }
         public decimal PurchaseRate { get; set; }
         public decimal SalesRate { get; set; }
         public decimal MRP { get; set; }
         public decimal PTR { get; set; }
         public decimal Quantity { get; set; }
         public string Deal { get; set; }
         public decimal Tax { get; set; }
         public decimal Discount { get; set; }
    }
}

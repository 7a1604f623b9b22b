/*
 * Holds everything needed to print one purchase invoice: the business header, supplier details,
 * totals and two child lists. Totals such as ItemTotal and BillTotal are already formatted
 * strings, while TotalOfExpences stays a decimal. ItemCount is set separately and is not derived
 * from InvoiceItems.
 */
using System.Collections.Generic;

namespace RenneLia.Reports.Core
{
  public class PurchaseInvoiceEntity
  {
    public string BusinessName { get; set; }
    public string BusinessAddress1 { get; set; }
    public string BusinessAddress2 { get; set; }
    public string BusinessPhone { get; set; }
    public string BusinessEmail { get; set; }
    public string BusinessLicense1 { get; set; }
    public string BusinessLicense2 { get; set; }
    public string InvoiceType { get; set; }
    public string InvoiceDate { get; set; }
    public string InvoiceNumber { get; set; }
    public string SupplierName { get; set; }
    public string Address1 { get; set; }
    public string Address2 { get; set; }
    public string CityState { get; set; }
    public string Phone { get; set; }
    public string TaxNumber { get; set; }
    public string Licence1 { get; set; }
    public string Licence2 { get; set; }
    public string ItemTotal { get; set; }
    public string BillDiscount { get; set; }
    public string RoundOff { get; set; }
    public string ItemDiscountTotal { get; set; }
    public string ItemTaxTotal { get; set; }
    public string BillTotal { get; set; }
    public string AmountFormat { get; set; }
    public string Narration { get; set; }
    public int ItemCount { get; set; }
    public decimal TotalOfExpences { get; set; }
    /// <summary>
    /// ShowBatch and ShowExpiry are per-invoice switches held here, apart from the print-config
    /// flags.
    /// </summary>
    public bool ShowBatch { get; set; }
    public bool ShowExpiry { get; set; }
    public string HeaderText { get; set; }
    public string FooterText { get; set; }

    /// <summary>
    /// Both lists are null until assigned, so the creator must set them before code enumerates
    /// them.
    /// </summary>
    public List<PurchaseInvoiceExpencesEntity> Expences { get; set; }
    public List<PurchaseInvoiceDetailEntity> InvoiceItems { get; set; }
  }
}

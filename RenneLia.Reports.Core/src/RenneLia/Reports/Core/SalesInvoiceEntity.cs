/*
 * Holds a whole sales invoice for reporting: the business and customer headers, the item lines,
 * the expense lines, the tax breakup and the bill totals. Every member is a plain auto-property,
 * so the lists start as null and no total is derived from the items here.
 */
using System.Collections.Generic;

namespace RenneLia.Reports.Core
{
    public class SalesInvoiceEntity
    {
        public string BusinessName { get; set; }
        public string BusinessAddress1 { get; set; }
        public string BusinessAddress2 { get; set; }
        public string BusinessPhone { get; set; }
        public string BusinessEmail { get; set; }
        public string BusinessLicense1 { get; set; }
        public string BusinessLicense2 { get; set; }
        public string BusinessVAT { get; set; }
        public string BusinessPAN { get; set; }
        public string BusinessTin { get; set; }
        public string BusinessCST { get; set; }

        public string InvoiceType { get; set; }
        public string InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }

        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string CityState { get; set; }
        public string Phone { get; set; }
        public string TaxNumber { get; set; }

        public string Licence1 { get; set; }
        public string Licence2 { get; set; }

        public List<SalesInvoiceExpencesEntity> Expences { get; set; }
        
        /// <summary>
        /// These totals are strings, already in their shown form; the class does no arithmetic or
        /// formatting.
        /// </summary>
        public string ItemTotal { get; set; }
        public string BillDiscount { get; set; }
        public string RoundOff { get; set; }
        public string ItemDiscountTotal { get; set; }
        public string ItemTaxTotal { get; set; }
        public string BillTotal { get; set; }
        public string AmountFormat { get; set; }
        public string Narration { get; set; }

        /// <summary>
        /// ItemCount is set on its own and is not tied to InvoiceItems.Count.
        /// </summary>
        public int ItemCount { get; set; }

        public List<SalesInvoiceDetailEntity> InvoiceItems { get; set; }
        /// <summary>
        /// TotalOfExpences is a separate decimal, not summed from Expences or adjusted by IsLess.
        /// </summary>
        public decimal TotalOfExpences { get; set; }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }

        public List<SalesTaxBreakup> SalesTaxBreakup { get; set; }

    }
}

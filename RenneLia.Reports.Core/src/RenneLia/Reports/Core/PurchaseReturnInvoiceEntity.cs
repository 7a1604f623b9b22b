/*
 * Holds the header and items for printing one purchase return: business details, invoice type,
 * date and number, supplier details, totals, narration, header and footer text, and the item list.
 * Dates and totals are strings, so they hold display text, and any arithmetic on them would need
 * parsing. TotalOfExpences is the only decimal amount.
 */
using System.Collections.Generic;

namespace RenneLia.Reports.Core
{
    public class PurchaseReturnInvoiceEntity
    {
        #region Business Details
        public string BusinessName { get; set; }
        public string BusinessAddress1 { get; set; }
        public string BusinessAddress2 { get; set; }
        public string BusinessPhone { get; set; }
        public string BusinessEmail { get; set; }
        public string BusinessLicense1 { get; set; }
        public string BusinessLicense2 { get; set; }
        #endregion
       
        public string InvoiceType { get; set; }
        public string InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        #region Customer Detials
        public string SupplierName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string CityState { get; set; }
        public string Phone { get; set; }
        public string TaxNumber { get; set; }
        public string Licence1 { get; set; }
        public string Licence2 { get; set; }
        
        #endregion

        #region totals
        /// <summary>
        /// The six totals are independent strings, and none of them is computed from InvoiceItems.
        /// </summary>
        public string ItemTotal { get; set; }
        public string BillDiscount { get; set; }
        public string RoundOff { get; set; }
        public string ItemDiscountTotal { get; set; }
        public string ItemTaxTotal { get; set; }
        public string BillTotal { get; set; }
        #endregion

        public string AmountFormat { get; set; }
        public string Narration { get; set; }
        
        public int ItemCount { get; set; }
        public decimal TotalOfExpences { get; set; }
        /// <summary>
        /// ShowBatch and ShowExpiry are only flags; the item rows still carry BatchNumber and
        /// ExpDate either way.
        /// </summary>
        public bool ShowBatch { get; set; }
        public bool ShowExpiry { get; set; }
        
        #region PlainText
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        #endregion

        #region Collection
        /// <summary>
        /// InvoiceItems is null until assigned, and ItemCount is not tied to its Count.
        /// </summary>
        public List<PurchaseReturnInvoiceDetailEntity> InvoiceItems { get; set; }
        #endregion

    }
}

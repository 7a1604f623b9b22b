/*
 * Carries one API result for a sale: the e-invoice IRN, its acknowledgement and signed data, any
 * e-way bill number and dates, and the status text of each call.
 */
using System;

namespace RenneLia.BAL.GSTAPI.Integration
{
  public class GSTEInvoiceResponseEntity
    {
        public Guid SalesId { get; set; }
        public string SignedInvoice { get; set; }
        public string SignedQRCode { get; set; }
        public string Einvoice_Irn { get; set; }
        public string Einvoice_AckNo { get; set; }
        /// <summary>
        /// It is not nullable, so an entity from a failed call holds DateTime.MinValue.
        /// </summary>
        public DateTime Einvoice_AckDt { get; set; }
        public string Status { get; set; }
        public string Eway_Number { get; set; }
        public DateTime? Eway_Date { get; set; }
        public DateTime? Eway_Validtill { get; set; }
        public string Remarks { get; set; }
        public string Einvoice_Status { get; set; }
        public string Einvoice_StatusDesc { get; set; }
        /// <summary>
        /// "1" marks that an e-way bill number was issued or loaded.
        /// </summary>
        public string EWay_Status { get; set; }
        public string Eway_StatusDesc { get; set; }
    }
}

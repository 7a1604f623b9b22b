/*
 * A flat record that holds everything for one e-way bill line: the source document, the buyer's
 * address, one product with its quantity and tax split, and the transport details. Document and
 * buyer fields sit beside the product fields, so a document with several products repeats its
 * header values on each record.
 */
using System;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class EWayBillEntity
    {
        public string EWayBillSupplyType { get; set; }
        public short SubType { get; set; }
        public string DocType { get; set; }
        public decimal InvoiceValue { get; set; }
        public string DocNumber { get; set; }
        public DateTime DocDate { get; set; }


        public string BuyerName { get; set; }
        public string BuyerGSTIN { get; set; }
        public string BuyerAddress1 { get; set; }
        public string BuyerAddress2 { get; set; }
        public string BuyerCity { get; set; }
        public string BuyerPin { get; set; }
        public string BuyerState { get; set; }


        public string ProductName { get; set; }
        public string Description { get; set; }
        public string HSNCode { get; set; }
        public string UnitName { get; set; }
        public decimal Quantity { get; set; }
        public decimal AssessValue { get; set; }
        /// <summary>
        /// Nullable, so an item with no rate is kept apart from one taxed at zero.
        /// </summary>
        public decimal? TaxRate { get; set; }
        public decimal CGSTAmount { get; set; }
        public decimal SGSTAmount { get; set; }
        public decimal IGSTAmount { get; set; }
        public decimal CessAmount { get; set; }
        public decimal BillTotal { get; set; }


        public short TransportMode { get; set; }
        /// <summary>
        /// Distance and TransportDate are nullable, so a record can leave either one unset, while
        /// TransportMode is a plain short that defaults to 0.
        /// </summary>
        public decimal? Distance { get; set; }
        public string TransportName { get; set; }
        public string TransportId { get; set; }
        public DateTime? TransportDate { get; set; }
        public string VehicleNumber { get; set; }
        /// <summary>
        /// A plain flag on the record, set apart from the CGST, SGST and IGST amounts and not
        /// derived from them.
        /// </summary>
        public bool IsInterstate { get; set; }

        public short ParentVoucherTypeId { get; set; }
    }
}

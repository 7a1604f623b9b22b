/*
 * Carries one sales invoice into the e-invoice integration as plain data: a header class with
 * buyer details and invoice totals, a list of line classes, and an optional transport class. The
 * classes hold no logic, so whether the header totals agree with the line amounts depends entirely
 * on whoever fills them.
 */
using System;
using System.Collections.Generic;
namespace RenneLia.BAL.GSTAPI.Integration
{
    /// <summary>
    /// One sales invoice as the e-invoice request is built from it: buyer, totals, product lines
    /// and, when the e-way bill is made with the IRN, the transport details.
    /// </summary>
    public class APISalesEntity
    {
        /// <summary>
        /// The invoice key is a Guid. The invoice number and date beside it are ordinary values
        /// with no checks.
        /// </summary>
        public Guid SalesId { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string CustomerName { get; set; }
        public string TaxNumber { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// PinCode and StateCode are strings here, while APIEwayBillJSONEntity uses int for the
        /// matching fields. Moving a value from one to the other needs a conversion.
        /// </summary>
        public string PinCode { get; set; }
        public string StateCode { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// The header totals are independent properties. None of them is computed from
        /// SalesLineItems.
        /// </summary>
        public decimal AssessValue { get; set; }
        public decimal CGSTTotal { get; set; }
        public decimal SGSTTotal { get; set; }
        public decimal IGSTTotal { get; set; }
        public decimal CessTotal { get; set; }
        public decimal DiscountTotal { get; set; }
        public decimal OtherChargesTotal { get; set; }
        public decimal RoundOffTotal { get; set; }
        public decimal GrandTotal { get; set; }
        /// <summary>
        /// The class does not initialise this list, so it is null until a caller assigns one.
        /// </summary>
        public List<APISalesLineItemEntity> SalesLineItems { get; set; }
        /// <summary>
        /// Null, or with no TransportId, when no e-way bill is wanted with the invoice.
        /// </summary>
        public APIEwayDetailEntity EwayDetails { get; set; }
    }

    /// <summary>
    /// One invoice line. FreeQuantity is held apart from Quantity, and no amount here is derived
    /// from the others.
    /// </summary>
    public class APISalesLineItemEntity
    {
        public string ProductName { get; set; }
        public string HSNCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal FreeQuantity { get; set; }
        public string Unit { get; set; }
        public decimal Rate { get; set; }
        public decimal ItemAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal AssessValue { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal CGSTAmount { get; set; }
        public decimal SGSTAmount { get; set; }
        public decimal IGSTAmount { get; set; }
        public decimal CessPercentage { get; set; }
        public decimal CessAmount { get; set; }
        public decimal OtherChargeAmount { get; set; }
        public decimal TotalAmount { get; set; }
    }

    public class APIEwayDetailEntity
    {
        public string TransportId { get; set; }
        public string TransportName { get; set; }
        /// <summary>
        /// Distance is a decimal, while TransDistance in the e-way bill body is a string.
        /// </summary>
        public decimal Distance { get; set; }
        public string TransportDocNumber { get; set; }
        /// <summary>
        /// TransportDocDate is not nullable, so an unset value is DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime TransportDocDate { get; set; }
        public string VehicleNumber { get; set; }
        public string VehicleType { get; set; }
        public string TransportMode { get; set; }
    }
}

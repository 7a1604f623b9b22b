/*
 * One printed line item of a voucher, carrying its VoucherId and an int SeuenceNumber alongside
 * product identity, batch, unit and the rate, tax, discount and amount figures. It has no column
 * attributes and computes nothing, so each figure is printed as it was set.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class MultiVoucherProductPrintEntity
    {
        public System.Guid VoucherId { get; set; }
        public int SeuenceNumber { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public System.Guid ProductId { get; set; }
        public string HSNCode { get; set; }
        public string Description { get; set; }
        public string BatchNumber { get; set; }
        public string Unit { get; set; }
        public string QuantityFormat { get; set; }
        /// <summary>
        /// Nullable, so a line with no expiry date holds null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? ExpDate { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public decimal Rate { get; set; }
        public decimal MRP { get; set; }
        public decimal AssessValue { get; set; }
        /// <summary>
        /// The CGST, SGST and IGST amounts sit beside TaxAmount with no link between them in this
        /// class.
        /// </summary>
        public decimal CGSTAmount { get; set; }
        public decimal SGSTAmount { get; set; }
        public decimal IGSTAmount { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal DiscountPercentage { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal Amount { get; set; }
    }
}

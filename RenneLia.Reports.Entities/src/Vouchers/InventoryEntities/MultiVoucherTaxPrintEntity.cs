/*
 * One tax summary line for a voucher print, holding AssessValue, rate and tax amount keyed by
 * VoucherId, with no computation.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class MultiVoucherTaxPrintEntity
    {
        public System.Guid VoucherId { get; set; }
        public string Description { get; set; }
        public decimal AssessValue { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
    }
}

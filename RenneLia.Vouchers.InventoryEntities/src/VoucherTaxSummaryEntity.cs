using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One row of the tax summary shown for the invoice being entered: a line item with its taxable
    /// value and tax.
    /// </summary>
    public class VoucherTaxSummaryEntity
    {
        public decimal Amount { get; set; }
        public Guid BatchId { get; set; }
        public decimal Discount { get; set; }
        public decimal Price { get; set; }
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public decimal Quantity { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TaxAssessValue { get; set; }
        public decimal TaxPercentage { get; set; }
    }
}

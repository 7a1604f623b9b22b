/*
 * Holds one product ledger movement as plain data with no grid attributes. It records the year,
 * godown, voucher type and transaction it belongs to, a dated reference, and batch and product
 * ids. It also holds plain and bulk quantities, rates, amount, cost per quantity and a narration.
 */
using System;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class ProductLedgerReportSummaryEntity
    {
        public Guid Id { get; set; }
        public Guid YearId { get; set; }
        public Guid GodownId { get; set; }
        public Int16 VoucherTypeId { get; set; }
        public Guid TransactionId { get; set; }
        public DateTime ReferenceDated { get; set; }
        public string ReferenceNumber { get; set; }
        public Guid BatchId { get; set; }
        public Guid ProductId { get; set; }
        public decimal InwardQty { get; set; }
        public decimal OutwardQty { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// UnitId, BulkUnitId, the plain rates, MRP, Amount and ActualCostPerQty are nullable,
        /// while the bulk rates are not, so a missing bulk rate reads as zero.
        /// </summary>
        public Guid? UnitId { get; set; }
        public decimal? PurchaseRate { get; set; }
        public decimal? SalesRate { get; set; }
        public decimal? MRP { get; set; }
        public decimal BulkInwardQuantity { get; set; }
        public decimal BulkOutwardQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public Guid? BulkUnitId { get; set; }
        public decimal? Amount { get; set; }
        public decimal? ActualCostPerQty { get; set; }
        public string Narration { get; set; }
    }
}

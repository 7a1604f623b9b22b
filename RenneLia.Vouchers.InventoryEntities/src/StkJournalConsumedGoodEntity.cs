/*
 * Describes one consumed-goods row of a stock journal: the product, batch, godown, ledger,
 * quantity, rack, rate and amount, plus bulk-unit counterparts. Nothing here ties Amount to
 * Quantity times Rate; all values are stored as given.
 */
using System;
using RenneLia.BusinessEntities;
using RenneLia.Master.InventoryMasterEntities;


namespace RenneLia.Vouchers.InventoryEntities
{
    public class StkJournalConsumedGoodEntity
    {
        public Guid ProductId { get; set; }
        public Guid Id { get; set; }
        public Guid StockJournalId { get; set; }
        public Guid BatchId { get; set; }
        /// <summary>
        /// Nullable, unlike BatchId, so a row can have no godown.
        /// </summary>
        public Guid? GodownId { get; set; }
        public Guid ProductLedgerId { get; set; }
        public decimal Quantity { get; set; }
        public string Rack { get; set; }
        public decimal Amount { get; set; }
        public decimal Rate { get; set; }
        public decimal BulkQuantity { get; set; }
        public Guid? BulkUnitId { get; set; }
        public decimal BulkRate { get; set; }
        
        public GodownEntity Godown { get; set; }
        public ProductBatchEntity ProductBatch { get; set; }
    }
}

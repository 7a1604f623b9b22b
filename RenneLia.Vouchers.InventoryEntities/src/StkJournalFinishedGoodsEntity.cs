/*
 * Describes one finished-goods row of a stock journal. It holds the product and batch, with the
 * batch number and expiry, an optional colour, size and godown, the quantity, the prices, the
 * amount and the bulk-unit values. Each row links to its journal through StockJournalId. The class
 * has no logic, so Amount is not derived from Quantity and CostPrice here.
 */
using System;
using RenneLia.BusinessEntities;
using RenneLia.Master.InventoryMasterEntities;


namespace RenneLia.Vouchers.InventoryEntities
{
    public class StkJournalFinishedGoodsEntity
    {
        public Guid Id { get; set; }
        public Guid StockJournalId { get; set; }
        /// <summary>
        /// An int here, whereas StockJournalEntity.SerialNumber is a long.
        /// </summary>
        public int SerialNumber { get; set; }
        public Guid? GodownId { get; set; }
        public Guid ProductId { get; set; }
        public Guid BatchId { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? ExpDate { get; set; }
        public Guid? ColorId { get; set; }
        public Guid? SizeId { get; set; }
        public decimal Quantity { get; set; }
        public string Rack { get; set; }
        public decimal CostPrice { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal BulkQuantity { get; set; }
        public Guid? BulkUnitId { get; set; }
        public decimal BulkCostPrice { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal Amount { get; set; }

        public GodownEntity Godown { get; set; }
        public ProductBatchEntity ProductBatch { get; set; }
    }
}

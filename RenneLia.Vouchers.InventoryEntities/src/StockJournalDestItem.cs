using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Destination (produced) item of a saved stock journal template, named as well as identified.
    /// </summary>
    public class StockJournalDestItem
    {
        public Guid? GodownId { get; set; }
        public Guid BatchId { get; set; }
        public decimal Quantity { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? ExpDate { get; set; }
        public string GodownName { get; set; }
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public decimal Rate { get; set; }
    }
}

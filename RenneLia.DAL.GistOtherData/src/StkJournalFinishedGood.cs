/*
 * Holds one finished-goods line of a stock journal, with cost, sales and MRP prices, their bulk
 * counterparts and a serial number, plus references to its batch, godown, unit, parent journal and
 * product ledger entries.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    public class StkJournalFinishedGood
    {
        public StkJournalFinishedGood()
        {
            // An empty set rather than null, so ledger entries can be added to a new line
            // directly.
            this.ProductLedgers = new HashSet<ProductLedger>();
        }

        public System.Guid Id { get; set; }
        public System.Guid StockJournalId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public System.Guid BatchId { get; set; }
        public decimal Quantity { get; set; }
        public decimal CostPrice { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        public string Rack { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkCostPrice { get; set; }
        public decimal BulkSalesRate { get; set; }
        /// <summary>
        /// A plain int, so it reads 0 until set.
        /// </summary>
        public int SerialNumber { get; set; }
    
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual StockJournal StockJournal { get; set; }
    }
}

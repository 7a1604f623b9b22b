/*
 * Records one finished-goods row of a stock journal: batch, optional godown, quantity, cost and
 * sales rates, MRP, amount and rack, with ledger entries in a set that starts empty.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class StkJournalFinishedGood
    {
        public StkJournalFinishedGood()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid StockJournalId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public System.Guid BatchId { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// Unlike the consumed row, it keeps separate CostPrice, SalesRate and MRP instead of one
        /// Rate, and Amount is stored rather than derived from them.
        /// </summary>
        public decimal CostPrice { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        public string Rack { get; set; }
    
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual StockJournal StockJournal { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}

/*
 * Records one consumed-goods row of a stock journal: batch, optional godown, quantity, rate,
 * amount and rack, with ledger entries in a set that starts empty.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class StkJournalConsumedGood
    {
        public StkJournalConsumedGood()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid StockJournalId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// Amount is stored next to Quantity and Rate rather than computed from them, so an edit to
        /// either has to update it.
        /// </summary>
        public decimal Amount { get; set; }
        public string Rack { get; set; }
        public decimal Rate { get; set; }
    
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual StockJournal StockJournal { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}

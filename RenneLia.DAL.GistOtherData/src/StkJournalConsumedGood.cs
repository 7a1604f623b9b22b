/*
 * Holds one consumed-goods line of a stock journal: Guid keys, decimal quantities, rates and
 * amounts, and references to its batch, godown, unit, parent journal and product ledger entries.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    public class StkJournalConsumedGood
    {
        public StkJournalConsumedGood()
        {
            // Starting with an empty set gives a new line a ledger collection to add to rather
            // than null.
            this.ProductLedgers = new HashSet<ProductLedger>();
        }

        public System.Guid Id { get; set; }
        public System.Guid StockJournalId { get; set; }
        public System.Guid BatchId { get; set; }
        /// <summary>
        /// Nullable, so a line may name no godown, unlike the required batch and journal ids.
        /// </summary>
        public Nullable<System.Guid> GodownId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Amount { get; set; }
        public string Rack { get; set; }
        public decimal Rate { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkRate { get; set; }
    
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual StockJournal StockJournal { get; set; }
    }
}

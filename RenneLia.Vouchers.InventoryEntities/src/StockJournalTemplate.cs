/*
 * Groups a named stock journal template with lists of source and destination items. Both lists
 * stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class StockJournalTemplate
    {
        public Guid StkJournalId { get; set; }
        public string TemplateName { get; set; }
        public List<StockJrounalSourceItem> SourceItems { get; set; }
        public List<StockJournalDestItem> DestItems { get; set; }
    }

    public class StockJrounalSourceItem
    {
        public Guid BatchId { get; set; }
        public Guid ProductId { get; set; }
        /// <summary>
        /// Unlike the journal row classes, this GodownId is not nullable, so every source item
        /// carries a godown Guid, which is Guid.Empty if never set.
        /// </summary>
        public Guid GodownId { get; set; }
        public string GodownName { get; set; }
        public string ProductName { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? ExpDate { get; set; }
        public decimal Quantity { get; set; }
        public decimal Rate { get; set; }
        public decimal Amount { get; set; }
    }
}

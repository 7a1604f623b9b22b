namespace RenneLia.Reports.Rdlc.Invoices.StkJournalSource
{
    using System;

    /// <summary>
    /// One consumed-goods line of a printed stock journal (data set DataSetStkJournalSource).
    /// </summary>
    public class StockJournalSourceEntity
    {
        public Guid Id { get; set; }

        public string ProductName { get; set; }

        public string BatchNumber { get; set; }

        public DateTime? ExpDate { get; set; }

        public string GodownName { get; set; }

        public decimal Quantity { get; set; }

        public decimal Rate { get; set; }

        public decimal Amount { get; set; }
    }
}

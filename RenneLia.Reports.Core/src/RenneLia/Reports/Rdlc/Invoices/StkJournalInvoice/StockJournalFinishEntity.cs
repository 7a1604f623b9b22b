namespace RenneLia.Reports.Rdlc.Invoices.StkJournalFinish
{
    using System;

    /// <summary>
    /// One finished-goods line of a printed stock journal (data set DataSetStkJournalFinish).
    /// </summary>
    public class StockJournalFinishEntity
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

namespace RenneLia.Reports.Rdlc.Invoices.StkJournalInvoice
{
    using System;

    /// <summary>
    /// The single header row of a printed stock journal (data set DataSetStkJournal).
    /// </summary>
    public class StockJournalInvoiceEntity
    {
        public Guid StockJournalId { get; set; }

        public DateTime Dated { get; set; }

        public string ReferenceNumber { get; set; }

        public string VoucherType { get; set; }

        public string StockJournalType { get; set; }

        public string Narration { get; set; }

        public string HeaderText { get; set; }

        public string FooterText { get; set; }

        public string BusinessName { get; set; }

        public string BusinessAddress1 { get; set; }

        public string BusinessAddress2 { get; set; }

        public string BusinessEmail { get; set; }

        public string BusinessPhone { get; set; }

        public string BusinessLicense1 { get; set; }

        public string BusinessLicense2 { get; set; }

        public string BusinessCST { get; set; }

        public string BusinessVAT { get; set; }

        public string BusinessTin { get; set; }

        public string BusinessPAN { get; set; }
    }
}

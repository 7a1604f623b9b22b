namespace RenneLia.Reports.OrderInvoice
{
    using System;

    /// <summary>
    /// One printed line of a sales order.
    /// </summary>
    public class SalesOrderPrintLineItemEntity
    {
        public string ProductName { get; set; }

        public decimal Quantity { get; set; }

        public string Unit { get; set; }

        public decimal Rate { get; set; }

        public decimal TaxPercentage { get; set; }

        public decimal Amount { get; set; }

        public string Narration { get; set; }
    }
}

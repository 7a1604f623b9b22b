namespace RenneLia.Reports.OrderInvoice
{
    using System;

    /// <summary>
    /// One printed line of a purchase order.
    /// </summary>
    public class PurchaseOrderPrintLineItemEntity
    {
        public string ProductName { get; set; }

        public decimal Quantity { get; set; }

        public decimal Rate { get; set; }

        public decimal TaxPercentage { get; set; }

        public decimal Amount { get; set; }

        public string Narration { get; set; }
    }
}

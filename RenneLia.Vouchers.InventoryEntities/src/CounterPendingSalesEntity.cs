/*
 * Holds a sale's id, number, date and total next to the counter and customer names as text, with
 * settable properties and no logic.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// An unpaid counter sale, listed for collection.
    /// </summary>
    public class CounterPendingSalesEntity
    {
        public Guid SalesId { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public Guid CustomerId { get; set; }
        public string CounterName { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// Status is free text, and this class enforces no fixed set of values.
        /// </summary>
        public string Status { get; set; }
        public decimal TotalAmount { get; set; }
    }
}

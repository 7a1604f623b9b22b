/*
 * Holds one product's reorder data as plain properties; any comparison of CurrentStock with
 * ReorderLevel, or use of TaxPercentage, is left to the code that reads it.
 */
using System;

namespace RenneLia.Order.OrderEntities
{
    public class PurchaseReOrderProductEntity
    {
        public Guid ProductId { get; set; }
        public String ProductCode { get; set; }
        public String ProductName { get; set; }
        public Decimal Quantity { get; set; }
        public Decimal Rate { get; set; }
        public Decimal ReorderLevel { get; set; }
        public Decimal CurrentStock { get; set; }
        public Decimal TaxPercentage { get; set; }
        public String QuantityFormat { get; set; }
    }
}

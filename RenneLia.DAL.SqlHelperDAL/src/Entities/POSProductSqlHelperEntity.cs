using System;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A product batch found by the till search. The first group of values comes from the
    /// database; Quantity and the amounts are worked out by the till for the line it sells.
    /// SerialId is set only for rows found by serial number.
    /// </summary>
    public class POSProductSqlHelperEntity
    {
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public Guid BatchId { get; set; }
        public string BatchNumber { get; set; }
        public Guid? SerialId { get; set; }
        public short TaxTypeId { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal DiscountPercentage { get; set; }
        public DateTime? ExpDate { get; set; }
        public decimal MRP { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public string QuantityFormat { get; set; }

        public decimal Quantity { get; set; }
        public decimal BasicAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TotalAmount { get; set; }
    }
}

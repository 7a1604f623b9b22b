using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// A repair item not yet returned, listed with its buyer and product.
    /// </summary>
    public class PendingRepaireEntity
    {
        public string BuyerName { get; set; }
        public DateTime DueDate { get; set; }
        public Guid Id { get; set; }
        public string ProductName { get; set; }
        public DateTime ReceiveDate { get; set; }
        public decimal ReceiveQuantity { get; set; }
        public string ReferenceNumber { get; set; }
        public string Remark { get; set; }
        public decimal? RepaireCharges { get; set; }
        public decimal? RepaireQuantity { get; set; }
    }
}

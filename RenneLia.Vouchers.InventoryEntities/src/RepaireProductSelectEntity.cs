using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// A sold item offered for selection on a repair receipt, with its sale and warranty.
    /// </summary>
    public class RepaireProductSelectEntity
    {
        public Guid BatchId { get; set; }
        public string BatchNumber { get; set; }
        public string InvoiceNo { get; set; }
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public DateTime SoldDate { get; set; }
        public decimal SoldQuantity { get; set; }
        public decimal WarrantyDuration { get; set; }
    }
}

using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// A pending purchase order of a supplier, offered while entering a purchase.
    /// </summary>
    public class PurchaseOrderNumberEntity
    {
        public Guid OrderId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public string OrderNumber { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime? DueDate { get; set; }
        public decimal OrderValue { get; set; }
        public short StatusId { get; set; }
        public string Status { get; set; }
        public Guid UserId { get; set; }
    }
}

using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// A pending sales order or delivery challan of a customer, offered for billing; IsChallan
    /// tells which.
    /// </summary>
    public class SalesOrderChallanNumberEntity
    {
        public Guid BusinessId { get; set; }
        public DateTime Dated { get; set; }
        public DateTime? DueDate { get; set; }
        public bool IsChallan { get; set; }
        public string RefNumber { get; set; }
        public string Status { get; set; }
        public short StatusId { get; set; }
        public decimal TotalValue { get; set; }
        public Guid UniqueId { get; set; }
        public Guid UserId { get; set; }
        public Guid YearId { get; set; }
    }
}

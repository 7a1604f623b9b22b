using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One item received for repair, with its due date and repair outcome.
    /// </summary>
    public class RepaireLineItemEntity
    {
        public Guid Id { get; set; }
        public Guid BatchId { get; set; }
        public decimal Quantity { get; set; }
        public DateTime DueDate { get; set; }
        public string Remark { get; set; }
        public bool IsRepaired { get; set; }
        public short? RepaireTypeId { get; set; }
        public decimal? RepaireCharges { get; set; }
        public DateTime? RepaireDate { get; set; }
        public decimal? RepaireQuantity { get; set; }
        public string FinalRepaireRemark { get; set; }
    }
}

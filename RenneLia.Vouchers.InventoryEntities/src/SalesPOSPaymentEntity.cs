using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One payment row of a point-of-sale invoice, naming the account it was paid into.
    /// </summary>
    public class SalesPOSPaymentEntity
    {
        public Guid SalesId { get; set; }
        public short PayModeId { get; set; }
        public int SequenceNumber { get; set; }
        public Guid AccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime? ReferenceDate { get; set; }
        public decimal AmountPaid { get; set; }
        public string AccountName { get; set; }
    }
}

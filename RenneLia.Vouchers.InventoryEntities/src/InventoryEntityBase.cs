using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Base for inventory voucher data classes, carrying the user, business and financial-year ids
    /// that scope each record.
    /// </summary>
    public class InventoryEntityBase
    {
        public Guid BusinessId { get; set; }
        public Guid UserId { get; set; }
        public Guid YearId { get; set; }
    }
}

using System;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// The defaults the till posts its sales with.
    /// </summary>
    public class POSConfigSqlHelperEntiry
    {
        public Guid GodownId { get; set; }
        public Guid SalesAccountId { get; set; }
        public Guid CashAccountId { get; set; }
        public short VoucherTypeId { get; set; }
    }
}

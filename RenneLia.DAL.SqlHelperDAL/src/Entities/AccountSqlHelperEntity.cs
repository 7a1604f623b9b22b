using System;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// An account offered in the account pick lists (name, city, first address line).
    /// </summary>
    public class AccountSqlHelperEntity
    {
        public Guid AccountId { get; set; }
        public string AccountName { get; set; }
        public short AccountTypeId { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
    }
}

/*
 * Lookup entity that pairs a short id with a name; its constructor starts an empty Accounts set
 * for the accounts of that type.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System.Collections.Generic;
    
    public class AccountType
    {

        public AccountType()
        {
            this.Accounts = new HashSet<Account>();
        }
    
        public short AccountTypeId { get; set; }
        public string AccountTypeName { get; set; }
    
        public virtual ICollection<Account> Accounts { get; set; }
    }
}

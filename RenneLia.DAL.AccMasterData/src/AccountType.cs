/*
 * A lookup of account types with a short key and a name. Accounts refer to it through
 * AccountTypeId.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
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

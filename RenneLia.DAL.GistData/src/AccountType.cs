/*
 * Names one kind of account by a short id and gathers the accounts of that type, with the set
 * starting empty.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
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

/*
 * Pairs a short AccountTypeId with a name and lists the accounts of that type. The constructor
 * starts that list as an empty HashSet.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class AccountType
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

/*
 * Describes an account group within a business that can sit under a parent group and hold member
 * accounts. ParentGroupid and ParentBusinessId name the parent by key, AccountGroup1 holds a
 * single AccountGroup reference, and AccountGroups1 collects AccountGroup objects. The constructor
 * starts AccountGroups1 and Accounts as empty HashSets and leaves AccountGroup1 null. Nothing here
 * keeps the keys and references consistent or checks that a group is not its own ancestor.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class AccountGroup
    {
        public AccountGroup()
        {
            this.AccountGroups1 = new HashSet<AccountGroup>();
            this.Accounts = new HashSet<Account>();
        }

        public System.Guid GroupId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GroupName { get; set; }
        public Nullable<System.Guid> ParentGroupid { get; set; }
        public Nullable<System.Guid> ParentBusinessId { get; set; }
        public bool IsMainHead { get; set; }
        public Nullable<short> SystemDefinedId { get; set; }
        public Nullable<bool> AllowSubGroup { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual ICollection<AccountGroup> AccountGroups1 { get; set; }
        public virtual AccountGroup AccountGroup1 { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
    }
}

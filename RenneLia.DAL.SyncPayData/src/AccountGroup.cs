/*
 * Account group entity that can form a tree. Each group belongs to a business, can refer to
 * another group through ParentGroupid, and lists its child groups and the accounts filed under it.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    using System.Collections.Generic;
    
    public class AccountGroup
    {
        public AccountGroup()
        {
            this.AccountGroups1 = new HashSet<AccountGroup>();
            this.Accounts = new HashSet<Account>();
        }
    
        public System.Guid GroupId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// ParentGroupid is nullable, so a group can exist with no parent group.
        /// </summary>
        public Nullable<System.Guid> ParentGroupid { get; set; }
        public Nullable<System.Guid> ParentBusinessId { get; set; }
        public bool IsMainHead { get; set; }
        public Nullable<short> SystemDefinedId { get; set; }
        public Nullable<bool> AllowSubGroup { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        /// <summary>
        /// AccountGroups1 and AccountGroup1 are the collection end and single end of a
        /// self-reference on AccountGroup; the constructor fills in only the collection end.
        /// </summary>
        public virtual ICollection<AccountGroup> AccountGroups1 { get; set; }
        public virtual AccountGroup AccountGroup1 { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

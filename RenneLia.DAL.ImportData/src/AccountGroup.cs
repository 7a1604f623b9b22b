/*
 * Holds one account group row that links to its own type, so groups can relate to other groups as
 * well as to Account rows through Accounts.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.ImportData.ImportEntities
{
    public class AccountGroup
    {
        /// <summary>
        /// Both collections start empty, so a new group reports no related groups or accounts
        /// rather than null.
        /// </summary>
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
    
        /// <summary>
        /// AccountGroups1 (many) and AccountGroup1 (one) are both typed AccountGroup, so loading
        /// either one walks from group to group.
        /// </summary>
        public virtual ICollection<AccountGroup> AccountGroups1 { get; set; }
        public virtual AccountGroup AccountGroup1 { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
    }
}

/*
 * Represents an account group within a business. A group can contain accounts and can link to
 * other groups of its own type.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class AccountGroup
    {
        /// <summary>
        /// Seeds both collections with empty sets. AccountGroup1 and BusinessConfiguration stay
        /// null until assigned.
        /// </summary>
        public AccountGroup()
        {
            this.AccountGroups1 = new HashSet<AccountGroup>();
            this.Accounts = new HashSet<Account>();
        }
    
        public System.Guid GroupId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// ParentGroupid and ParentBusinessId are plain nullable values. This class does not tie
        /// them to AccountGroup1 or AccountGroups1.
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
        /// A collection and a single reference of the same type give the self-link in both
        /// directions. The names alone do not say which side is the parent.
        /// </summary>
        public virtual ICollection<AccountGroup> AccountGroups1 { get; set; }
        public virtual AccountGroup AccountGroup1 { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

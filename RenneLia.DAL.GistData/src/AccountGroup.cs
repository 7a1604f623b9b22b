/*
 * Describes an account group within a business that can nest under another: ParentGroupid and
 * ParentBusinessId give the parent's ids. AccountGroup1 and AccountGroups1 are the
 * self-referencing single and collection properties. Accounts collects accounts of the group, and
 * BudgetLineItems collects budget lines aimed at it.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class AccountGroup
    {
        /// <summary>
        /// Starts all three collections as empty sets, so a new group has no children, accounts or
        /// budget lines rather than null.
        /// </summary>
        public AccountGroup()
        {
            this.BudgetLineItems = new HashSet<BudgetLineItem>();
            this.AccountGroups1 = new HashSet<AccountGroup>();
            this.Accounts = new HashSet<Account>();
        }
    
        public System.Guid GroupId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Null ParentGroupid leaves the group with no parent id.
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
    
        public virtual ICollection<BudgetLineItem> BudgetLineItems { get; set; }
        public virtual ICollection<AccountGroup> AccountGroups1 { get; set; }
        public virtual AccountGroup AccountGroup1 { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

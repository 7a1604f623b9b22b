/*
 * Represents an account group owned by a business that may name a parent group by id. It holds a
 * reference to one other AccountGroup, a set of AccountGroups and the Accounts placed in it, and
 * the constructor creates both sets empty.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class AccountGroup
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
        /// Nullable, so a group without a parent id reads as null; ParentGroupid and AccountGroup1
        /// are separate properties, and this class does not keep them in step.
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
    
        public virtual ICollection<AccountGroup> AccountGroups1 { get; set; }
        public virtual AccountGroup AccountGroup1 { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

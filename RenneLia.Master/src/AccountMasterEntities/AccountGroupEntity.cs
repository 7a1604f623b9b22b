/*
 * Describes one account group with its name, optional parent group and parent business, audit
 * fields, and a collection of the same type, which lets group objects nest inside one another.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.AccountMasterEntities
{
    public class AccountGroupEntity : AccountBaseEntity
    {
        public Guid GroupId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Nullable, so a group can have no parent group id.
        /// </summary>
        public Guid? ParentGroupid { get; set; }
        public Guid? ParentBusinessId { get; set; }
        public bool IsMainHead { get; set; }
        public short? SystemDefinedId { get; set; }
        public bool? AllowSubGroup { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public String ParentGroupName { get; set; }
        public ICollection<AccountGroupEntity> AccountGroups1 { get; set; }
    }
}

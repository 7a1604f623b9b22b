/*
 * One account group row with an optional parent id, parent and head names, a head code, a
 * main-head flag and a system-defined id. The constructor starts its accounts set empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class SystemAccountGroup
    {
        public SystemAccountGroup()
        {
            this.SystemAccounts = new HashSet<SystemAccount>();
        }

        public System.Guid GroupId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// A null ParentGroupId means that no parent id is stored for this group.
        /// </summary>
        public Nullable<System.Guid> ParentGroupId { get; set; }
        public string ParentName { get; set; }
        public short HeadCode { get; set; }
        public string HeadName { get; set; }
        public bool IsMainHead { get; set; }
        public short SystemDefinedId { get; set; }

        public virtual ICollection<SystemAccount> SystemAccounts { get; set; }
    }
}

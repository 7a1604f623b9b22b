/*
 * Describes a built-in account group and the SystemAccounts under it. A group can point at a
 * parent through the optional ParentGroupId.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    using System.Collections.Generic;
    
    public class SystemAccountGroup
    {
        public SystemAccountGroup()
        {
            // SystemAccounts starts as an empty HashSet, so a new group can take accounts without
            // a null check.
            this.SystemAccounts = new HashSet<SystemAccount>();
        }
    
        public System.Guid GroupId { get; set; }
        public string GroupName { get; set; }
        public Nullable<System.Guid> ParentGroupId { get; set; }
        /// <summary>
        /// ParentName is stored beside ParentGroupId, and nothing here keeps it in step with the
        /// parent's GroupName.
        /// </summary>
        public string ParentName { get; set; }
        public short HeadCode { get; set; }
        public string HeadName { get; set; }
        public bool IsMainHead { get; set; }
        public short SystemDefinedId { get; set; }
    
        public virtual ICollection<SystemAccount> SystemAccounts { get; set; }
    }
}

/*
 * Describes a kind of business with a name, a description and an active flag, and lists the
 * businesses of that type and its system accounts.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class BusinessType
    {
        /// <summary>
        /// Both sets start empty, so items can be added to a new instance without a null check.
        /// </summary>
        public BusinessType()
        {
            this.BusinessConfigurations = new HashSet<BusinessConfiguration>();
            this.SystemAccounts = new HashSet<SystemAccount>();
        }
    
        public short BusinessTypeId { get; set; }
        public string BusinessTypeName { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    
        public virtual ICollection<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual ICollection<SystemAccount> SystemAccounts { get; set; }
    }
}

/*
 * Describes a business type by id, name, description and active flag, and lists the businesses and
 * system accounts tied to it. The constructor seeds both collections with empty sets.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class BusinessType
    {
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

/*
 * Holds installation-level data: a short Id, a SystemKey Guid, the install date and a version
 * string, with collections of business configurations and divisions that the constructor seeds
 * empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class Configuration
    {
        public Configuration()
        {
            this.BusinessConfigurations = new HashSet<BusinessConfiguration>();
            this.Divisions = new HashSet<Division>();
        }
    
        public short Id { get; set; }
        public System.Guid SystemKey { get; set; }
        public System.DateTime InstallDate { get; set; }
        public string Version { get; set; }
    
        public virtual ICollection<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual ICollection<Division> Divisions { get; set; }
    }
}

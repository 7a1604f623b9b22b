/*
 * Holds one system installation's Guid key, install date and version, with the businesses and
 * divisions under it and a single chat user reference.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class Configuration
    {
        /// <summary>
        /// Only the two sets are initialized here. ChatUser stays null until it is assigned.
        /// </summary>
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
        public virtual ChatUser ChatUser { get; set; }
        public virtual ICollection<Division> Divisions { get; set; }
    }
}

/*
 * Describes a state with an optional country, and holds the business configurations and per-state
 * tax classes that refer to it.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    using System.Collections.Generic;
    
    public class State
    {
        /// <summary>
        /// Both collections start as empty HashSets, so a new State can take items at once instead
        /// of holding null.
        /// </summary>
        public State()
        {
            this.BusinessConfigurations = new HashSet<BusinessConfiguration>();
            this.StateTaxClasses = new HashSet<StateTaxClass>();
        }
    
        public int StateId { get; set; }
        public Nullable<short> CountryId { get; set; }
        public string StateName { get; set; }
        public string Code { get; set; }
    
        public virtual ICollection<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual Country Country { get; set; }
        public virtual ICollection<StateTaxClass> StateTaxClasses { get; set; }
    }
}

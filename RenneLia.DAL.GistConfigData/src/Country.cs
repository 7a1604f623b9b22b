/*
 * Country entity for Entity Framework: a short-keyed named country with a default currency id.
 * Each country links to many business configurations and many states.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System.Collections.Generic;
    
    public class Country
    {
        public Country()
        {
            // Both collections start as empty sets, so children can be added to a new Country
            // without a null check.
            this.BusinessConfigurations = new HashSet<BusinessConfiguration>();
            this.States = new HashSet<State>();
        }
    
        public short CountryId { get; set; }
        public string CountryName { get; set; }
        public short DefaultCurrencyId { get; set; }
    
        public virtual ICollection<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual ICollection<State> States { get; set; }
    }
}

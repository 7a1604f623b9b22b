/*
 * Names a country and links it to its default currency, states, businesses and account mailing
 * addresses. DefaultCurrencyId has the same short type as Currency.CurrencyId.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class Country
    {
        /// <summary>
        /// The collections start empty. The Currency reference stays null until it is assigned.
        /// </summary>
        public Country()
        {
            this.AccountMailingAddresses = new HashSet<AccountMailingAddress>();
            this.BusinessConfigurations = new HashSet<BusinessConfiguration>();
            this.States = new HashSet<State>();
        }
    
        public short CountryId { get; set; }
        public string CountryName { get; set; }
        public short DefaultCurrencyId { get; set; }
    
        public virtual ICollection<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public virtual ICollection<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual Currency Currency { get; set; }
        public virtual ICollection<State> States { get; set; }
    }
}

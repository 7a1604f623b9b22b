/*
 * A lookup of countries with a short key, a name and a required default currency id, which points
 * to Currency. Addresses and states point back to it, and the constructor starts those collections
 * empty.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System.Collections.Generic;
    
    public class Country
    {
        public Country()
        {
            this.AccountMailingAddresses = new HashSet<AccountMailingAddress>();
            this.States = new HashSet<State>();
            this.AccountShipAddresses = new HashSet<AccountShipAddress>();
        }
    
        public short CountryId { get; set; }
        public string CountryName { get; set; }
        public short DefaultCurrencyId { get; set; }
    
        public virtual ICollection<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public virtual ICollection<State> States { get; set; }
        public virtual Currency Currency { get; set; }
        public virtual ICollection<AccountShipAddress> AccountShipAddresses { get; set; }
    }
}

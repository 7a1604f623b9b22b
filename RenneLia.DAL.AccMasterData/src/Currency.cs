/*
 * A lookup of currencies with a short key, a full name, a short name and a loose-currency name.
 * Accounts and countries refer to it through their currency ids.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System.Collections.Generic;
    
    public class Currency
    {
        public Currency()
        {
            this.Accounts = new HashSet<Account>();
            this.Countries = new HashSet<Country>();
        }
    
        public short CurrencyId { get; set; }
        public string CurrencyName { get; set; }
        public string ShortName { get; set; }
        public string LooseCurrencyName { get; set; }
    
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual ICollection<Country> Countries { get; set; }
    }
}

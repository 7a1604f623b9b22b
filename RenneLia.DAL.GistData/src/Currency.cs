/*
 * Names a currency with a short form and lists the accounts and countries that use it.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class Currency
    {
        /// <summary>
        /// Both sets start empty, so items can be added without a null check.
        /// </summary>
        public Currency()
        {
            this.Accounts = new HashSet<Account>();
            this.Countries = new HashSet<Country>();
        }
    
        public short CurrencyId { get; set; }
        public string CurrencyName { get; set; }
        public string ShortName { get; set; }
    
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual ICollection<Country> Countries { get; set; }
    }
}

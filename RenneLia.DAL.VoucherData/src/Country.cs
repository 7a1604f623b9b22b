/*
 * Lists a country with its default currency id and collects the mailing addresses and states that
 * refer to it. Both collections start as empty HashSets.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class Country
    {
        public Country()
        {
            this.AccountMailingAddresses = new HashSet<AccountMailingAddress>();
            this.States = new HashSet<State>();
        }

        public short CountryId { get; set; }
        public string CountryName { get; set; }
        /// <summary>
        /// A bare short with no navigation reference, so nothing here checks it against any
        /// currency.
        /// </summary>
        public short DefaultCurrencyId { get; set; }
    
        public virtual ICollection<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public virtual ICollection<State> States { get; set; }
    }
}

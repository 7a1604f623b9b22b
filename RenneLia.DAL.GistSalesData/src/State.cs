/*
 * Holds a state with an int id, an optional country id, a name and a code. It links to the account
 * mailing addresses, business configurations and two separate sets of sales account addresses that
 * refer to it.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class State
    {
        public State()
        {
            AccountMailingAddresses = new HashSet<AccountMailingAddress>();
            BusinessConfigurations = new HashSet<BusinessConfiguration>();
            SalesAccountAddresses = new HashSet<SalesAccountAddress>();
            // SalesAccountAddresses1 is a separate set from SalesAccountAddresses. An address
            // added to one does not appear in the other.
            SalesAccountAddresses1 = new HashSet<SalesAccountAddress>();
        }

        public int StateId { get; set; }
        /// <summary>
        /// CountryId is nullable, so a state may have no country.
        /// </summary>
        public short? CountryId { get; set; }
        public string StateName { get; set; }
        public string Code { get; set; }

        public virtual ICollection<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public virtual ICollection<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses1 { get; set; }
    }
}

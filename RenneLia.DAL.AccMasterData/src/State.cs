/*
 * A lookup of states with an int key, an optional country, a name and a code. Mailing and shipping
 * addresses point to it through StateId, and the constructor starts those collections empty.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    using System.Collections.Generic;
    
    public class State
    {
        public State()
        {
            this.AccountMailingAddresses = new HashSet<AccountMailingAddress>();
            this.AccountShipAddresses = new HashSet<AccountShipAddress>();
        }
    
        public int StateId { get; set; }
        public Nullable<short> CountryId { get; set; }
        public string StateName { get; set; }
        public string Code { get; set; }
    
        public virtual ICollection<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public virtual Country Country { get; set; }
        public virtual ICollection<AccountShipAddress> AccountShipAddresses { get; set; }
    }
}

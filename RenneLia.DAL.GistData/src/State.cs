/*
 * Names a state under an optional country and gathers the rows that refer to it, mailing, purchase
 * and sales addresses, businesses, cities and tax classes, in sets the constructor starts empty.
 * StateId is an int while CountryId is a nullable short, so a state may have no country.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class State
    {
        public State()
        {
            // All six sets are created here so a new State can be enumerated or added to without a
            // null check.
            this.AccountMailingAddresses = new HashSet<AccountMailingAddress>();
            this.BusinessConfigurations = new HashSet<BusinessConfiguration>();
            this.Cities = new HashSet<City>();
            this.PurchaseAccountAddresses = new HashSet<PurchaseAccountAddress>();
            this.SalesAccountAddresses = new HashSet<SalesAccountAddress>();
            this.StateTaxClasses = new HashSet<StateTaxClass>();
        }
    
        public int StateId { get; set; }
        public Nullable<short> CountryId { get; set; }
        public string StateName { get; set; }
    
        public virtual ICollection<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public virtual ICollection<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual ICollection<City> Cities { get; set; }
        public virtual Country Country { get; set; }
        public virtual ICollection<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public virtual ICollection<StateTaxClass> StateTaxClasses { get; set; }
    }
}

/*
 * Represents a state, keyed by an int StateId with an optional short CountryId, a name and a code,
 * and exposes the business configurations and account address rows that point at it. The
 * constructor gives each of the ten collections an empty HashSet, so a newly created State can be
 * enumerated or added to without null checks.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class State
    {
        /// <summary>
        /// Each HashSet compares entries with the element type's equality, so adding the same
        /// instance twice keeps one copy; a setter can still replace any collection with null
        /// later.
        /// </summary>
        public State()
        {
            this.BusinessConfigurations = new HashSet<BusinessConfiguration>();
            this.AccountMailingAddresses = new HashSet<AccountMailingAddress>();
            this.PurchaseAccountAddresses = new HashSet<PurchaseAccountAddress>();
            this.PurchaseAccountAddresses1 = new HashSet<PurchaseAccountAddress>();
            this.PurchaseReturnAccountAddresses = new HashSet<PurchaseReturnAccountAddress>();
            this.PurchaseReturnAccountAddresses1 = new HashSet<PurchaseReturnAccountAddress>();
            this.SalesAccountAddresses = new HashSet<SalesAccountAddress>();
            this.SalesAccountAddresses1 = new HashSet<SalesAccountAddress>();
            this.SalesReturnAccountAddresses = new HashSet<SalesReturnAccountAddress>();
            this.SalesReturnAccountAddresses1 = new HashSet<SalesReturnAccountAddress>();
        }
    
        public int StateId { get; set; }
        public Nullable<short> CountryId { get; set; }
        public string StateName { get; set; }
        public string Code { get; set; }
    
        public virtual ICollection<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual ICollection<AccountMailingAddress> AccountMailingAddresses { get; set; }
        /// <summary>
        /// Each address type appears twice, with and without the 1 suffix, matching the two State
        /// references such an address holds, as SalesReturnAccountAddress does with State and
        /// ShipState. The names alone do not say which collection follows which reference.
        /// </summary>
        public virtual ICollection<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public virtual ICollection<PurchaseAccountAddress> PurchaseAccountAddresses1 { get; set; }
        public virtual ICollection<PurchaseReturnAccountAddress> PurchaseReturnAccountAddresses { get; set; }
        public virtual ICollection<PurchaseReturnAccountAddress> PurchaseReturnAccountAddresses1 { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses1 { get; set; }
        public virtual ICollection<SalesReturnAccountAddress> SalesReturnAccountAddresses { get; set; }
        public virtual ICollection<SalesReturnAccountAddress> SalesReturnAccountAddresses1 { get; set; }
    }
}

/*
 * Describes a state row (numeric StateId, optional country, name and code) and the address records
 * that point at it. Address kinds that refer to a state through two columns appear twice, the
 * second collection with a 1 suffix. The constructor starts all seven collections empty, so new
 * instances can be filled before saving.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class State
    {
        public State()
        {
            this.PurchaseAccountAddresses = new HashSet<PurchaseAccountAddress>();
            this.PurchaseAccountAddresses1 = new HashSet<PurchaseAccountAddress>();
            this.PurchaseReturnAccountAddresses = new HashSet<PurchaseReturnAccountAddress>();
            this.PurchaseReturnAccountAddresses1 = new HashSet<PurchaseReturnAccountAddress>();
            this.AccountMailingAddresses = new HashSet<AccountMailingAddress>();
            this.SalesReturnAccountAddresses = new HashSet<SalesReturnAccountAddress>();
            this.SalesReturnAccountAddresses1 = new HashSet<SalesReturnAccountAddress>();
        }
    
        /// <summary>
        /// The key is an int. Address rows hold it in nullable int columns such as StateId and
        /// ShipStateId, so an address may have no state at all.
        /// </summary>
        public int StateId { get; set; }
        public Nullable<short> CountryId { get; set; }
        public string StateName { get; set; }
        public string Code { get; set; }
    
        public virtual ICollection<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public virtual ICollection<PurchaseAccountAddress> PurchaseAccountAddresses1 { get; set; }
        public virtual ICollection<PurchaseReturnAccountAddress> PurchaseReturnAccountAddresses { get; set; }
        public virtual ICollection<PurchaseReturnAccountAddress> PurchaseReturnAccountAddresses1 { get; set; }
        public virtual ICollection<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public virtual ICollection<SalesReturnAccountAddress> SalesReturnAccountAddresses { get; set; }
        public virtual ICollection<SalesReturnAccountAddress> SalesReturnAccountAddresses1 { get; set; }
        public virtual Country Country { get; set; }
    }
}

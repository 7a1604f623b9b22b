/*
 * Holds one state row with its codes, plus four collections of the sale and sales-return address
 * rows that reference it.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.ImportData.ImportEntities
{
    public partial class State
    {
        /// <summary>
        /// All four collections start empty, so a new state reports no addresses instead of null.
        /// </summary>
        public State()
        {
            this.SalesAccountAddresses = new HashSet<SalesAccountAddress>();
            this.SalesAccountAddresses1 = new HashSet<SalesAccountAddress>();
            this.SalesReturnAccountAddresses = new HashSet<SalesReturnAccountAddress>();
            this.SalesReturnAccountAddresses1 = new HashSet<SalesReturnAccountAddress>();
        }
    
        /// <summary>
        /// An int key, matching the nullable int StateId and ShipStateId on both address types.
        /// </summary>
        public int StateId { get; set; }
        public int CountryId { get; set; }
        public string StateName { get; set; }
        public string Code { get; set; }
        public string VatCode { get; set; }
        public string GSTCode { get; set; }
        public string StateCode { get; set; }
        public Nullable<short> ZoneId { get; set; }
    
        /// <summary>
        /// Each address type has two State references, hence two collections per type.
        /// </summary>
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses1 { get; set; }
        public virtual ICollection<SalesReturnAccountAddress> SalesReturnAccountAddresses { get; set; }
        public virtual ICollection<SalesReturnAccountAddress> SalesReturnAccountAddresses1 { get; set; }
    }
}

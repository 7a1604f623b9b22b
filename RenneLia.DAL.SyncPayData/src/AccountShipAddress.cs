/*
 * Stores the shipping address and contact details for one account, reached from Account through
 * its single AccountShipAddress reference.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    
    public class AccountShipAddress
    {
        public System.Guid AccountId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public Nullable<int> StateId { get; set; }
        public Nullable<short> CountryId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Email { get; set; }
        public string PinCode { get; set; }
        public string PanITNumber { get; set; }
        public string GSTVatNumber { get; set; }
        public string ContactPerson { get; set; }
        public Nullable<decimal> Distance { get; set; }
        /// <summary>
        /// IsDefault is non-nullable and starts false on a new instance, whereas StateId, CountryId
        /// and Distance are nullable and start null.
        /// </summary>
        public bool IsDefault { get; set; }
    
        public virtual Account Account { get; set; }
    }
}

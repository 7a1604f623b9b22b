/*
 * Stores a shipping address for an account, keyed by AccountId. It has address lines, city,
 * optional state and country, phones, email, pin code, PAN and GST/VAT numbers, a contact person,
 * a distance, and a required IsDefault flag.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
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
        public bool IsDefault { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Country Country { get; set; }
        public virtual State State { get; set; }
    }
}

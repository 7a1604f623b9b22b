/*
 * Keeps an account's mailing contact details, keyed only by AccountId. It holds address lines,
 * city, state and country, phones, email, pin code, tax and licence numbers, a contact person, and
 * optional bank details gated by a nullable flag.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    
    public class AccountMailingAddress
    {
        public System.Guid AccountId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// StateId and CountryId are both optional, so State and Country stay null for an address
        /// that lacks them. StateId is an int, while CountryId is a short, matching the keys of
        /// State and Country.
        /// </summary>
        public Nullable<int> StateId { get; set; }
        public Nullable<short> CountryId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Email { get; set; }
        public string PinCode { get; set; }
        public string PanITNumber { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        public string RegistrationNumber { get; set; }
        public string ContactPerson { get; set; }
        public Nullable<bool> CaptureBankDetail { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string IFSCCode { get; set; }
        public string BankBranchName { get; set; }
        public Nullable<decimal> Distance { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Country Country { get; set; }
        public virtual State State { get; set; }
    }
}

/*
 * Holds the contact, registration, optional bank and distance details for one account, keyed by
 * that account's AccountId, with a back-reference to the Account. StateId and CountryId are keys
 * while State and Country are the objects, and nothing here keeps each pair consistent. With no
 * constructor, all three references start null.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class AccountMailingAddress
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
        public string License1 { get; set; }
        public string License2 { get; set; }
        public string RegistrationNumber { get; set; }
        public string ContactPerson { get; set; }
        /// <summary>
        /// CaptureBankDetail is nullable, so null, false and true are distinct. The four bank
        /// fields that follow are neither cleared nor validated against it here.
        /// </summary>
        public Nullable<bool> CaptureBankDetail { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string IFSCCode { get; set; }
        public string BankBranchName { get; set; }
        /// <summary>
        /// Nullable decimal, so an unset distance is null rather than 0.
        /// </summary>
        public Nullable<decimal> Distance { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual State State { get; set; }
        public virtual Country Country { get; set; }
    }
}

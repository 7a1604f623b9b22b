/*
 * Holds an account's contact and registration details, keyed by the same AccountId as its Account.
 * It covers address lines, city, state and country ids, phones, email, pin code, PAN, licence and
 * registration numbers, contact person, and optional bank details.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class AccountMailingAddress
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
        /// CaptureBankDetail is a nullable flag. The bank fields after it are plain strings that
        /// this class does not tie to the flag.
        /// </summary>
        public Nullable<bool> CaptureBankDetail { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string IFSCCode { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Country Country { get; set; }
        public virtual State State { get; set; }
    }
}

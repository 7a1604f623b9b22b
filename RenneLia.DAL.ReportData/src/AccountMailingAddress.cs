/*
 * Holds one account's address, contact, registration and bank details, keyed by AccountId, with
 * references to the account and its state.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class AccountMailingAddress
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
        /// <summary>
        /// A string, so leading zeros and non-numeric postal codes are kept exactly as entered.
        /// </summary>
        public string PinCode { get; set; }
        public string PanITNumber { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        public string RegistrationNumber { get; set; }
        public string ContactPerson { get; set; }
        /// <summary>
        /// A nullable flag; the bank fields below are ordinary strings that this class neither
        /// fills nor clears based on it.
        /// </summary>
        public Nullable<bool> CaptureBankDetail { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string IFSCCode { get; set; }
        public string BankBranchName { get; set; }
        public Nullable<decimal> Distance { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual State State { get; set; }
    }
}

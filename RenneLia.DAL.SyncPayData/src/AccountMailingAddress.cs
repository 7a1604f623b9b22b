/*
 * Stores mailing, contact, licence and bank details for one account. The row is keyed by AccountId
 * and reached from Account through a single reference rather than a collection.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    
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
        /// CaptureBankDetail is nullable, so an unset value reads null rather than false; the bank
        /// fields after it are plain strings.
        /// </summary>
        public Nullable<bool> CaptureBankDetail { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string IFSCCode { get; set; }
        public string BankBranchName { get; set; }
        public Nullable<decimal> Distance { get; set; }
    
        public virtual Account Account { get; set; }
    }
}

/*
 * Plain data holder, with no logic of its own, for an account's mailing address, contact, licence
 * and bank details, carrying AccountId, BusinessId and YearId alongside them.
 */
using RenneLia.CommonEntities;
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    /// <summary>
    /// Mailing address, contact, licence and bank details of one account.
    /// </summary>
    public class AccountMailingAddressEntity
    {
        public Guid AccountId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public int? StateId { get; set; }
        public short? CountryId { get; set; }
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
        /// Nullable, so it can be true, false or unset; the bank fields below are separate strings
        /// that this class neither clears nor checks against it.
        /// </summary>
        public bool? CaptureBankDetail { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string IFSCCode { get; set; }
        public string BankBranchName { get; set; }
        public decimal? Distance { get; set; }
        /// <summary>
        /// State and Country hold whole entities next to the StateId and CountryId values above;
        /// either may be null, and this class does not keep them matching the ids.
        /// </summary>
        public StateEntity State { get; set; }
        public CountryEntity Country { get; set; }
    }
}

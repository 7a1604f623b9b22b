/*
 * Contact, tax-registration and bank details of one account, nested as
 * AccountWebEntity.AccountMailingAddress so that they travel inside each account that SyncAccount
 * posts.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
   public class AccountMailingAddressWebEntity
    {
        public Guid AccountId { get; set; }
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
        /// This flag is nullable, so a serialized address can carry no value here, which is
        /// distinct from false.
        /// </summary>
        public bool? CaptureBankDetail { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string IFSCCode { get; set; }
    }
}

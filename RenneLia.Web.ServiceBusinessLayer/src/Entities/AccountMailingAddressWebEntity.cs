/*
 * Contact, tax-registration and bank details of one account, sent nested inside
 * AccountWebEntity.AccountMailingAddress rather than on their own. Each value is passed through as
 * text, with no checks here.
 */
using System;
using System.Runtime.Serialization;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountMailingAddressWebEntity
    {        
        [DataMember]
        public Guid AccountId { get; set; }
        [DataMember]
        public string Address1 { get; set; }
        [DataMember]
        public string Address2 { get; set; }
        [DataMember]
        public string City { get; set; }
        /// <summary>
        /// StateId is an int and CountryId a short, both nullable; keep the types matching the
        /// local entity so the mapping can fill them.
        /// </summary>
        [DataMember]
        public int? StateId { get; set; }
        [DataMember]
        public short? CountryId { get; set; }
        [DataMember]
        public string Phone1 { get; set; }
        [DataMember]
        public string Phone2 { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string PinCode { get; set; }
        [DataMember]
        public string PanITNumber { get; set; }
        [DataMember]
        public string License1 { get; set; }
        [DataMember]
        public string License2 { get; set; }
        [DataMember]
        public string RegistrationNumber { get; set; }
        [DataMember]
        public string ContactPerson { get; set; }
        /// <summary>
        /// CaptureBankDetail is nullable and is sent as-is next to the three bank fields below; no
        /// code here ties them together.
        /// </summary>
        [DataMember]
        public bool? CaptureBankDetail { get; set; }
        [DataMember]
        public string BankName { get; set; }
        [DataMember]
        public string BankAccountNumber { get; set; }
        [DataMember]        
        public string IFSCCode { get; set; }
        
        
    }
}

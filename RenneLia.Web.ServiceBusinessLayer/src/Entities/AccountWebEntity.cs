/*
 * JSON shape of one account as posted by SyncAccount in batches of 50, produced from the local
 * AccountEntity with FastMapper's Adapt. Its mailing address rides inside each account as a nested
 * object.
 */
using System;
using System.Runtime.Serialization;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountWebEntity
    {
        [DataMember]
        public Guid AccountId { get; set; }
        [DataMember]
        public Guid BusinessId { get; set; }
        [DataMember]
        public Guid GroupId { get; set; }
        [DataMember]
        public short? SystemDefinedId { get; set; }
        [DataMember]
        public short CurrencyId { get; set; }
        [DataMember]
        public short AccountTypeId { get; set; }
        [DataMember]
        public short DivisionId { get; set; }
        [DataMember]
        public string Alias { get; set; }
        [DataMember]
        public string AccountName { get; set; }
        [DataMember]
        public bool CreatedFromExternalModule { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
        [DataMember]
        public DateTime? CreatedOn { get; set; }
        [DataMember]

        public DateTime? UpdatedOn { get; set; }
        [DataMember]
        public Guid? CreatedBy { get; set; }
        [DataMember]
        public Guid? UpdatedBy { get; set; }
        [DataMember]
        public bool? EnableCostCenter { get; set; }
        
        /// <summary>
        /// A null address is serialized as a JSON null inside the account.
        /// </summary>
        [DataMember]        
        public AccountMailingAddressWebEntity AccountMailingAddress { get; set; }
         
        
    }
}

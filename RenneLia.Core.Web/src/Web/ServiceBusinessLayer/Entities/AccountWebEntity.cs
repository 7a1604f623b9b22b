/*
 * Account in the shape sent to the web service: SyncAccount converts AccountEntity lists to it
 * with Adapt and posts them as JSON arrays of up to 30 items.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountWebEntity
    {
        public Guid AccountId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid GroupId { get; set; }
        public short? SystemDefinedId { get; set; }
        public Int16 CurrencyId { get; set; }
        public Int16 AccountTypeId { get; set; }
        public Int16 DivisionId { get; set; }
        public string Alias { get; set; }
        public string AccountName { get; set; }
        public bool CreatedFromExternalModule { get; set; }
        public bool IsActive { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public bool? EnableCostCenter { get; set; }

        /// <summary>
        /// The address is serialized inside the account's JSON and is null unless it is set,
        /// because the property has no initializer.
        /// </summary>
        public AccountMailingAddressWebEntity  AccountMailingAddress { get; set; }
    }
}

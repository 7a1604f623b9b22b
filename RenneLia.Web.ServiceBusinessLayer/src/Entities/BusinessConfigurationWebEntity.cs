/*
 * Full business configuration sent to the service by UpdateCreateBusiness. SyncBusiness fills it
 * property by property from the local BusinessConfigurationEntity, so a property added here stays
 * at its default unless that copy is extended. UpdatedOn also drives the decision to send, because
 * SyncBusiness compares the local value with the date the service reports.
 */
using System;
using System.Runtime.Serialization;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class BusinessConfigurationWebEntity
    {
        [DataMember]
        public Guid BusinessId { get; set; }
        [DataMember]
        public short SystemConfigurationId { get; set; }
        [DataMember]
        public short BusinessTypeId { get; set; }
        [DataMember]
        public string BusinessName { get; set; }
        [DataMember]
        public string Address1 { get; set; }
        [DataMember]
        public string Address2 { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string PinZipCode { get; set; }
        [DataMember]
        public int? StateId { get; set; }
        [DataMember]
        public short CountryId { get; set; }
        [DataMember]
        public string Phone1 { get; set; }
        [DataMember]
        public string Phone2 { get; set; }
        [DataMember]
        public string EmailId { get; set; }
        [DataMember]
        public string Website { get; set; }
        [DataMember]
        public string License1 { get; set; }
        [DataMember]
        public string License2 { get; set; }
        [DataMember]
        public bool EnableVAT { get; set; }
        [DataMember]
        public bool? ManageInventory { get; set; }
        [DataMember]
        public bool UnitConversion { get; set; }
        [DataMember]
        public bool MultipleDiscount { get; set; }
        [DataMember]
        public bool Rack { get; set; }
        [DataMember]
        public bool MultipleGodown { get; set; }
        [DataMember]
        public bool AllowBarcode { get; set; }
        /// <summary>
        /// Filled from the local IsPOS flag, not from a property of the same name.
        /// </summary>
        [DataMember]
        public bool IsRetailer { get; set; }
        [DataMember]
        public bool AllowExciseEntry { get; set; }
        [DataMember]
        public bool ShowMRP { get; set; }
        [DataMember]
        public bool SalesMan { get; set; }
        [DataMember]
        public bool ProductWiseAccount { get; set; }
        /// <summary>
        /// Decimal-place counts and the format strings below are passed through unchanged; nothing
        /// here checks their range or pattern.
        /// </summary>
        [DataMember]
        public short AmountDecimalPlaces { get; set; }
        [DataMember]
        public short QuantityDecimalPlaces { get; set; }
        [DataMember]
        public string AmountFormat { get; set; }
        [DataMember]
        public string DateFormat { get; set; }
        [DataMember]
        public bool EnableEstimate { get; set; }
        [DataMember]
        public bool EnableScheme { get; set; }
        /// <summary>
        /// DataContractJsonSerializer writes DateTime values in its \/Date(milliseconds)\/ form, so
        /// the service must read that format.
        /// </summary>
        [DataMember]
        public DateTime? CreatedOn { get; set; }
        [DataMember]
        public DateTime? UpdatedOn { get; set; }
    }
}

/*
 * These are the two payloads of the business sync. BusinessConfigurationWebEntity is the business
 * record that SyncBusiness posts as JSON. BusinessLastDateWebEntity is the reply shape that every
 * last-update request in WebSyncOperations deserializes, and only its UpdatedOn is read.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class BusinessConfigurationWebEntity
    {
        public Guid BusinessId { get; set; }
        public Int16 SystemConfigurationId { get; set; }
        public Int16 BusinessTypeId { get; set; }
        public String BusinessName { get; set; }
        public String Address1 { get; set; }
        public String Address2 { get; set; }
        public String City { get; set; }
        public string PinZipCode { get; set; }
        public Int32? StateId { get; set; }
        public Int16 CountryId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string EmailId { get; set; }
        public string Website { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        /// <summary>
        /// SyncBusiness always sends false here, whatever the local business holds.
        /// </summary>
        public bool EnableVAT { get; set; }
        public Boolean? ManageInventory { get; set; }
        public bool UnitConversion { get; set; }
        public bool MultipleDiscount { get; set; }
        public bool Rack { get; set; }
        public bool MultipleGodown { get; set; }
        public bool AllowBarcode { get; set; }
        /// <summary>
        /// SyncBusiness fills this from the local business's IsPOS flag.
        /// </summary>
        public bool IsRetailer { get; set; }
        public bool AllowExciseEntry { get; set; }
        public bool ShowMRP { get; set; }
        public bool SalesMan { get; set; }
        /// <summary>
        /// SyncBusiness sets neither this nor EnableServiceModule, so both are sent as false.
        /// </summary>
        public Boolean ProductWiseAccount { get; set; }
        public Int16 AmountDecimalPlaces { get; set; }
        public Int16 QuantityDecimalPlaces { get; set; }
        public String AmountFormat { get; set; }
        public String DateFormat { get; set; }
        public bool EnableEstimate { get; set; }
        public Boolean EnableScheme { get; set; }
        public Boolean EnableServiceModule { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

     /// <summary>
     /// A null UpdatedOn is handled like an empty reply: SyncBusiness then posts the business, and
     /// the account and group syncs send every record.
     /// </summary>
     public class BusinessLastDateWebEntity
     {
         public Guid BusinessId { get; set; }
         public DateTime? UpdatedOn { get; set; }
     }
}

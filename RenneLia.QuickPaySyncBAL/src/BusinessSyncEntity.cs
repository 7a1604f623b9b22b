/*
 * Describes one business belonging to a tenant, with its name, type, address, contact details and
 * selection flag, as JSON with camelCase keys. FromJson and the SerializeBusiness.ToJson extension
 * share ConverterBusiness.Settings, so both directions use the same rules. Nullable properties
 * marked Ignore are left out of the output when null.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RenneLia.QuickPaySyncBAL
{
    public class BusinessSyncEntity
    {
        #region Public Properties

        /// <summary>
        /// BusinessId and TenantId are non-nullable Guids, so a missing key leaves Guid.Empty
        /// rather than causing an error.
        /// </summary>
        [JsonProperty("businessId")]
        public Guid BusinessId { get; set; }

        [JsonProperty("businessName")]
        public string BusinessName { get; set; }

        [JsonProperty("tenantId")]
        public Guid TenantId { get; set; }

        [JsonProperty("businessTypeId")]
        public short BusinessTypeId { get; set; }

        /// <summary>
        /// BusinessName and Address1 are written even when null, as explicit JSON nulls.
        /// </summary>
        [JsonProperty("address1")]
        public string Address1 { get; set; }

        [JsonProperty("address2", NullValueHandling = NullValueHandling.Ignore)]
        public string Address2 { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("pinZipCode", NullValueHandling = NullValueHandling.Ignore)]
        public string PinZipCode { get; set; }

        [JsonProperty("countryId", NullValueHandling = NullValueHandling.Ignore)]
        public short? CountryId { get; set; }

        [JsonProperty("stateId", NullValueHandling = NullValueHandling.Ignore)]
        public int? StateId { get; set; }

        [JsonProperty("phone1", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone1 { get; set; }

        [JsonProperty("phone2", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone2 { get; set; }

        [JsonProperty("emailId", NullValueHandling = NullValueHandling.Ignore)]
        public string EmailId { get; set; }

        [JsonProperty("website", NullValueHandling = NullValueHandling.Ignore)]
        public string Website { get; set; }

        /// <summary>
        /// IsSelected has three states: true, false, or null. Null is omitted from the output, and
        /// when read back it stays null instead of becoming false.
        /// </summary>
        [JsonProperty("isSelected", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSelected { get; set; }

        #endregion Public Properties

        #region Public Methods
        public static BusinessSyncEntity FromJson(string json) => JsonConvert.DeserializeObject<BusinessSyncEntity>(json, QuickPaySyncBAL.ConverterBusiness.Settings);
        #endregion
    }
    public static class SerializeBusiness
    {
        #region Public Methods
        public static string ToJson(this BusinessSyncEntity self) => JsonConvert.SerializeObject(self, QuickPaySyncBAL.ConverterBusiness.Settings);
        #endregion Public Methods
    }
    internal static class ConverterBusiness
    {
        /// <summary>
        /// Metadata keys are ignored, date-like strings stay strings until a date property needs
        /// them, and a date string with no offset is read as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal },
            },
        };
    }
}

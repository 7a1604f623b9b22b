/*
 * Describes one tenant, with its name, mobile number, email and an optional AuthKey, as JSON with
 * camelCase keys. Reading and writing both go through ConverterTenant.Settings.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Globalization;

namespace RenneLia.QuickPaySyncBAL
{
    public class TenantSyncEntity
    {
        #region Public Properties
        [JsonProperty("tenantId")]
		public Guid TenantId { get; set; }

        [JsonProperty("tenantName")]
		public string TenantName { get; set; }

        /// <summary>
        /// MobileNumber and EmailId have no Ignore setting, so a null for either is written as an
        /// explicit JSON null.
        /// </summary>
        [JsonProperty("mobileNumber")]
		public string MobileNumber { get; set; }

        [JsonProperty("emailId")]
		public string EmailId { get; set; }

        /// <summary>
        /// AuthKey is dropped from the output when null and stays null when the key is absent from
        /// incoming JSON.
        /// </summary>
        [JsonProperty("authKey", NullValueHandling = NullValueHandling.Ignore)]
		public string AuthKey { get; set; }
		#endregion

		#region Public Methods
		public static TenantSyncEntity FromJson(string json) => JsonConvert.DeserializeObject<TenantSyncEntity>(json, QuickPaySyncBAL.ConverterTenant.Settings);
		#endregion
	}
	public static class SerializeTenant
    {
        #region Public Methods
        public static string ToJson(this TenantSyncEntity self) => JsonConvert.SerializeObject(self, QuickPaySyncBAL.ConverterTenant.Settings);
        #endregion Public Methods
    }
    internal static class ConverterTenant
	{
		/// <summary>
		/// Metadata keys are not read, and a date string with no offset is read as UTC.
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

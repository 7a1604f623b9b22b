/*
 * Carries one account's opening and closing balance for one year as JSON with camelCase keys.
 * FromJson and the ToJson extension both use the single settings object in
 * ConverterAccountBalance, so reading and writing follow the same date and metadata rules.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RenneLia.QuickPaySyncBAL
{
    public class AccountBalanceSyncEntity
    {
        #region Public properties
        [JsonProperty("accountId")]
		public Guid AccountId { get; set; }

        [JsonProperty("yearId")]
		public Guid YearId { get; set; }

        [JsonProperty("openingType", NullValueHandling = NullValueHandling.Ignore)]
		public string OpeningType { get; set; }

        /// <summary>
        /// OpeningBalance is a non-nullable decimal, so the Ignore setting never drops it and an
        /// unset value is written as 0; only a null ClosingBalance is left out.
        /// </summary>
        [JsonProperty("openingBalance", NullValueHandling = NullValueHandling.Ignore)]
		public decimal OpeningBalance { get; set; }

        [JsonProperty("closingType", NullValueHandling = NullValueHandling.Ignore)]
		public string ClosingType { get; set; }

        [JsonProperty("closingBalance", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ClosingBalance { get; set; }
        #endregion Public properties

        #region Public methods
        public static AccountBalanceSyncEntity FromJson(string json) => JsonConvert.DeserializeObject<AccountBalanceSyncEntity>(json, QuickPaySyncBAL.ConverterAccountBalance.Settings);
        #endregion Public methods
    }
    public static class SerializeAccountBalance
    {
        #region Public methods
        public static string ToJson(this AccountBalanceSyncEntity self) => JsonConvert.SerializeObject(self, QuickPaySyncBAL.ConverterAccountBalance.Settings);
        #endregion Public methods
    }
    internal static class ConverterAccountBalance
    {
        /// <summary>
        /// With these settings, keys such as $type are not read as metadata, date-like strings are
        /// not turned into dates on their own, and a date string with no offset is read as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}

/*
 * Describes one accounting year of a business, with its start, end and book-start dates, state
 * flags and links to the previous and new years, as JSON with camelCase keys. FromJson and the
 * SerializeYear.ToJson extension share ConverterYear.Settings.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Globalization;

namespace RenneLia.QuickPaySyncBAL
{
    public class YearSyncEntity
    {
        #region Public Properties
        [JsonProperty("yearId")]
		public Guid YearId { get; set; }

        [JsonProperty("businessId")]
		public Guid BusinessId { get; set; }

        /// <summary>
        /// YearStart, YearEnd and BookStart are non-nullable. They are always written, and date
        /// strings with no offset are read as UTC.
        /// </summary>
        [JsonProperty("yearStart")]
		public DateTime YearStart { get; set; }

        [JsonProperty("yearEnd")]
		public DateTime YearEnd { get; set; }

        [JsonProperty("bookStart")]
		public DateTime BookStart { get; set; }

        [JsonProperty("isClosed")]
		public bool IsClosed { get; set; }

        [JsonProperty("isSelected")]
		public bool IsSelected { get; set; }

        [JsonProperty("previousYearId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid? PreviousYearId { get; set; }

        /// <summary>
        /// IsNewYearCreated has no setter, so FromJson cannot fill it. It stays false, and ToJson
        /// always writes false for it.
        /// </summary>
        [JsonProperty("isNewYearCreated")]
		public bool IsNewYearCreated { get; }

        [JsonProperty("newYearId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid? NewYearId { get; set; }

        /// <summary>
        /// InActive also has no setter, so it is always false after FromJson and is always written
        /// as false.
        /// </summary>
        [JsonProperty("inActive")]
		public bool InActive { get; }
        #endregion Public Properties

        #region Public Methods
        public static YearSyncEntity FromJson(string json) => JsonConvert.DeserializeObject<YearSyncEntity>(json, QuickPaySyncBAL.ConverterYear.Settings);
        #endregion
    }
    public static class SerializeYear
    {
        #region Public Methods
        public static string ToJson(this YearSyncEntity self) => JsonConvert.SerializeObject(self, QuickPaySyncBAL.ConverterYear.Settings);
        #endregion Public Methods
    }
    internal static class ConverterYear
	{
		/// <summary>
		/// Metadata keys are not read, and date strings are handled only by the
		/// IsoDateTimeConverter.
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

/*
 * Describes one account of a business, with its grouping, contact details, tax numbers, credit
 * terms, balances and active flag, as JSON with camelCase keys. FromJson reads it and the
 * SerializeAccount.ToJson extension writes it, both through ConverterAccount.Settings, so the two
 * directions stay matched. Properties marked NullValueHandling.Ignore are omitted from the output
 * when null, and the rest are always written. A key missing from incoming JSON leaves the property
 * at its default: Guid.Empty, 0, false or null.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RenneLia.QuickPaySyncBAL
{
    public class AccountSyncEntity
    {
        #region Public properties
        [JsonProperty("accountId")]
		public Guid AccountId { get; set; }

        [JsonProperty("businessId")]
		public Guid BusinessId { get; set; }

        [JsonProperty("groupId")]
		public Guid GroupId { get; set; }

        /// <summary>
        /// AccountTypeId is a plain short, so a missing key reads as 0 and the value is always
        /// written.
        /// </summary>
        [JsonProperty("accountTypeId")]
		public short AccountTypeId { get; set; }

        [JsonProperty("alias", NullValueHandling = NullValueHandling.Ignore)]
		public string Alias { get; set; }

        /// <summary>
        /// AccountName and Address1 have no Ignore setting, so a null is written out as an explicit
        /// JSON null rather than dropped.
        /// </summary>
        [JsonProperty("accountName")]
		public string AccountName { get; set; }

        [JsonProperty("address1")]
		public string Address1 { get; set; }

        [JsonProperty("address2", NullValueHandling = NullValueHandling.Ignore)]
		public string Address2 { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
		public string City { get; set; }

        [JsonProperty("stateId", NullValueHandling = NullValueHandling.Ignore)]
		public int? StateId { get; set; }

        /// <summary>
        /// CountryId is a short? while StateId is an int?, so an incoming countryId must fit the
        /// short range.
        /// </summary>
        [JsonProperty("countryId", NullValueHandling = NullValueHandling.Ignore)]
		public short? CountryId { get; set; }

        [JsonProperty("phone1", NullValueHandling = NullValueHandling.Ignore)]
		public string Phone1 { get; set; }

        [JsonProperty("phone2", NullValueHandling = NullValueHandling.Ignore)]
		public string Phone2 { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
		public string Email { get; set; }

        [JsonProperty("pinCode", NullValueHandling = NullValueHandling.Ignore)]
		public string PinCode { get; set; }

        [JsonProperty("panITNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string PanITNumber { get; set; }

        [JsonProperty("creditLimit", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? CreditLimit { get; set; }

        [JsonProperty("creditDays", NullValueHandling = NullValueHandling.Ignore)]
		public short? CreditDays { get; set; }

        [JsonProperty("chargesAfterDue", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? ChargesAfterDue { get; set; }

        [JsonProperty("dealerTypeId", NullValueHandling = NullValueHandling.Ignore)]
		public short? DealerTypeId { get; set; }

        [JsonProperty("cSTNo", NullValueHandling = NullValueHandling.Ignore)]
		public string CSTNo { get; set; }

        [JsonProperty("lstVATNo", NullValueHandling = NullValueHandling.Ignore)]
		public string LstVATNo { get; set; }

        [JsonProperty("openingType", NullValueHandling = NullValueHandling.Ignore)]
		public string OpeningType { get; set; }

        /// <summary>
        /// Although it is marked Ignore, OpeningBalance cannot be null, so it always appears in the
        /// JSON; an unset value is written as 0.
        /// </summary>
        [JsonProperty("openingBalance", NullValueHandling = NullValueHandling.Ignore)]
		public decimal OpeningBalance { get; set; }

        [JsonProperty("closingType", NullValueHandling = NullValueHandling.Ignore)]
		public string ClosingType { get; set; }

        [JsonProperty("closingBalance", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ClosingBalance { get; set; }

        /// <summary>
        /// IsActive is always written, and an absent isActive key reads as false.
        /// </summary>
        [JsonProperty("isActive")]
		public bool IsActive { get; set; }
        #endregion Public properties

        #region Public methods
        public static AccountSyncEntity FromJson(string json) => JsonConvert.DeserializeObject<AccountSyncEntity>(json, QuickPaySyncBAL.ConverterAccount.Settings);
        #endregion Public methods
    }
    public static class SerializeAccount
    { 
        #region Public methods
        public static string ToJson(this AccountSyncEntity self) => JsonConvert.SerializeObject(self, QuickPaySyncBAL.ConverterAccount.Settings);
        #endregion Public methods
    }
    internal static class ConverterAccount
    {
        /// <summary>
        /// These settings are used only by this account type. Metadata keys are not interpreted,
        /// date strings are not parsed early, and a date string with no offset is read as UTC.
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

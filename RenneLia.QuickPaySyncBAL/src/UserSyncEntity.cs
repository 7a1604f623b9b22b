/*
 * Describes one user of a business, with login, name, password, email, birth date and flags, as
 * JSON with camelCase keys. FromJson and the SerializeUser.ToJson extension share
 * ConverterUser.Settings, so both directions handle DOB the same way.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RenneLia.QuickPaySyncBAL
{
    public class UserSyncEntity
    {
        [JsonProperty("uId")]
        public Guid UId { get; set; }

        [JsonProperty("businessId")]
        public Guid BusinessId { get; set; }

        [JsonProperty("loginId")]
        public string LoginId { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Password has no Ignore setting, so it is always present in the output, appearing as null
        /// when unset.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("emailId", NullValueHandling = NullValueHandling.Ignore)]
        public string EmailId { get; set; }

        /// <summary>
        /// DOB is read and written by the IsoDateTimeConverter. A string with no offset is read as
        /// UTC, and a null DOB is left out of the output.
        /// </summary>
        [JsonProperty("dob", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? DOB { get; set; }

        /// <summary>
        /// IsActive and IsSystemDefined are always written, and each reads as false when its key is
        /// missing.
        /// </summary>
        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("isSystemDefined")]
        public bool IsSystemDefined { get; set; }


        #region Public Methods
        public static UserSyncEntity FromJson(string json) => JsonConvert.DeserializeObject<UserSyncEntity>(json, QuickPaySyncBAL.ConverterUser.Settings);
        #endregion
    }
    public static class SerializeUser
    {
        #region Public Methods
        public static string ToJson(this UserSyncEntity self) => JsonConvert.SerializeObject(self, QuickPaySyncBAL.ConverterUser.Settings);
        #endregion Public Methods
    }
    internal static class ConverterUser
    {
        /// <summary>
        /// Metadata keys are not interpreted, and date-like strings are not parsed until a date
        /// property needs them.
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

/*
 * Holds one shared, read-only Newtonsoft.Json settings instance for serializing and deserializing.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Gist.AlertsAPI
{
    internal static class Converter
    {
        /// <summary>
        /// Date strings stay plain strings in the token stream, and the ISO converter parses them
        /// only for DateTime members, treating values without an offset as UTC.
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

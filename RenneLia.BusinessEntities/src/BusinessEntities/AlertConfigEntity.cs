/*
 * Holds the host, port, SSL flag and sender credentials for one alert type as plain settable
 * properties, with no validation.
 */
namespace RenneLia.BusinessEntities
{
    /// <summary>
    /// AlertConfigEntity
    /// </summary>
    public class AlertConfigEntity
    {
        public short AlertTypeId { get; set; }
        public string HostName { get; set; }
        /// <summary>
        /// Nullable, so SSL can be left unspecified, which is distinct from false.
        /// </summary>
        public bool? IsSSL { get; set; }
        public short? Port { get; set; }
        public string SenderUserId { get; set; }
        public string SenderPassword { get; set; }
        public string SenderName { get; set; }
    }
}

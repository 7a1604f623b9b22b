/*
 * Carries one alert sender's settings (host, port, SSL flag and sender credentials), keyed by
 * AlertTypeId, which AlertConfigOperations copies to and from stored AlertConfig rows.
 */
using RenneLia.DAL.GistData;

namespace RenneLia.Alerts.AlertLibrary
{
    public class AlertConfigEntity : AlertEntityBase
    {
        public short AlertTypeId { get; set; }
        public string HostName { get; set; }
        public bool? IsSSL { get; set; }
        public short? Port { get; set; }
        public string SenderUserId { get; set; }
        public string SenderPassword { get; set; }
        public string SenderName { get; set; }
    }
}

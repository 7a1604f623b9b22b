/*
 * Stores the connection and sender settings for one alert type (host, SSL flag, port and sender
 * details), with a single reference to its AlertConfigType.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class AlertConfig
    {
        public short AlertTypeId { get; set; }
        public string HostName { get; set; }
        public Nullable<bool> IsSSL { get; set; }
        public Nullable<short> Port { get; set; }
        public string SenderUserId { get; set; }
        public string SenderPassword { get; set; }
        public string SenderName { get; set; }
    
        public virtual AlertConfigType AlertConfigType { get; set; }
    }
}

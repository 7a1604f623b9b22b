/*
 * Keeps the sending settings for one alert type: host, SSL flag, port, sender user id, password
 * and display name. It is keyed by AlertTypeId and linked to its AlertConfigType.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class AlertConfig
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

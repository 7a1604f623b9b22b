/*
 * Holds connection settings keyed by AlertTypeId: a host name, an optional SSL flag and port that
 * are null when unset, and sender id, password and display name.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class AlertConfig
    {
        public short AlertTypeId { get; set; }
        public string HostName { get; set; }
        public Nullable<bool> IsSSL { get; set; }
        public Nullable<short> Port { get; set; }
        public string SenderUserId { get; set; }
        public string SenderPassword { get; set; }
        public string SenderName { get; set; }
    }
}

/*
 * Holds one sync server log row: creation time, log type, a serial number, CPUId and product code
 * as text, an optional business and registration value, a contact number and detail text.
 */
using System;

namespace RenneLia.Web.SyncREST.Entities
{
    public class SyncServerLogEntity
    {
        public DateTime CreatedDate { get; set; }

        public string LogType { get; set; }

        public string SerialNumber { get; set; }

        public string CPUId { get; set; }

        public string ProductCode { get; set; }

        public Guid? BusinessId { get; set; }

        public bool? IsRegistered { get; set; }

        public string ContactNumber { get; set; }

        public string Detail { get; set; }
    }
}

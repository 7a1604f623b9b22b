/*
 * Describes a counter for one business: its machine name and IP, the last user and time logged
 * into it, and whether it may collect cash.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class Counter
    {
        public System.Guid CounterId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CounterName { get; set; }
        public string MachineName { get; set; }
        public string MachineIP { get; set; }
        /// <summary>
        /// Both are nullable, so a counter may have no login recorded.
        /// </summary>
        public Nullable<System.Guid> LastLoggedInUser { get; set; }
        public Nullable<System.DateTime> LastLoggedInTime { get; set; }
        public bool AllowCashCollection { get; set; }
    }
}

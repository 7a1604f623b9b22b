/*
 * Describes a sales counter of a business: its name, machine name and IP, the last user to log in
 * and when, and whether it may collect cash.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class Counter
    {
        /// <summary>
        /// The pending bill and sales sets start empty. The last login fields are nullable, so a
        /// counter can be stored with neither value.
        /// </summary>
        public Counter()
        {
            this.CounterPendingBills = new HashSet<CounterPendingBill>();
            this.Sales = new HashSet<Sale>();
        }
    
        public System.Guid CounterId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CounterName { get; set; }
        public string MachineName { get; set; }
        public string MachineIP { get; set; }
        public Nullable<System.Guid> LastLoggedInUser { get; set; }
        public Nullable<System.DateTime> LastLoggedInTime { get; set; }
        public bool AllowCashCollection { get; set; }
    
        public virtual ICollection<CounterPendingBill> CounterPendingBills { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
    }
}

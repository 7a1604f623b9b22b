/*
 * Records a sales counter of a business, with the machine name and IP it runs on, the last login
 * user and time, and whether it may take cash. It links to Sale and CounterPendingBill records,
 * and both collections start empty.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Counter
    {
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
        /// <summary>
        /// The last login user and time are both nullable and are separate fields, so nothing here
        /// keeps them in step.
        /// </summary>
        public Nullable<System.Guid> LastLoggedInUser { get; set; }
        public Nullable<System.DateTime> LastLoggedInTime { get; set; }
        public bool AllowCashCollection { get; set; }
    
        public virtual ICollection<CounterPendingBill> CounterPendingBills { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
    }
}

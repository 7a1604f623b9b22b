/*
 * Counter record tying a named counter of a business to a machine name and IP, with a
 * cash-collection flag and the last user and time logged in, both null until set.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class CounterEntity
    {
        public Guid CounterId { get; set; }
        public Guid BusinessId { get; set; }
        public string CounterName { get; set; }
        public string MachineName { get; set; }
        public string MachineIP { get; set; }
        public Guid? LastLoggedInUser { get; set; }
        public DateTime? LastLoggedInTime { get; set; }
        public bool AllowCashCollection { get; set; }
    }
}

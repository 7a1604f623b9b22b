/*
 * Carries a counter's identity, host machine, last login and cash-collection flag as a plain
 * settable data object derived from BusinessBaseEntity.
 */
using RenneLia.CommonEntities;


namespace RenneLia.BusinessEntities
{
    public class CounterEntity : BusinessBaseEntity
    {

        #region Properties

        public System.Guid CounterId { get; set; }
        public string CounterName { get; set; }
        public string MachineName { get; set; }
        public string MachineIP { get; set; }
        /// <summary>
        /// Both last-login fields are nullable, so a counter can have no recorded user or time.
        /// </summary>
        public System.Nullable<System.Guid> LastLoggedInUser { get; set; }
        public System.Nullable<System.DateTime> LastLoggedInTime { get; set; }
        public bool AllowCashCollection { get; set; }

        #endregion

        public CounterEntity()
        { }        
    }
}

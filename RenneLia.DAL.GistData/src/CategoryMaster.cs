/*
 * Stores a business's category with a code, a name and settings named for late arrival, early
 * departure, overtime and related cases. Most of these settings are strings, but OverTimePayment
 * is a nullable short and may be absent.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class CategoryMaster
    {
        public System.Guid CategoryId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CategoryCode { get; set; }
        public string CategoryName { get; set; }
        public string AllowLateArrival { get; set; }
        public string EarlyDeparture { get; set; }
        public Nullable<short> OverTimePayment { get; set; }
        public string IgnoreEarlyArrival { get; set; }
        public string IgnoreLateDepart { get; set; }
        public string HalfDayLateArrival { get; set; }
        public string AbsentLateArrival { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

/*
 * Describes a work shift for a business, holding each time, hour count and allowance as text, with
 * its weekly-off rows in a set that starts empty.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class Shift
    {
        public Shift()
        {
            this.ShiftWeeklyOffs = new HashSet<ShiftWeeklyOff>();
        }
    
        public System.Guid ShiftId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string ShiftCode { get; set; }
        public string ShiftName { get; set; }
        /// <summary>
        /// Because the times and hours are strings, no format is enforced and comparing them
        /// compares text, so code using them has to parse them first; for example "9:00" sorts
        /// after "10:00".
        /// </summary>
        public string InTime { get; set; }
        public string OutTime { get; set; }
        public string ShiftHours { get; set; }
        public string BreakOutTime { get; set; }
        public string BreakInTime { get; set; }
        public string BreakHours { get; set; }
        public string HalfDayStartTime { get; set; }
        public string HalfDayEndTime { get; set; }
        public string HalfDayHours { get; set; }
        public string AbsentForLessHours { get; set; }
        public string HalfDayLessHours { get; set; }
        public string OverTimeAllowed { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ShiftWeeklyOff> ShiftWeeklyOffs { get; set; }
    }
}

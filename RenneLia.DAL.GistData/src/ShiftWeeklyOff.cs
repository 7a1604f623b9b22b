/*
 * Records the weekly off days of one shift: two off days as text and two sets of five nullable
 * flags, SaturdayOff1st to SaturdayOff5st and SaturdayHalf1st to SaturdayHalf5st.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class ShiftWeeklyOff
    {
        public System.Guid OffDayId { get; set; }
        public System.Guid ShiftId { get; set; }
        public string WeeklyOffDay1 { get; set; }
        public string WeeklyOffDay2 { get; set; }
        /// <summary>
        /// Nothing stops an Off flag and its matching Half flag from both being true, and each may
        /// also be null.
        /// </summary>
        public Nullable<bool> SaturdayOff1st { get; set; }
        public Nullable<bool> SaturdayOff2st { get; set; }
        public Nullable<bool> SaturdayOff3st { get; set; }
        public Nullable<bool> SaturdayOff4st { get; set; }
        public Nullable<bool> SaturdayOff5st { get; set; }
        public Nullable<bool> SaturdayHalf1st { get; set; }
        public Nullable<bool> SaturdayHalf2st { get; set; }
        public Nullable<bool> SaturdayHalf3st { get; set; }
        public Nullable<bool> SaturdayHalf4st { get; set; }
        public Nullable<bool> SaturdayHalf5st { get; set; }
    
        public virtual Shift Shift { get; set; }
    }
}

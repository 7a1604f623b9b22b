/*
 * Stores a shift pattern for a business as a description with two short counts, ShiftChange and
 * SkipDays, which nothing here interprets.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class ShiftPattern
    {
        public System.Guid PatternId { get; set; }
        public System.Guid BusinessId { get; set; }
        public short ShiftChange { get; set; }
        public string PatternDescription { get; set; }
        public short SkipDays { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

/*
 * One activity log row for a user, holding the screen name, log date, a reference id and free-text
 * update details, with audit stamps and a reference to the user. ReferenceId is a string, not a
 * Guid, so it can hold any identifier text.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class UserActivityLog
    {
        public System.Guid LogId { get; set; }
        public System.Guid UserId { get; set; }
        public string ScreenName { get; set; }
        public System.DateTime LogDate { get; set; }
        public string ReferenceId { get; set; }
        public string UpdateDetails { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual User User { get; set; }
    }
}

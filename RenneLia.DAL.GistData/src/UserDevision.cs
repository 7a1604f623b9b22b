/*
 * Maps a user to a Division within a business through UId, DevisionId and BusinessId, with an
 * active flag and audit stamps. It references its business configuration, division and user, but
 * holds no collections.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class UserDevision
    {
        public System.Guid UId { get; set; }
        public short DevisionId { get; set; }
        public System.Guid BusinessId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Division Division { get; set; }
        public virtual User User { get; set; }
    }
}

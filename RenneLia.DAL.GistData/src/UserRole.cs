/*
 * Maps a user to a role within a business, with an active flag, audit stamps and references to the
 * business configuration, role and user. Unlike UserDevision, it carries its own MapId in addition
 * to UId and RoleId.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class UserRole
    {
        public System.Guid MapId { get; set; }
        public System.Guid UId { get; set; }
        public short RoleId { get; set; }
        public System.Guid BusinessId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Role Role { get; set; }
        public virtual User User { get; set; }
    }
}

/*
 * Maps a user to a role number within a business under its own MapId, with an IsActive flag and
 * audit stamps.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class UserRole
    {
        public System.Guid MapId { get; set; }
        public System.Guid UId { get; set; }
        /// <summary>
        /// RoleId is a plain short with no Role reference here, so nothing in this class checks
        /// that it names a real role.
        /// </summary>
        public short RoleId { get; set; }
        public System.Guid BusinessId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual User User { get; set; }
    }
}

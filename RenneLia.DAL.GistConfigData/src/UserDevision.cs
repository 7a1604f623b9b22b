/*
 * Maps a user to one division within a business, with an IsActive flag and audit stamps.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class UserDevision
    {
        public System.Guid UId { get; set; }
        public short DevisionId { get; set; }
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// IsActive is a plain bool, so a new mapping starts inactive until a caller sets it to
        /// true.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual User User { get; set; }
        public virtual Division Division { get; set; }
    }
}

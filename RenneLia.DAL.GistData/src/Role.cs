/*
 * Defines a user role with a name, historical-view limit, estimate and record permissions, a
 * system-defined flag and the user-role links, started empty in the constructor.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public partial class Role
    {
        public Role()
        {
            this.UserRoles = new HashSet<UserRole>();
        }

        public short RoleId { get; set; }
        public string RoleName { get; set; }
        public short ViewHistoricalDay { get; set; }
        public bool CanViewEstimate { get; set; }
        /// <summary>
        /// The four record rights and ChangeSystemSetting are nullable, so null is a third state
        /// apart from true and false.
        /// </summary>
        public Nullable<bool> AddRecords { get; set; }
        public Nullable<bool> EditRecords { get; set; }
        public Nullable<bool> DeleteRecords { get; set; }
        public Nullable<bool> ViewRecords { get; set; }
        public Nullable<bool> ChangeSystemSetting { get; set; }
        public bool IsSystemDefined { get; set; }
        public virtual ICollection<UserRole> UserRoles { get; set; }
    }
}

/*
 * Data holder for a login user, with identity and name fields, an active flag, per-area rights
 * flags and the user's roles, and no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.UserEntities
{
    /// <summary>
    /// A login user with the rights flags kept on the user row.
    /// </summary>
    public class UserEntity
    {
        public Guid UId { get; set; }
        public string LoginId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string EmailId { get; set; }
        public DateTime? DOB { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// The rights flags are nullable, so each can be true, false or unset; what an unset flag
        /// allows is left to the code that reads it.
        /// </summary>
        public bool? AddUpdateMaster { get; set; }
        public bool? DeleteMaster { get; set; }
        public bool? AddUpdateInventory { get; set; }
        public bool? DeleteInventory { get; set; }
        public bool? AddUpdateAccount { get; set; }
        public bool? DeleteAccount { get; set; }
        public bool? CanEditSales { get; set; }
        public bool? CantChangeSalesRate { get; set; }
        public int? MaxBackDaysFilter { get; set; }
        public bool? CantChangeSalesInvoiceNumber { get; set; }
        /// <summary>
        /// Roles appear twice, as UserRoleEntity objects and as a list of short role ids, and
        /// nothing here keeps the two in step.
        /// </summary>
        public ICollection<UserRoleEntity> UserRoles { get; set; }
        public List<short> RoleIds { get; set; }
    }
}

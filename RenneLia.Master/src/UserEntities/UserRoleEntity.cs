using System;

namespace RenneLia.Master.UserEntities
{
    /// <summary>
    /// Ties a user to a role within a business.
    /// </summary>
    public class UserRoleEntity
    {
        public short RoleId { get; set; }
    }
}

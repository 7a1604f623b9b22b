using System;

namespace RenneLia.Master.UserEntities
{
    /// <summary>
    /// Whether a user may open one sub-menu entry.
    /// </summary>
    public class UserPermissionsEntity
    {
        public Guid PermissionId { get; set; }
        public Guid UId { get; set; }
        public int SubMenuId { get; set; }
        public bool Allow { get; set; }
        public Guid BusinessId { get; set; }
        public int? EnumValue { get; set; }
    }
}

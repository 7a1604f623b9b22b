/*
 * Holds one user role: its name, a ViewHistoricalDay count, estimate viewing, nullable add, edit,
 * delete, view and system setting permissions, and a flag for system-defined roles.
 */
namespace RenneLia.CommonEntities
{
    public class RoleEntity
    {
        public short RoleId { get; set; }

        public string RoleName { get; set; }

        public short ViewHistoricalDay { get; set; }

        public bool CanViewEstimate { get; set; }

        public bool? AddRecords { get; set; }

        public bool? EditRecords { get; set; }

        public bool? DeleteRecords { get; set; }

        public bool? ViewRecords { get; set; }

        public bool? ChangeSystemSetting { get; set; }

        public bool IsSystemDefined { get; set; }

    }
}

/*
 * Defines plain entity classes for users, roles, sub-menus and the records that link them, as
 * Entity Framework 6 POCOs. User is the hub: its four collections hold activity logs, divisions,
 * per-sub-menu permissions and role mappings. Each linking class pairs a raw key value with a
 * navigation property of the matching type, such as UserRole.RoleId (short) beside Role.RoleId
 * (short). Constructors fill collections with empty HashSets, and navigation properties are
 * virtual. ChatUser stands apart with no links.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace RenneLia.DAL.GistUserData.UserEntities
{
    /// <summary>
    /// Has no navigation properties or collections, so it relates to the other classes only through
    /// matching values such as LoginId.
    /// </summary>
    public class ChatUser
    {
        public short SystemId { get; set; }
        public string LoginId { get; set; }
        public string Password { get; set; }
        public bool IsRegistered { get; set; }
    }

    public class Role
    {
        /// <summary>
        /// Starting with an empty set lets code add UserRole items to a newly built Role without a
        /// null check.
        /// </summary>
        public Role()
        {
            this.UserRoles = new System.Collections.Generic.HashSet<UserRole>();
        }
        public short RoleId { get; set; }
        public string RoleName { get; set; }
        public short ViewHistoricalDay { get; set; }
        public bool CanViewEstimate { get; set; }
        /// <summary>
        /// These four flags and ChangeSystemSetting are bool?, so null is a third state apart from
        /// false, unlike CanViewEstimate and IsSystemDefined; callers must pick how null reads, for
        /// example by testing == true.
        /// </summary>
        public Nullable<bool> AddRecords { get; set; }
        public Nullable<bool> EditRecords { get; set; }
        public Nullable<bool> DeleteRecords { get; set; }
        public Nullable<bool> ViewRecords { get; set; }
        public Nullable<bool> ChangeSystemSetting { get; set; }
        public bool IsSystemDefined { get; set; }

        /// <summary>
        /// Virtual lets Entity Framework override the property in a proxy so the collection can
        /// load on first access, which needs an open context.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<UserRole> UserRoles { get; set; }
    }

    public class SubMenu
    {
        public SubMenu()
        {
            this.UserPermissions = new System.Collections.Generic.HashSet<UserPermission>();
        }
        
        public int SubMenuId { get; set; }
        public short BusinessTypeId { get; set; }
        public short EntryMenuId { get; set; }
        public string SubMenuName { get; set; }
        /// <summary>
        /// Typed int? like SubMenuId, so it can hold another sub-menu's id or null.
        /// </summary>
        public Nullable<int> ParentMenuId { get; set; }
        public Nullable<int> EnumValue { get; set; }
        public bool DisplayInAccounts { get; set; }
        public bool DisplayInInventory { get; set; }
        public bool IsActive { get; set; }
        public int Sequence { get; set; }
        public string EnableForFeature { get; set; }

        public virtual System.Collections.Generic.ICollection<UserPermission> UserPermissions { get; set; }
    } 

    public class User
    {
        /// <summary>
        /// All four collections start empty rather than null, so a new User can collect related
        /// rows before any are saved.
        /// </summary>
        public User()
        {
            this.UserActivityLogs = new System.Collections.Generic.HashSet<UserActivityLog>();
            this.UserDevisions = new System.Collections.Generic.HashSet<UserDevision>();
            this.UserPermissions = new System.Collections.Generic.HashSet<UserPermission>();
            this.UserRoles = new System.Collections.Generic.HashSet<UserRole>();
        }
        
        public System.Guid UId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string LoginId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> DOB { get; set; }
        /// <summary>
        /// CreatedDate is required while CreatedOn, UpdatedOn and their Guid counterparts are
        /// nullable; the class sets none of them and keeps the two creation fields independent.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public bool IsActive { get; set; }
        public bool IsSystemDefined { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Each of these nullable flags can be true, false or null, so a null read as false denies
        /// the action.
        /// </summary>
        public Nullable<bool> AddUpdateMaster { get; set; }
        public Nullable<bool> DeleteMaster { get; set; }
        public Nullable<bool> AddUpdateInventory { get; set; }
        public Nullable<bool> DeleteInventory { get; set; }
        public Nullable<bool> AddUpdateAccount { get; set; }
        public Nullable<bool> DeleteAccount { get; set; }
        public Nullable<bool> CanEditSales { get; set; }
        public Nullable<bool> CantChangeSalesRate { get; set; }
        public Nullable<int> MaxBackDaysFilter { get; set; }
        public Nullable<bool> CantChangeSalesInvoiceNumber { get; set; }
        public string OtherPermissions { get; set; }

        public virtual System.Collections.Generic.ICollection<UserActivityLog> UserActivityLogs { get; set; }
        public virtual System.Collections.Generic.ICollection<UserDevision> UserDevisions { get; set; }
        public virtual System.Collections.Generic.ICollection<UserPermission> UserPermissions { get; set; }
        public virtual System.Collections.Generic.ICollection<UserRole> UserRoles { get; set; }
    }

    public class UserActivityLog
    {
        public System.Guid LogId { get; set; }
        /// <summary>
        /// Named UserId, whereas UserDevision, UserPermission and UserRole name the same Guid UId.
        /// </summary>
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
    public class UserDevision
    {
        /// <summary>
        /// UId holds the same Guid type as User.UId, and the User navigation beside it gives the
        /// linked object.
        /// </summary>
        public System.Guid UId { get; set; }
        public short DevisionId { get; set; }
        public System.Guid BusinessId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }

        public virtual User User { get; set; }
    }
    
    public class UserPermission
    {
        public System.Guid PermissionId { get; set; }
        /// <summary>
        /// UId with SubMenuId ties one user to one sub-menu; Allow then holds a plain, non-nullable
        /// grant or denial for that pair.
        /// </summary>
        public System.Guid UId { get; set; }
        public int SubMenuId { get; set; }
        public bool Allow { get; set; }

        public virtual SubMenu SubMenu { get; set; }
        public virtual User User { get; set; }
    }
    

    public class UserRole
    {
        /// <summary>
        /// MapId is a Guid of its own, so nothing in this class stops two rows from sharing the
        /// same UId, RoleId and BusinessId.
        /// </summary>
        public System.Guid MapId { get; set; }
        public System.Guid UId { get; set; }
        public short RoleId { get; set; }
        public System.Guid BusinessId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public virtual Role Role { get; set; }
        public virtual User User { get; set; }
    }
}

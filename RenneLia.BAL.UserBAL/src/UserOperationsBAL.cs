/*
 * Manages user records for the current business through a data context opened per call: each
 * public method wraps its work in using (InitDataEntity()), reads or changes DataEntity, and
 * commits with SaveChanges(MethodInfo.GetCurrentMethod()) before the block ends. Create, update,
 * delete, duplicate checks and login-id searches move data between stored User rows and
 * UserEntity, with FastMapper's TypeAdapter doing the mapping on reads. Permissions are split
 * across two stores: per-submenu rows in UserPermissions, and flag columns plus a comma-joined
 * OtherPermissions string on the User row, which GetUserPermissions reads back together. Role
 * changes are handed to RoleOperationsBAL built on the same DataEntity, and the chat-user methods
 * work on a single ChatUsers row.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.BusinessLayer;
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.Master.UserEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistUserData.UserEntities;
using FastMapper;

#endregion

namespace RenneLia.BAL.UserBAL
{
    /// <summary>
    /// Operations related to the user master
    /// </summary>
    public class UserOperationsBAL : UserBaseClass, ICRUDMasters<UserEntity>
    {
        /// <summary>
        /// The acting user, business and year go to the base class; BusinessId scopes most queries
        /// below and UserId is written into the audit columns.
        /// </summary>
        public UserOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
            
        }

        public UserOperationsBAL() : base()
        {

        }

        /// <summary>
        /// Flags the chat user with this login as registered; an unknown loginId changes nothing
        /// and saves nothing.
        /// </summary>
        public void MarkChatUserRegistered(string loginId)
        {
            using (InitDataEntity())
            {
                var chatUser = DataEntity.ChatUsers.Where(w => w.LoginId == loginId).FirstOrDefault();
                if (chatUser != null)
                {
                    chatUser.IsRegistered = true;
                    SaveChanges(MethodInfo.GetCurrentMethod());
                }
            }
        }

        /// <summary>
        /// Reads the first ChatUsers row with no filter, so it relies on there being one chat
        /// account; with no row it returns string.Empty rather than null.
        /// </summary>
        public string GetChatUserLoginId()
        {
            using (InitDataEntity())
            {
                var chatUser = DataEntity.ChatUsers.FirstOrDefault();
                if (chatUser != null)
                {
                    return chatUser.LoginId;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Uses the same login lookup as MarkChatUserRegistered; a missing login gives
        /// string.Empty, so callers cannot tell an absent user from an empty password.
        /// </summary>
        public string GetChatUserPassword(string loginId)
        {
            using (InitDataEntity())
            {
                var chatUser = DataEntity.ChatUsers.Where(w => w.LoginId == loginId).FirstOrDefault();
                if (chatUser != null)
                {
                    return chatUser.Password;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Edits the first ChatUsers row whatever its login, and creates it only when the table is
        /// empty, so repeated calls overwrite one record instead of adding more. systemId is
        /// written only on creation, so an existing row keeps its old SystemId. Returns false on
        /// every path.
        /// </summary>
        public bool AddUpdateChatUser(short systemId, string loginId, string password)
        {
            using (InitDataEntity())
            {
                ChatUser chatUser = DataEntity.ChatUsers.FirstOrDefault();
                if (chatUser == null)
                {
                    chatUser = new ChatUser
                    {
                        SystemId = systemId
                    };

                    DataEntity.ChatUsers.Add(chatUser);
                }

                chatUser.LoginId = loginId;
                chatUser.Password = password;
                SaveChanges(MethodInfo.GetCurrentMethod());
                return false;
            }
        }
        /// <summary>
        /// Creates a user in the instance's business with a freshly generated UId, and sets the
        /// audit fields to the acting UserId and the current local time.
        /// </summary>
        public Guid Add(UserEntity entity)
        {
            using (InitDataEntity())
            {
                var user = new User();

                user.UId = Guid.NewGuid();
                user.BusinessId = BusinessId;
                user.DOB = entity.DOB;
                user.EmailId = entity.EmailId;
                user.FirstName = entity.FirstName;
                user.IsActive = entity.IsActive;
                user.LastName = entity.LastName;
                user.LoginId = entity.LoginId;
                user.Password = entity.Password;
                user.CreatedDate = DateTime.Now;
                user.CreatedBy = UserId;
                user.UpdatedOn = DateTime.Now;
                user.UpdatedBy = UserId;
                user.CreatedOn = DateTime.Now;
                DataEntity.Users.Add(user);
                // Only the first entry of RoleIds is assigned and any further role ids are
                // ignored. The role helper is handed this instance's DataEntity rather than
                // opening its own.
                if (entity.RoleIds != null && entity.RoleIds.Count > 0)
                {
                    RoleOperationsBAL roleBAL = new RoleOperationsBAL(DataEntity, UserId, BusinessId, YearId);
                    roleBAL.AddUpdateUserRoles(user.UId, entity.RoleIds[0], true);
                }

                // The returned UId was generated in code, so it is already known before this save
                // commits the row.
                SaveChanges(MethodInfo.GetCurrentMethod());



                return user.UId;
            }
        }

        /// <summary>
        /// Writes a user's permissions from one list in which SubMenuId picks the store. Ids of 0
        /// and up become UserPermissions rows, ids -1000 to -1008 set flag columns on the User row,
        /// and ids at or below -3000 are packed into OtherPermissions.
        /// </summary>
        public void AddUpdatePermissions(Guid userId, int maxBackDaysFilter, List<UserPermissionsEntity> permissions)
        {
            using (InitDataEntity())
            {
                // Loaded once so that each incoming submenu is matched in memory instead of by a
                // query per item.
                List<UserPermission> existingPermissions = DataEntity.UserPermissions.Where(w => w.UId == userId).ToList();
                UserPermission addNew;
                foreach (UserPermissionsEntity permission in permissions.Where(w => w.SubMenuId >= 0).ToList())
                {
                    // Existing rows are updated in place, so a submenu never gets a second row.
                    // Rows for submenus absent from the list are left as they are.
                    if (!existingPermissions.Where(w => w.SubMenuId == permission.SubMenuId && w.UId == userId).Any())
                    {
                        addNew = new UserPermission
                        {
                            PermissionId = Guid.NewGuid(),
                            UId = userId,
                            SubMenuId = permission.SubMenuId,
                            Allow = permission.Allow
                        };
                        DataEntity.UserPermissions.Add(addNew);
                    }
                    else
                    {
                        addNew = existingPermissions.Where(w => w.SubMenuId == permission.SubMenuId && w.UId == userId).FirstOrDefault();
                        addNew.Allow = permission.Allow;
                    }
                }


                #region Other Settings
                // Only allowed entries are kept, each prefixed with a comma. For example, Allow
                // true on -3001 and -3005 and false on -3002 gives ",-3001,-3005". The whole
                // string is replaced on each call, so a disallowed entry is recorded only by its
                // absence.
                var otherPermissions = string.Empty;
                foreach (UserPermissionsEntity permission in permissions.Where(w => w.SubMenuId <= -3000).ToList())
                {
                    if (permission.Allow)
                        otherPermissions += "," + permission.SubMenuId.ToString();
                }

                // Every flag starts false, so a flag id missing from the list turns that right off
                // instead of keeping the stored value.
                bool canEditMaster = false;
                bool canDeleteMaster = false;
                bool canEditInventory = false;
                bool canDeleteInventory = false;
                bool canEditAccount = false;
                bool canDeleteAccount = false;
                bool canEditSales = false;
                bool cannotChangeSalesRate = false;
                bool cannotChangeSalesInvoiceNumber = false;

                // This loop also sees ids at or below -3000, but none of them matches a branch, so
                // they affect only OtherPermissions.
                foreach (UserPermissionsEntity permission in permissions.Where(w => w.SubMenuId < 0).ToList())
                {
                    if (permission.SubMenuId == -1000)
                        canEditMaster = permission.Allow;
                    else if (permission.SubMenuId == -1001)
                        canDeleteMaster = permission.Allow;
                    else if (permission.SubMenuId == -1002)
                        canEditInventory = permission.Allow;
                    else if (permission.SubMenuId == -1003)
                        canDeleteInventory = permission.Allow;
                    else if (permission.SubMenuId == -1004)
                        canEditSales = permission.Allow;
                    else if (permission.SubMenuId == -1005)
                        canEditAccount = permission.Allow;
                    else if (permission.SubMenuId == -1006)
                        canDeleteAccount = permission.Allow;
                    else if (permission.SubMenuId == -1007)
                        cannotChangeSalesRate = permission.Allow;
                    else if (permission.SubMenuId == -1008)
                        cannotChangeSalesInvoiceNumber = permission.Allow;
                }

                // The user is looked up without a business filter. An unknown userId leaves user
                // null, and the assignments below throw before anything is saved.
                User user = DataEntity.Users.Where(w => w.UId == userId).FirstOrDefault();
                user.AddUpdateMaster = canEditMaster;
                user.DeleteMaster = canDeleteMaster;
                user.AddUpdateInventory = canEditInventory;
                user.DeleteInventory = canDeleteInventory;
                user.AddUpdateAccount = canEditAccount;
                user.DeleteAccount = canDeleteAccount;
                user.CanEditSales = canEditSales;
                user.CantChangeSalesRate = cannotChangeSalesRate;
                user.CantChangeSalesInvoiceNumber = cannotChangeSalesInvoiceNumber;
                // maxBackDaysFilter is stored as given, with no range check here.
                user.MaxBackDaysFilter = maxBackDaysFilter;
                user.OtherPermissions = otherPermissions;
                #endregion
                SaveChanges(MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Returns false without making changes when no user has entity.UId. The lookup uses
        /// SingleOrDefault, so two rows with that UId would throw. The password is overwritten from
        /// the entity on every update.
        /// </summary>
        public bool Update(UserEntity entity)
        {
            using (InitDataEntity())
            {
                var user = DataEntity.Users.Where(w => w.UId == entity.UId).SingleOrDefault();

                if (user != null)
                {
                    user.DOB = entity.DOB;
                    user.EmailId = entity.EmailId;
                    user.FirstName = entity.FirstName;
                    user.IsActive = entity.IsActive;
                    user.LastName = entity.LastName;
                    user.LoginId = entity.LoginId;
                    user.Password = entity.Password;
                    user.UpdatedOn = DateTime.Now;
                    user.UpdatedBy = UserId;
                    RoleOperationsBAL roleBAL = new RoleOperationsBAL(DataEntity, UserId, BusinessId, YearId);
                    if (user.UserRoles != null && entity.RoleIds != null)
                    {
                        // Removes only those roles in the current business that the entity no
                        // longer lists; roles in other businesses stay. ToList snapshots the
                        // matches before any DeleteUserRole call runs.
                        foreach (var item in user.UserRoles.Where(w => w.BusinessId == BusinessId && !(entity.RoleIds.Contains(w.RoleId))).ToList())
                        {
                            roleBAL.DeleteUserRole(user.UId, item.RoleId);
                        }
                    }
                    // As in Add, only RoleIds[0] is added or updated. For RoleIds [A, B] with
                    // stored roles A and C, C is deleted, A is kept and B is never added.
                    if (entity.RoleIds != null && entity.RoleIds.Count > 0)
                    {
                        roleBAL.AddUpdateUserRoles(user.UId, entity.RoleIds[0], true);
                    }
                    SaveChanges(MethodInfo.GetCurrentMethod());
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reports the outcome as a DeleteResult instead of throwing. System-defined users are
        /// refused, and success carries the deleted user's first name. Any exception, including an
        /// unknown id (user is null at the IsSystemDefined check) or a failed save, becomes
        /// DeleteError with its message. Unlike Get, the lookup has no business filter.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult result;
            try
            {
                using (InitDataEntity())
                {
                    var user = DataEntity.Users.Where(w => w.UId == id).SingleOrDefault();
                    if (user.IsSystemDefined)
                    {
                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, "Can't delete system defined user");
                    }
                    else
                    {
                        DataEntity.Users.Remove(user);
                        SaveChanges(MethodInfo.GetCurrentMethod());

                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, user.FirstName);
                    }
                }
            }
            catch (Exception ex)
            {
                result = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// True when another user in this business, not the one with id, already has this login.
        /// Passing an existing user's own id lets an update keep that user's login.
        /// </summary>
        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                return (DataEntity.Users.Where(w => w.LoginId == name && w.UId != id && w.BusinessId == this.BusinessId).FirstOrDefault() == null ? 0 : 1) == 1;
            }
        }

        /// <summary>
        /// Returns only a user of the current business; a user id from another business is treated
        /// as not found.
        /// </summary>
        public UserEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<User, UserEntity>(DataEntity.Users.Where(w => w.BusinessId == BusinessId && w.UId == id).SingleOrDefault());
            }
        }

        /// <summary>
        /// Each query is materialized with ToList inside the using block, so it runs before the
        /// block ends. Results are sorted by LoginId.
        /// </summary>
        public ReadOnlyCollection<UserEntity> List()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<UserEntity>(
                    TypeAdapter.Adapt<List<User>, List<UserEntity>>
                    (DataEntity.Users.Where(w => w.BusinessId == BusinessId)
                    .OrderBy(o => o.LoginId).ToList()));
            }
        }

        /// <summary>
        /// Unlike List, this filters by the businessId argument and not by the instance's
        /// BusinessId.
        /// </summary>
        public ReadOnlyCollection<UserEntity> GetAllUsersByBusinessId(Guid businessId)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<UserEntity>(
                    TypeAdapter.Adapt<List<User>, List<UserEntity>>
                    (DataEntity.Users.Where(w => w.BusinessId == businessId)
                    .OrderBy(o => o.LoginId).ToList()));
            }
        }

        /// <summary>
        /// Matching is on LoginId within the current business, not on first or last name.
        /// </summary>
        public ReadOnlyCollection<UserEntity> GetListByNameStartsWith(string startWith)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<UserEntity>(
                    TypeAdapter.Adapt<List<User>, List<UserEntity>>
                    (DataEntity.Users.Where(w => w.BusinessId == BusinessId
                    && w.LoginId.StartsWith(startWith))
                    .OrderBy(o => o.LoginId).ToList()));
            }
        }

        public ReadOnlyCollection<UserEntity> GetListByNameEndsWith(string endWith)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<UserEntity>(
                    TypeAdapter.Adapt<List<User>, List<UserEntity>>
                    (DataEntity.Users.Where(w => w.BusinessId == BusinessId &&
                    w.LoginId.EndsWith(endWith))
                    .OrderBy(o => o.LoginId).ToList()));
            }
        }

        public ReadOnlyCollection<UserEntity> GetListByNameContains(string containString)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<UserEntity>(
                    TypeAdapter.Adapt<List<User>, List<UserEntity>>
                    (DataEntity.Users.Where(w => w.BusinessId == BusinessId &&
                    w.LoginId.Contains(containString))
                    .OrderBy(o => o.LoginId).ToList()));
            }
        }

        public ReadOnlyCollection<UserEntity> GetListByNameEquals(string equal)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<UserEntity>(
                    TypeAdapter.Adapt<List<User>, List<UserEntity>>
                    (DataEntity.Users.Where(w => w.BusinessId == BusinessId &&
                    w.LoginId.Equals(equal))
                    .OrderBy(o => o.LoginId).ToList()));
            }
        }


        /// <summary>
        /// Rebuilds the permission list from the UserPermissions rows plus the OtherPermissions
        /// string; the -1000 to -1008 flag columns are not returned here. BusinessId on each item
        /// comes from the instance, not from the row.
        /// </summary>
        public ReadOnlyCollection<UserPermissionsEntity> GetUserPermissions(Guid userId)
        {
            using (InitDataEntity())
            {
                // Looked up without a business filter, and the user must exist because
                // OtherPermissions is read from it below.
                User user = DataEntity.Users.Where(w => w.UId == userId).FirstOrDefault();

                var permissions = DataEntity.UserPermissions.Where(w => w.UId == userId).Select(s => new UserPermissionsEntity
                {
                    Allow = s.Allow,
                    UId = s.UId,
                    BusinessId = BusinessId,
                    EnumValue = s.SubMenu.EnumValue,
                    PermissionId = s.PermissionId,
                    SubMenuId = s.SubMenuId
                }).ToList();

                if (!(string.IsNullOrEmpty(user.OtherPermissions)))
                {
                    // Splitting ",-3001,-3005" yields an empty first item, which is skipped, then
                    // -3001 and -3005. Each becomes an allowed entry that uses the number as both
                    // SubMenuId and EnumValue. int.Parse throws on any non-numeric item.
                    foreach (var item in user.OtherPermissions.Split(','))
                    {
                        if (string.IsNullOrEmpty(item) == false)
                        {
                            permissions.Add(new UserPermissionsEntity
                            {
                                Allow = true,
                                BusinessId = BusinessId,
                                UId = userId,
                                SubMenuId = int.Parse(item),
                                EnumValue = int.Parse(item)
                            });
                        }
                    }
                }
                return new ReadOnlyCollection<UserPermissionsEntity>(permissions);
            }
        }
    }
}

/*
 * Reads the role catalogue and manages which roles a user holds within one business. The
 * constructors pass the acting user id, business id and year id to UserBaseClass. The second
 * constructor also passes an existing GistDBUserEntities. The methods then use the base BusinessId
 * to scope user-role rows and the base UserId to stamp audit fields. Each method wraps its work in
 * InitDataEntity and runs its query with ToList or SingleOrDefault inside that block, so the rows
 * are loaded before the context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistUserData.UserEntities;
using RenneLia.Master.UserEntities;

namespace RenneLia.BAL.UserBAL
{
    public class RoleOperationsBAL : UserBaseClass
    {
        /// <summary>
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public RoleOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="dataEntity"></param>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public RoleOperationsBAL(GistDBUserEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Gets a list of all the roles.
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<RoleEntity> GetRoles()
        {
            using (InitDataEntity())
            {
                // ToList runs the query while the context is still open. The mapped list is
                // wrapped read-only so callers cannot add or remove entries.
                return new ReadOnlyCollection<RoleEntity>(TypeAdapter.Adapt<List<Role>, List<RoleEntity>>(DataEntity.Roles.OrderBy(o => o.RoleName).ToList()));
            }
        }

        /// <summary>
        /// Returns Role entity for give role id.
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public RoleEntity GetRole(short roleId)
        {
            using (InitDataEntity())
            {
                // SingleOrDefault throws if more than one role has this id. An unknown id passes
                // nothing from the store to the adapter.
                return TypeAdapter.Adapt<Role, RoleEntity>(DataEntity.Roles.Where(w => w.RoleId == roleId).SingleOrDefault());
            }
        }


        /// <summary>
        /// Gets all the roles to which user is mapped to.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public ReadOnlyCollection<UserRoleEntity> GetUserAllRoles(Guid userId)
        {
            using (InitDataEntity())
            {
                // The business filter comes from the base BusinessId, not from a parameter.
                // Inactive mappings are included here, unlike GetUserActiveRoles.
                return new ReadOnlyCollection<UserRoleEntity>(TypeAdapter.Adapt<List<UserRole>, List<UserRoleEntity>>(DataEntity.UserRoles.Where(w => w.BusinessId == BusinessId && w.User.UId == userId).ToList()));
            }

        }

        /// <summary>
        /// Gets only the active roles of the user.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public ReadOnlyCollection<UserRoleEntity> GetUserActiveRoles(Guid userId)
        {
            using (InitDataEntity())
            {
                // This query is the same as in GetUserAllRoles, plus the IsActive condition.
                return new ReadOnlyCollection<UserRoleEntity>(TypeAdapter.Adapt<List<UserRole>, List<UserRoleEntity>>(DataEntity.UserRoles.Where(w => w.BusinessId == BusinessId && w.User.UId == userId && w.IsActive).ToList()));
            }

        }

        /// <summary>
        /// Add new user role maapping or updates existing one.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="roleId"></param>
        /// <param name="isActive">Should user have this active?</param>
        /// <returns></returns>
        public bool AddUpdateUserRoles(Guid userId, short roleId, bool isActive)
        {
            using (InitDataEntity())
            {
                // User id, base business id and role id together identify one mapping. A second
                // matching row would make SingleOrDefault throw.
                var entity = DataEntity.UserRoles.Where(w => w.UId == userId && w.BusinessId == BusinessId && w.RoleId == roleId).SingleOrDefault();
                if (entity == null)
                {
                    // For a new mapping, both the created and updated audit fields are set to the
                    // same local time and the acting base UserId. They are not set to the userId
                    // parameter. MapId is a fresh Guid.
                    DataEntity.UserRoles.Add(new UserRole
                    {
                        MapId = Guid.NewGuid(),
                        RoleId = roleId,
                        UId = userId,
                        BusinessId = BusinessId,
                        CreatedOn = DateTime.Now,
                        UpdatedOn = DateTime.Now,
                        UpdatedBy = UserId,
                        CreatedBy = UserId,
                        IsActive = isActive
                    });

                }
                else
                {
                    // Only the active flag and the update audit fields change, so CreatedOn and
                    // CreatedBy keep their first values. For example, calling (u, 3, false) and
                    // then (u, 3, true) inserts one row and then reactivates that same row.
                    entity.IsActive = isActive;
                    entity.UpdatedBy = UserId;
                    entity.UpdatedOn = DateTime.Now;
                }
                SaveChanges(MethodBase.GetCurrentMethod());
                // This method always returns true when it completes. A failed save surfaces as an
                // exception.
                return true;
            }
        }

        /// <summary>
        /// Delete user role mapping
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public bool DeleteUserRole(Guid userId, short roleId)
        {
            using (InitDataEntity())
            {
                bool isDeleted = false;
                // The mapping is matched through the User and Role navigation properties rather
                // than the foreign-key columns used in AddUpdateUserRoles.
                UserRole userRole = DataEntity.UserRoles.Where(w => w.BusinessId == BusinessId && w.User.UId == userId && w.Role.RoleId == roleId).SingleOrDefault();
                if (userRole != null)
                {
                    DataEntity.UserRoles.Remove(userRole);
                    SaveChanges(MethodBase.GetCurrentMethod());
                    isDeleted = true;
                }
                else
                {
                    // A missing mapping raises KeyNotFoundException, so this method never returns
                    // false.
                    throw new KeyNotFoundException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Record not found", roleId));
                }
                return isDeleted;
            }

        }


    }
}

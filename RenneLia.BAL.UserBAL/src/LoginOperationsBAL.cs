/*
 * Handles login against the user table: checking a login id and password within one business,
 * picking an active login for a business, and setting a new password. Each method opens the data
 * context with InitDataEntity inside a using block and queries DataEntity only within it, so the
 * context is disposed before the method returns. Every lookup is limited to one business id.
 */
using System;
using System.Collections.Generic;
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
    public class LoginOperationsBAL : UserBaseClass
    {
        /// <summary>
        /// Authenticates the user login with the other required parameters.
        /// </summary>
        /// <param name="businessId"></param>
        /// <param name="loginId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public UserEntity AuthenticateUser(Guid businessId, string loginId, string password)
        {
            using (InitDataEntity())
            {
                // The row is found by business id and login id together, so the same login id can
                // exist under different businesses. The row is mapped to a UserEntity before the
                // password is checked.
                var user = TypeAdapter.Adapt<User, UserEntity>(DataEntity.Users.Where(w => w.BusinessId == businessId && w.LoginId == loginId).FirstOrDefault());
                if (user != null)
                {
                    // Plain string equality is used, which is ordinal and case-sensitive. A wrong
                    // password gets the same null result as an unknown login.
                    if (user.Password == password)
                    {
                        return user;
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the account name to which a user should be logged in.
        /// </summary>
        /// <param name="businessId"></param>
        /// <returns></returns>
        public string GetFirstUserId(Guid businessId)
        {
            using (InitDataEntity())
            {
                // No ordering is applied, so when several active users exist, which one is
                // returned depends on the data store.
                var user = DataEntity.Users.Where(w => w.BusinessId == businessId && w.IsActive).FirstOrDefault();
                if (user != null)
                {
                    return user.LoginId;
                }
                // An empty string, not null, means the business has no active user.
                return string.Empty;
            }
        }

        public bool ChangePassword(Guid businessId, string loginId, string newPassword)
        {

            using (InitDataEntity())
            {
                bool isChanged = false;
                var user = DataEntity.Users.Where(w => w.BusinessId == businessId && w.LoginId == loginId).FirstOrDefault();
                if (user != null)
                {
                    user.Password = newPassword;
                    isChanged = true;
                    // The current method's MethodBase is handed to SaveChanges, and the change is
                    // persisted before true is returned.
                    SaveChanges(MethodBase.GetCurrentMethod());
                }
                else
                {
                    // This method never returns false: a missing login raises KeyNotFoundException
                    // instead.
                    throw new KeyNotFoundException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Record not found", loginId));
                }

                return isChanged;
            }
        }
    }
}

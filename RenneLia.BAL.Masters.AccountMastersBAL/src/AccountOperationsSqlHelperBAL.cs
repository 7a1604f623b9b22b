/*
 * Reads short account lists for the voucher screens by building one parameterised SQL text and
 * reading it with a data reader, and hands full account reads over to AccountOperationsBAL. Each
 * public list method adds its own filter and parameters, then passes them to the private reader,
 * which adds the business and name-prefix parameters, runs the query and maps five columns. The
 * delegating methods open an AccountOperationsBAL with this object's user, business and year and
 * dispose of it after the one call.
 */
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    /// <summary>
    /// Quick account lists for the voucher screens, read with the sql helper
    /// </summary>
    public class AccountOperationsSqlHelperBAL : SqlHelperDALBase
    {
        #region Constructors

        public AccountOperationsSqlHelperBAL(Guid businessId, Guid yearId)
            : base(businessId, yearId)
        {
        }

        /// <summary>
        /// The base takes the business and the year before the user id, the reverse of this
        /// constructor's order.
        /// </summary>
        public AccountOperationsSqlHelperBAL(Guid userId, Guid businessId, Guid yearId)
            : base(businessId, yearId, userId)
        {
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Active accounts of the given groups whose name starts with the text, by name.
        /// </summary>
        public List<AccountSqlHelperEntity> GetDebtorsCreditorsList(List<Guid> accountGroupIds, string startWith = "")
        {
            // Returns before any SQL is built, because with no ids the IN list would be empty,
            // which is not valid SQL.
            if (accountGroupIds == null || accountGroupIds.Count == 0)
            {
                return new List<AccountSqlHelperEntity>();
            }

            List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
            StringBuilder groupList = new StringBuilder();
            for (int index = 0; index < accountGroupIds.Count; index++)
            {
                // Each id gets its own numbered parameter. Example: three ids give the text
                // @GroupId0,@GroupId1,@GroupId2 and the parameters GroupId0 to GroupId2, so only
                // parameter names go into the SQL text.
                groupList.Append(index == 0 ? "@GroupId" : ",@GroupId").Append(index);
                lstParameters.Add(new SqlParametersEntity() { ParameterName = "GroupId" + index, DbType = DbType.Guid, Value = accountGroupIds[index] });
            }

            return GetAccounts(" AND A.GroupId IN (" + groupList + ") AND A.AccountName LIKE @StartWith", lstParameters, startWith);
        }

        /// <summary>
        /// Active accounts of one account type (AccountTypeEnum) whose name starts with the text.
        /// </summary>
        public List<AccountSqlHelperEntity> GetAccountListByType(short accountTypeId, string startWith)
        {
            List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "AccountTypeId", DbType = DbType.Int16, Value = accountTypeId });
            return GetAccounts(" AND A.AccountTypeId=@AccountTypeId AND A.AccountName LIKE @StartWith", lstParameters, startWith);
        }

        /// <summary>
        /// Active accounts whose mailing address has the mobile number as phone 1 or 2.
        /// </summary>
        public List<AccountSqlHelperEntity> GetSalesAccountListByMobile(string mobileNumber)
        {
            List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "Mobile", DbType = DbType.String, Value = mobileNumber ?? string.Empty });
            // An empty prefix becomes the pattern %, so the name test lets every named account
            // through and only the phone match filters. A null number is sent as an empty string.
            return GetAccounts(" AND (M.Phone1=@Mobile OR M.Phone2=@Mobile) AND A.AccountName LIKE @StartWith", lstParameters, string.Empty);
        }

        /// <summary>
        /// One account with its group, address, options and year mapping.
        /// </summary>
        public AccountEntity GetAccount(Guid accountId, bool includeExciseDetail, bool includeGroupDetail)
        {
            using (AccountOperationsBAL accountOperationsBAL = new AccountOperationsBAL(UserId, BusinessId, YearId))
            {
                return accountOperationsBAL.GetAccount(accountId, includeExciseDetail, includeGroupDetail);
            }
        }

        /// <summary>
        /// Active accounts under the cash group and its sub groups.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetCashAccounts()
        {
            using (AccountOperationsBAL accountOperationsBAL = new AccountOperationsBAL(UserId, BusinessId, YearId))
            {
                return accountOperationsBAL.GetCashAccounts();
            }
        }

        /// <summary>
        /// Active accounts under the sales group and its sub groups.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetSalesAccounts()
        {
            using (AccountOperationsBAL accountOperationsBAL = new AccountOperationsBAL(UserId, BusinessId, YearId))
            {
                return accountOperationsBAL.GetSalesAccounts();
            }
        }

        #endregion

        #region Private methods

        private List<AccountSqlHelperEntity> GetAccounts(string condition, List<SqlParametersEntity> lstParameters, string startWith)
        {
            var lstAccounts = new List<AccountSqlHelperEntity>();
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendLine("SELECT A.AccountId, A.AccountName, A.AccountTypeId, M.Address1, M.City FROM Accounts A");
            sbQuery.AppendLine(" LEFT JOIN AccountMailingAddress M ON M.AccountId=A.AccountId");
            // The condition is appended verbatim after IsActive=1, so it must begin with AND. The
            // mailing address is a left join, so accounts without one are still listed, with no
            // address or city values.
            sbQuery.AppendLine(" WHERE A.BusinessId=@BusinessId AND A.IsActive=1" + condition);
            sbQuery.AppendLine(" ORDER BY A.AccountName");

            // These parameters are added to the caller's list, so each call needs a fresh list.
            // The prefix gets % appended for a starts-with match, and a null prefix matches every
            // non-null name.
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "StartWith", DbType = DbType.String, Value = (startWith ?? string.Empty) + "%" });

            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                using (IDataReader dataReader = sqlHelperDAL.GetDataReader(sbQuery.ToString(), lstParameters))
                {
                    while (dataReader.Read())
                    {
                        lstAccounts.Add(new AccountSqlHelperEntity()
                        {
                            AccountId = GetGuidValue(dataReader, "AccountId"),
                            AccountName = GetStringValue(dataReader, "AccountName"),
                            AccountTypeId = GetShortValue(dataReader, "AccountTypeId"),
                            Address1 = GetStringValue(dataReader, "Address1"),
                            City = GetStringValue(dataReader, "City")
                        });
                    }
                }
            }
            return lstAccounts;
        }

        #endregion
    }
}

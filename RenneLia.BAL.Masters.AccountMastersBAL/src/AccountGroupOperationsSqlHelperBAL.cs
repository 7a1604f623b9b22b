/*
 * Returns the active business's account groups whose system-defined ids fall in a given set,
 * together with every descendant of each one, as one flat read-only list.
 * GetRecursiveAccountGroups queries the top-level matches. For each row it reads, it calls
 * GetSubGroups, which queries that group's direct children and calls itself again for each child.
 * All calls add to the same list and run one query per group, so each group is followed
 * immediately by its descendants, with siblings in name order at each level. Every query is
 * filtered by the BusinessId inherited from the base class.
 */
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    /// <summary>
    /// Class contains the operations of account groups using sql helper
    /// </summary>
    public class AccountGroupOperationsSqlHelperBAL : SqlHelperDALBase
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userId">Active user</param>
        /// <param name="businessId">Active Business Id</param>
        /// <param name="yearId">Active year id</param>
        public AccountGroupOperationsSqlHelperBAL(Guid userId, Guid businessId, Guid yearId)
            : base(businessId, yearId, userId)
        {
        }

        #endregion

        #region Implementation  

        /// <summary>
        /// Gets the recursive account groups based on the system defined id
        /// </summary>
        /// <param name="systemDefinedId">System Id value list</param>
        /// <returns>List of accour groups</returns>
        public ReadOnlyCollection<AccountGroupEntity> GetRecursiveAccountGroups(List<AccountGroupSystemIdEnum> systemDefinedId)
        {
            // Shared accumulator: GetSubGroups appends descendants into this same list in place.
            var lstGrps = new List<AccountGroupEntity>();

            var grpId = string.Empty;
            if (systemDefinedId != null)
            {
                foreach (var grp in systemDefinedId)
                {
                    // Builds a comma-separated text list of the enum members' numeric values. For
                    // example, members with short values 1 and 3 give "1,3," after the loop.
                    grpId = grpId + Convert.ToString((short)grp) + ",";
                }

                // After the loop, a non-empty input always leaves a trailing comma, so this trims
                // it ("1,3," becomes "1,3"). An empty or null input leaves grpId empty, and
                // EndsWith fails.
                if (grpId.EndsWith(",") && grpId.Length > 1)
                {
                    grpId = grpId.Substring(0, grpId.Length - 1);
                }
            }

            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                AccountGroupEntity objGroup = null;
                StringBuilder sbQuery = new StringBuilder();

                string selectClause = "SELECT AG.[GroupId] ,AG.[BusinessId] ,AG.[GroupName] , PG.GroupName AS ParentGroupName,PG.GroupId AS ParentGroupid ,PG.BusinessId AS ParentBusinessId ,AG.[IsMainHead] ,AG.[SystemDefinedId] ,AG.[AllowSubGroup] ,AG.[CreatedOn] ,AG.[UpdatedOn] ,AG.[CreatedBy] ,AG.[UpdatedBy]  FROM [AccountGroups] AG ";
                // The inner join keeps only groups whose parent row exists in the same business.
                // Groups with no parent are left out of the results.
                string fromClause = " INNER JOIN AccountGroups PG ON AG.ParentGroupid=PG.GroupId AND PG.BusinessId=@BusinessId";
                // The numeric list is spliced into the IN clause as text, while BusinessId goes in
                // as a bound parameter.
                string whereClause = " WHERE AG.BusinessId=@BusinessId AND AG.SystemDefinedId in(" + grpId + ")";
                string orderClause = " ORDER BY AG.GroupName";

                sbQuery.AppendLine(selectClause);
                sbQuery.AppendLine(fromClause);
                sbQuery.AppendLine(whereClause);
                sbQuery.AppendLine(orderClause);

                List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
                // The parameter name has no "@" prefix, while the query text uses @BusinessId, so
                // the helper is relied on to match the two.
                lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });

                using (IDataReader dataReader = sqlHelperDAL.GetDataReader(sbQuery.ToString(), lstParameters, null))
                {
                    while (dataReader.Read())
                    {
                        objGroup = new AccountGroupEntity();
                        objGroup.AllowSubGroup = GetBooleanWithNull(dataReader, "AllowSubGroup");
                        objGroup.BusinessId = GetGuidValue(dataReader, "BusinessId");
                        objGroup.CreatedBy = GetGuidWithNull(dataReader, "CreatedBy");
                        objGroup.CreatedOn = GetDateTimeWithNull(dataReader, "CreatedOn");
                        objGroup.GroupId = GetGuidValue(dataReader, "GroupId");
                        objGroup.GroupName = GetStringValue(dataReader, "GroupName");
                        objGroup.IsMainHead = GetBooleanValue(dataReader, "IsMainHead");
                        objGroup.ParentBusinessId = GetGuidWithNull(dataReader, "ParentBusinessId");
                        objGroup.ParentGroupid = GetGuidWithNull(dataReader, "ParentGroupid");
                        objGroup.ParentGroupName = GetStringValue(dataReader, "ParentGroupName");
                        objGroup.SystemDefinedId = GetShortWithNull(dataReader, "SystemDefinedId");
                        objGroup.UpdatedBy = GetGuidWithNull(dataReader, "UpdatedBy");
                        objGroup.UpdatedOn = GetDateTimeWithNull(dataReader, "UpdatedOn");

                        lstGrps.Add(objGroup);

                        // Recurses while this reader is still open, so a group's whole subtree is
                        // added before the next top-level row is read.
                        GetSubGroups(lstGrps, objGroup, false);
                    }

                    // The using block disposes the reader again on exit, including when an
                    // exception skips these calls.
                    dataReader.Close();
                    dataReader.Dispose();
                }
            }

            // The caller gets a read-only view over the accumulated list.
            return new ReadOnlyCollection<AccountGroupEntity>(lstGrps);
        }

        /// <summary>
        /// Gets the recursive child groups of a group
        /// </summary>
        /// <param name="lstGrp">List of acceptable account groups</param>
        /// <param name="accountGroup">Account group</param>
        /// <param name="innerRecursiveCall">true for inner recursive call, false normal calls</param>
        /// <returns>List of account groups</returns>
        private List<AccountGroupEntity> GetSubGroups(List<AccountGroupEntity> lstGrp, AccountGroupEntity accountGroup, bool innerRecursiveCall)
        {
            // Each call, including every recursive one, opens its own helper and runs its own
            // query. A tree of N groups below the top level therefore costs N further queries.
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                IDbConnection iDBConnection = null;
                AccountGroupEntity objGroup = null;
                StringBuilder sbQuery = new StringBuilder();

                string selectClause = "SELECT AG.[GroupId] ,AG.[BusinessId] ,AG.[GroupName] , PG.GroupName AS ParentGroupName,PG.GroupId AS ParentGroupid ,PG.BusinessId AS ParentBusinessId ,AG.[IsMainHead] ,AG.[SystemDefinedId] ,AG.[AllowSubGroup] ,AG.[CreatedOn] ,AG.[UpdatedOn] ,AG.[CreatedBy] ,AG.[UpdatedBy]  FROM [AccountGroups] AG ";
                string fromClause = " INNER JOIN AccountGroups PG ON AG.ParentGroupid=PG.GroupId AND PG.BusinessId=@BusinessId";
                // Same projection and join as the top-level query, but filtered on ParentGroupid,
                // so only direct children of the given group are returned.
                string whereClause = " WHERE AG.BusinessId=@BusinessId AND AG.ParentGroupid=@ParentGroupid";
                string orderClause = " ORDER BY AG.GroupName";

                sbQuery.AppendLine(selectClause);
                sbQuery.AppendLine(fromClause);
                sbQuery.AppendLine(whereClause);
                sbQuery.AppendLine(orderClause);

                List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
                lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
                // The current group's id becomes the parent filter, which moves the walk one level
                // down per call.
                lstParameters.Add(new SqlParametersEntity() { ParameterName = "ParentGroupid", DbType = DbType.Guid, Value = accountGroup.GroupId });

                // Callers in this class always pass a list, so this only matters for a null
                // argument, where results go into a new list.
                if (lstGrp == null)
                {
                    lstGrp = new List<AccountGroupEntity>();
                }

                using (IDataReader dataReader = sqlHelperDAL.GetDataReader(sbQuery.ToString(), lstParameters, iDBConnection))
                {
                    if (iDBConnection == null) { iDBConnection = sqlHelperDAL.GetConnection(); }

                    while (dataReader.Read())
                    {
                        objGroup = new AccountGroupEntity();
                        objGroup.AllowSubGroup = GetBooleanWithNull(dataReader, "AllowSubGroup");
                        objGroup.BusinessId = GetGuidValue(dataReader, "BusinessId");
                        objGroup.CreatedBy = GetGuidWithNull(dataReader, "CreatedBy");
                        objGroup.CreatedOn = GetDateTimeWithNull(dataReader, "CreatedOn");
                        objGroup.GroupId = GetGuidValue(dataReader, "GroupId");
                        objGroup.GroupName = GetStringValue(dataReader, "GroupName");
                        objGroup.IsMainHead = GetBooleanValue(dataReader, "IsMainHead");
                        objGroup.ParentBusinessId = GetGuidWithNull(dataReader, "ParentBusinessId");
                        objGroup.ParentGroupid = GetGuidWithNull(dataReader, "ParentGroupid");
                        objGroup.ParentGroupName = GetStringValue(dataReader, "ParentGroupName");
                        objGroup.SystemDefinedId = GetShortWithNull(dataReader, "SystemDefinedId");
                        objGroup.UpdatedBy = GetGuidWithNull(dataReader, "UpdatedBy");
                        objGroup.UpdatedOn = GetDateTimeWithNull(dataReader, "UpdatedOn");
                        lstGrp.Add(objGroup);

                        // The recursion ends on a group whose query returns no rows, so the call
                        // depth equals the depth of the subtree.
                        GetSubGroups(lstGrp, objGroup, true);
                    }

                    dataReader.Close();
                    dataReader.Dispose();
                }
            }

            // Returns the same list it was given (or the new one). Callers here ignore the return
            // value and rely on the in-place additions.
            return lstGrp;
        }

        #endregion
    }
}

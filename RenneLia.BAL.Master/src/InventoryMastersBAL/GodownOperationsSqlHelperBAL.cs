/*
 * Fetches the default godown of the current business with one SQL query through SqlHelperDAL,
 * using the same preference as GodownOperationsBAL.GetDefaultGodown (flagged default first,
 * otherwise any godown), and maps the row onto GodownEntity with the base class's reader helpers.
 */
using RenneLia.BusinessEntities;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using System;
using System.Data;
using System.Text;

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    public class GodownOperationsSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// Arguments are reordered because the base constructor takes businessId, yearId, userId.
        /// </summary>
        public GodownOperationsSqlHelperBAL(Guid userId, Guid businessId, Guid yearId)
            : base(businessId, yearId, userId)
        { }


        /// <summary>
        /// Returns null when the business has no godowns.
        /// </summary>
        public GodownEntity GetDefaultGodown()
        {
            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                GodownEntity godown = null;

                StringBuilder cmdText = new StringBuilder();
                string ctSelect = "SELECT TOP 1 [GodownId] ,[BusinessId] ,[GodownName] ,[Address1] ,[Address2] ,[Address3] ,[City] ,[State] ,[PinZipCode] ,[IsSystemDefined] ,[CreatedOn] ,[UpdatedOn] ,[CreatedBy] ,[UpdatedBy] ,[AllowPurchaseInGodown] ,[DefaultGodown]  FROM [Godowns]";
                string ctWhere = " WHERE BusinessId=@BusinessId";
                // Sorting DefaultGodown descending puts flagged rows first, and TOP 1 keeps one.
                // Example: godowns with DefaultGodown 0, 1, 0 return the row with 1; if all are 0,
                // any one of them comes back, since no further ordering is given.
                string ctOrderBy = " ORDER BY DefaultGodown Desc";

                cmdText.AppendLine(ctSelect);
                cmdText.AppendLine(ctWhere);
                cmdText.AppendLine(ctOrderBy);

                System.Collections.Generic.List<SqlParametersEntity> sqlParameters = new System.Collections.Generic.List<SqlParametersEntity>();
                sqlParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });

                using (IDataReader dataReader = sqlHelper.GetDataReader(cmdText.ToString(), sqlParameters, null))
                {
                    // TOP 1 limits the result to one row, so this loop runs zero or one times.
                    while (dataReader.Read())
                    {
                        godown = new GodownEntity();
                        godown.Address1 = GetStringValue(dataReader, "Address1");
                        godown.Address2 = GetStringValue(dataReader, "Address2");
                        godown.Address3 = GetStringValue(dataReader, "Address3");
                        godown.AllowPurchaseInGodown = GetBooleanValue(dataReader, "AllowPurchaseInGodown");
                        godown.BusinessId = GetGuidValue(dataReader, "BusinessId");
                        godown.City = GetStringValue(dataReader, "City");
                        godown.CreatedBy = GetGuidWithNull(dataReader, "CreatedBy");
                        godown.CreatedOn = GetDateTimeWithNull(dataReader, "CreatedOn");
                        godown.GodownId = GetGuidValue(dataReader, "GodownId");
                        godown.GodownName = GetStringValue(dataReader, "GodownName");
                        godown.IsSystemDefined = GetBooleanValue(dataReader, "IsSystemDefined");
                        godown.PinZipCode = GetStringValue(dataReader, "PinZipCode");
                        godown.UpdatedBy = GetGuidWithNull(dataReader, "UpdatedBy");
                        godown.UpdatedOn = GetDateTimeWithNull(dataReader, "UpdatedOn");
                        godown.State = GetStringValue(dataReader, "State");
                    }
                    dataReader.Close();
                    dataReader.Dispose();
                }
                return godown;
            }
        }
    }
}

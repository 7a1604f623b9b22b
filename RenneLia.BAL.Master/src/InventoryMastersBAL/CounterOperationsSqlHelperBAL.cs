/*
 * Reads and updates rows of the Counter table for the current business through SqlHelperDAL with
 * hand-written parameterised SQL, and maps each row to a CounterEntity with the base class's Get
 * helpers. GetByMachineName and List only read. The private lookup by machine name supplies
 * UpdateCounterOtherDetails, which clears that machine name from every counter holding it and then
 * assigns it, with the login details, to one counter inside a single transaction. Each method
 * opens and disposes its own SqlHelperDAL, and BusinessId comes from the base class, set through
 * the constructor.
 */
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    public class CounterOperationsSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// The base constructor takes businessId, yearId, userId in that order, so the arguments
        /// are reordered here; the BusinessId it stores scopes every query below.
        /// </summary>
        public CounterOperationsSqlHelperBAL(Guid userId, Guid businessId, Guid yearId)
            : base(businessId, yearId, userId)
        { }

        /// <summary>
        /// Returns the counter of this business whose MachineName equals machineName, or null when
        /// no row matches. If several rows match, each one overwrites counter in the loop, so the
        /// last row read is returned.
        /// </summary>
        public CounterEntity GetByMachineName(string machineName)
        {
            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                CounterEntity counter = null;

                StringBuilder cmdText = new StringBuilder();
                string ctSelect = "SELECT [CounterId] ,[BusinessId] ,[CounterName] ,[MachineName] ,[MachineIP] ,[LastLoggedInUser] ,[LastLoggedInTime] ,[AllowCashCollection]  FROM [Counter] ";
                string ctWhere = " WHERE BusinessId=@BusinessId AND MachineName=@MachineName";

                cmdText.AppendLine(ctSelect);
                cmdText.AppendLine(ctWhere);

                List<SqlParametersEntity> sqlParameters = new List<SqlParametersEntity>();
                sqlParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
                sqlParameters.Add(new SqlParametersEntity() { ParameterName = "MachineName", DbType = DbType.String, Value = machineName });

                using (IDataReader dataReader = sqlHelper.GetDataReader(cmdText.ToString(), sqlParameters, null))
                {
                    while (dataReader.Read())
                    {
                        counter = new CounterEntity();
                        counter.BusinessId = GetGuidValue(dataReader, "BusinessId");
                        counter.AllowCashCollection = GetBooleanValue(dataReader, "AllowCashCollection");
                        counter.CounterId = GetGuidValue(dataReader, "CounterId");
                        // CounterName is read directly and becomes string.Empty when the column is
                        // NULL, instead of going through GetStringValue as MachineIP and
                        // MachineName do.
                        counter.CounterName = (dataReader["CounterName"] != DBNull.Value) ? Convert.ToString(dataReader["CounterName"]) : string.Empty;
                        counter.LastLoggedInTime = GetDateTimeWithNull(dataReader, "LastLoggedInTime");
                        counter.LastLoggedInUser = GetGuidWithNull(dataReader, "LastLoggedInUser");
                        counter.MachineIP = GetStringValue(dataReader, "MachineIP");
                        counter.MachineName = GetStringValue(dataReader, "MachineName");
                    }
                    dataReader.Close();
                    dataReader.Dispose();
                }
                return counter;
            }
        }

        /// <summary>
        /// Returns every counter of the current business in whatever order the database yields,
        /// since there is no ORDER BY, wrapped read-only; an empty collection rather than null when
        /// there are none.
        /// </summary>
        public ReadOnlyCollection<CounterEntity> List()
        {
            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                List<CounterEntity> lstCounter = new List<CounterEntity>();
                CounterEntity counter = null;

                StringBuilder cmdText = new StringBuilder();
                string ctSelect = "SELECT [CounterId] ,[BusinessId] ,[CounterName] ,[MachineName] ,[MachineIP] ,[LastLoggedInUser] ,[LastLoggedInTime] ,[AllowCashCollection]  FROM [Counter] ";
                string ctWhere = " WHERE BusinessId=@BusinessId";

                cmdText.AppendLine(ctSelect);
                cmdText.AppendLine(ctWhere);

                List<SqlParametersEntity> sqlParameters = new List<SqlParametersEntity>();
                sqlParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });

                using (IDataReader dataReader = sqlHelper.GetDataReader(cmdText.ToString(), sqlParameters, null))
                {
                    while (dataReader.Read())
                    {
                        counter = new CounterEntity();
                        counter.BusinessId = GetGuidValue(dataReader, "BusinessId");
                        counter.AllowCashCollection = GetBooleanValue(dataReader, "AllowCashCollection");
                        counter.CounterId = GetGuidValue(dataReader, "CounterId");
                        counter.CounterName = (dataReader["CounterName"] != DBNull.Value) ? Convert.ToString(dataReader["CounterName"]) : string.Empty;
                        counter.LastLoggedInTime = GetDateTimeWithNull(dataReader, "LastLoggedInTime");
                        counter.LastLoggedInUser = GetGuidWithNull(dataReader, "LastLoggedInUser");
                        counter.MachineIP = GetStringValue(dataReader, "MachineIP");
                        counter.MachineName = GetStringValue(dataReader, "MachineName");
                        // A fresh entity is created for each row before it is added, so list
                        // entries never share an instance.
                        lstCounter.Add(counter);
                    }
                    dataReader.Close();
                    dataReader.Dispose();
                }
                return new ReadOnlyCollection<CounterEntity>(lstCounter);
            }
        }

        /// <summary>
        /// Unlike GetByMachineName, returns every counter of this business with exactly this
        /// MachineName rather than only the last one, and an empty list when none match.
        /// UpdateCounterOtherDetails uses it to find the counters that must give up the name.
        /// </summary>
        List<CounterEntity> GetByMachineListByEqualsName(string machineName)
        {
            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                List<CounterEntity> lstCounter = new List<CounterEntity>();
                CounterEntity counter = null;

                StringBuilder cmdText = new StringBuilder();
                string ctSelect = "SELECT [CounterId] ,[BusinessId] ,[CounterName] ,[MachineName] ,[MachineIP] ,[LastLoggedInUser] ,[LastLoggedInTime] ,[AllowCashCollection]  FROM [Counter] ";
                string ctWhere = " WHERE BusinessId=@BusinessId AND MachineName=@MachineName";

                cmdText.AppendLine(ctSelect);
                cmdText.AppendLine(ctWhere);

                List<SqlParametersEntity> sqlParameters = new List<SqlParametersEntity>();
                sqlParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
                sqlParameters.Add(new SqlParametersEntity() { ParameterName = "MachineName", DbType = DbType.String, Value = machineName });

                using (IDataReader dataReader = sqlHelper.GetDataReader(cmdText.ToString(), sqlParameters, null))
                {
                    while (dataReader.Read())
                    {
                        counter = new CounterEntity();
                        counter.BusinessId = GetGuidValue(dataReader, "BusinessId");
                        counter.AllowCashCollection = GetBooleanValue(dataReader, "AllowCashCollection");
                        counter.CounterId = GetGuidValue(dataReader, "CounterId");
                        counter.CounterName = (dataReader["CounterName"] != DBNull.Value) ? Convert.ToString(dataReader["CounterName"]) : string.Empty;
                        counter.LastLoggedInTime = GetDateTimeWithNull(dataReader, "LastLoggedInTime");
                        counter.LastLoggedInUser = GetGuidWithNull(dataReader, "LastLoggedInUser");
                        counter.MachineIP = GetStringValue(dataReader, "MachineIP");
                        counter.MachineName = GetStringValue(dataReader, "MachineName");
                        lstCounter.Add(counter);
                    }
                    dataReader.Close();
                    dataReader.Dispose();
                }
                return lstCounter;
            }
        }

        /// <summary>
        /// Records a login on counterId and moves machineName onto it. Example: counters A and B
        /// both hold "PC1" and the call targets C with "PC1"; A and B get MachineName '' and C
        /// receives "PC1" with the IP, user and time, so afterwards only C in this business carries
        /// that name.
        /// </summary>
        public void UpdateCounterOtherDetails(Guid counterId, DateTime lastLoggedInTime, Guid lastLoggedInUser, string machineIP, string machineName)
        {
            // The lookup runs on its own SqlHelperDAL before the transaction begins, so the set of
            // counters to clear is fixed by that earlier read.
            List<CounterEntity> counterLst = GetByMachineListByEqualsName(machineName);

            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                try
                {
                    sqlHelper.BeginTransaction();

                    // If the target counter already holds the name it is cleared here too, which
                    // does no harm because the update below sets it again.
                    foreach (CounterEntity ce in counterLst)
                    {
                        List<SqlParametersEntity> clearParameters = new List<SqlParametersEntity>();
                        clearParameters.Add(new SqlParametersEntity() { ParameterName = "CounterId", DbType = DbType.Guid, Value = ce.CounterId });
                        // The clear is keyed only by CounterId, which comes from rows already
                        // filtered by BusinessId.
                        sqlHelper.ExecuteNoneQuery("UPDATE Counter SET MachineName='' WHERE CounterId=@CounterId", clearParameters, false);
                    }

                    StringBuilder cmdText = new StringBuilder();

                    string ctSelect = "UPDATE Counter SET LastLoggedInTime=@LastLoggedInTime, LastLoggedInUser=@LastLoggedInUser, MachineIP=@MachineIP, MachineName=@MachineName";
                    string ctWhere = " WHERE CounterId=@CounterId";

                    cmdText.AppendLine(ctSelect);
                    cmdText.AppendLine(ctWhere);

                    List<SqlParametersEntity> sqlParameters = new List<SqlParametersEntity>();
                    sqlParameters.Add(new SqlParametersEntity() { ParameterName = "LastLoggedInTime", DbType = DbType.DateTime, Value = lastLoggedInTime });
                    sqlParameters.Add(new SqlParametersEntity() { ParameterName = "LastLoggedInUser", DbType = DbType.Guid, Value = lastLoggedInUser });
                    sqlParameters.Add(new SqlParametersEntity() { ParameterName = "MachineIP", DbType = DbType.String, Value = machineIP });
                    sqlParameters.Add(new SqlParametersEntity() { ParameterName = "MachineName", DbType = DbType.String, Value = machineName });
                    sqlParameters.Add(new SqlParametersEntity() { ParameterName = "CounterId", DbType = DbType.Guid, Value = counterId });

                    sqlHelper.ExecuteNoneQuery(cmdText.ToString(), sqlParameters, true);

                    // The commit is reached only after all clears and the update have run; any
                    // exception rolls all of them back and is rethrown to the caller.
                    sqlHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    sqlHelper.RollbackTransaction();
                    throw ex;
                }
            }
        }
    }
}

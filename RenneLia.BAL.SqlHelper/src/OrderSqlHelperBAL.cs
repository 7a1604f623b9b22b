/*
 * Lists, adds and deletes RestaurantTables rows for the business given to the constructor. Each
 * method opens its own SqlHelperDAL in a using block, so the methods share no connection state.
 * The business id filters the list and is written into new rows. The next numeric table id,
 * however, comes from the maximum TableId across the whole table, not only this business's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RenneLia.Common;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;

namespace RenneLia.BAL.SqlHelper
{
    public class OrderSqlHelperBAL : SqlHelperDALBase
    {
        #region Constructor

        public OrderSqlHelperBAL(Guid businessId, Guid yearId)
            : base(businessId, yearId)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns every row whose BusinessId equals this instance's BusinessId, which is formatted
        /// as text into the WHERE clause. When nothing matches, the list is empty.
        /// </summary>
        public List<RestaurentTableEntity> GetRestaurantTableMaster()
        {
            List<RestaurentTableEntity> listRestaurentTableEntity = new List<RestaurentTableEntity>();

            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                string query1 = "SELECT TableId,BusinessId,TableName ";

                string query2 =" FROM RestaurantTables P ";

                string query3 = string.Format(" WHERE BusinessId='{0}'", this.BusinessId);

                string query = query1 + query2 + query3;

                // Execute the query

                using (IDataReader reader = sqlHelperDAL.GetDataReader(query, null))
                {
                    while (reader.Read())
                    {
                        RestaurentTableEntity restaurentTableEntity = new RestaurentTableEntity();
                        restaurentTableEntity.TableName = Convert.ToString(reader["TableName"]);
                        // TableId is read as text and parsed as a 16-bit value, so a stored id
                        // outside -32768..32767 makes Int16.Parse throw.
                        restaurentTableEntity.TableId = Int16.Parse(Convert.ToString(reader["TableId"]));
                        restaurentTableEntity.BusinessId = Guid.Parse(Convert.ToString(reader["BusinessId"]));                        
                        listRestaurentTableEntity.Add(restaurentTableEntity);
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }
            return listRestaurentTableEntity;
        }

        /// <summary>
        /// This is the method which is used to  Add a Restaurant Table
        /// </summary>
        /// <param name="restaurentTableEntity"></param>
        public void AddRestaurantTableMaster(RestaurentTableEntity restaurentTableEntity)
        {
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                short tableId = 0;
                //Query to Get the MAX table Id
                string branchCheckQuery = "SELECT MAX(TableId) as MaxId " +
                               "FROM RestaurantTables";

                using (IDataReader reader = sqlHelperDAL.GetDataReader(branchCheckQuery, null))
                {
                    while (reader.Read())
                    {
                        // MAX over an empty table yields NULL. Convert.ToString turns that into an
                        // empty string, so tableId stays 0.
                        string tableIdTemp = Convert.ToString(reader["MaxId"]);
                        if (string.IsNullOrEmpty(tableIdTemp))
                        {
                            tableId = 0;
                        }
                        else
                        {
                            tableId = Int16.Parse(tableIdTemp);
                        }
                    }
                    // The increment runs once after the loop. An empty table therefore gives id 1,
                    // and an existing maximum of 7 gives 8.
                    tableId++;
                    reader.Close();
                    reader.Dispose();
                }

                //Create the Insert Query
                string query = string.Format("INSERT INTO  RestaurantTables " +
                                               "(TableId,BusinessId,TableName)" +
                                               " VALUES ({0},'{1}',@TableName)",
                                               tableId, this.BusinessId );

                List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
                // TableName is the only value passed as a parameter, and a null name is stored as
                // an empty string.
                queryParameters.Add(new SqlParametersEntity { ParameterName = "TableName", DbType = DbType.String, Value = restaurentTableEntity.TableName ?? string.Empty });
                
                //Execute the Query
                sqlHelperDAL.ExecuteNoneQuery(query, queryParameters, true);
            }
        }

        /// <summary>
        /// This is the method which is used to  Delete a Restaurant Table
        /// </summary>
        /// <param name="tableId"></param>
        public void DeleteRestaurantTableMaster(short tableId)
        {
            // Deletes by TableId alone, with no BusinessId condition, so the row is removed
            // whichever business it belongs to.
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {

                //Create the Delete Query
                string query = string.Format("DELETE FROM  RestaurantTables " +
                                               "WHERE TableId={0}",
                                               tableId);

                //Execute the Query
                sqlHelperDAL.ExecuteNoneQuery(query, null, true);
            }
        }


        #endregion
    }
}

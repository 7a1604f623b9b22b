/*
 * Runs the caller's SQL text through ExecuteDataSet and returns only the first result table; the
 * disconnected DataSet stays usable after the helper is disposed.
 */
using RenneLia.BAL.SqlHelper;
using RenneLia.DAL.SqlHelperDAL;
using System.Data;

namespace RenneLia.BAL.SqlHelper
{
    public class CustomSqlReportHelperBAL : SqlHelperDALBase
    {
        public DataTable GetQueryResult(string query)
        {
            DataSet dataSet;
            using (DAL.SqlHelperDAL.SqlHelperDAL helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                dataSet = helper.ExecuteDataSet(query);
            }

            return dataSet.Tables[0];
        }
    }
}

/*
 * Stores an encrypted timestamp in VersionInstalled.VersionKeyValue and reads it back. The write
 * encrypts DateTime.Now text via EncryptionOperations into every row; the read decrypts the first
 * row and parses it.
 */
using RenneLia.DAL.SqlHelperDAL;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using RenneLia.Common;

namespace RenneLia.BAL.SqlHelper
{
    public class VersionSqlHelperBAL : SqlHelperDALBase
    {
        public void VersionKeyValue(string key)
        {
            using (DAL.SqlHelperDAL.SqlHelperDAL helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                helper.ExecuteNoneQuery(string.Format("Update VersionInstalled Set VersionKeyValue='{0}'", EncryptionOperations.Encrypt(DateTime.Now.ToString())));
            }
        }

        public DateTime GetVersionKey()
        {
            using (DAL.SqlHelperDAL.SqlHelperDAL helper = new DAL.SqlHelperDAL.SqlHelperDAL())
            {
                using (DataSet tables = helper.ExecuteDataSet("Select VersionKeyValue FROM VersionInstalled"))
                {
                    if (tables.Tables != null && tables.Tables.Count > 0 && tables.Tables[0].Rows.Count > 0)
                    {
                        DateTime values = DateTime.MinValue;
                        // The time is written and parsed using the current culture's default
                        // format; an unparseable value gives DateTime.MinValue, the same result as
                        // when there are no rows.
                        DateTime.TryParse(EncryptionOperations.Decrypt(tables.Tables[0].Rows[0]["VersionKeyValue"].ToString()), out values);
                        return values;
                    }
                }
            }
            
            return DateTime.MinValue;
        }
    }
}

/*
 * Reads and updates one credential row in a LicenseUser table, and creates the table and a blank
 * row when it first reads. GetLicenseUser tries to create the table on every call, reads the first
 * row and decrypts its password, and inserts an empty row when none is found. UpdateUser then
 * overwrites every row with a new user id and an encrypted password, so it changes something only
 * after a row exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RenneLia.Common;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;

namespace RenneLia.BAL.SqlHelper
{
   public class LicenseUserSqlHelperBAL : SqlHelperDALBase
   {
       public LicenseUserEntity GetLicenseUser()
       {
           LicenseUserEntity licenseUserEntity = new LicenseUserEntity();

           using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
           {
              try
              {
                   // The create runs on every call. Any exception it raises, such as when the
                   // table already exists, is caught and ignored, so the read below always runs.
                   sqlHelperDAL.ExecuteNoneQuery("CREATE TABLE LicenseUser (UserId Nvarchar(20), UserPassword Nvarchar(255))", null, true);
               }
               catch { }
                //Query to Get the License User Details
                string query = "SELECT UserId, UserPassword " +
                               "FROM LicenseUser";
                
                // Execute the query
                bool orderFound = false;
                using (IDataReader reader = sqlHelperDAL.GetDataReader(query, null))
                {
                    while (reader.Read())
                    {
                        orderFound = true;
                        licenseUserEntity.UserId = Convert.ToString(reader["UserId"]);
                        // The stored password is decrypted here, which pairs with the Encrypt call
                        // in UpdateUser. The break means only the first row is read.
                        licenseUserEntity.UserPassword = EncryptionOperations.Decrypt(Convert.ToString(reader["UserPassword"]));
                        break;
                    }
                    reader.Close();
                    reader.Dispose();
                }

                if (!orderFound)
                {
                    // When no row is found, a row of empty strings is inserted so that a later
                    // UpdateUser has a row to change. This call still returns an entity whose
                    // properties were never set.
                    sqlHelperDAL.ExecuteNoneQuery("INSERT INTO LicenseUser VALUES('','')", null, true);
                }
            
           }

           return licenseUserEntity;
       }

       public LicenseUserEntity UpdateUser(string userId, string password)
       {
           LicenseUserEntity licenseUserEntity = new LicenseUserEntity();

           using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
           {
                //Query to Update the License User
               string query = "UPDATE LicenseUser SET UserId=@UserId, UserPassword=@UserPassword";

               // The UPDATE has no WHERE clause, so it rewrites every row. The entity returned
               // below is a new, empty one, not the saved values.
               List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
               queryParameters.Add(new SqlParametersEntity { ParameterName = "UserId", DbType = DbType.String, Value = userId });
               queryParameters.Add(new SqlParametersEntity { ParameterName = "UserPassword", DbType = DbType.String, Value = EncryptionOperations.Encrypt(password) });
              
               sqlHelperDAL.ExecuteNoneQuery(query, queryParameters, true);
           }

           return licenseUserEntity;
       }

    }
}

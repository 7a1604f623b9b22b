using System;
using System.Collections.Generic;
using System.Data;
using RenneLia.Common;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;

namespace RenneLia.BAL.SqlHelper
{
   /// <summary>
   /// Data access for voucher attachments, scoped to the financial year passed to the base class.
   /// Each public method opens and disposes its own SqlHelperDAL, so no connection is shared
   /// between calls.
   /// </summary>
   public class AttachmentSqlHelperBAL:SqlHelperDALBase
    {
        #region Constructor

        public AttachmentSqlHelperBAL(Guid businessId, Guid yearId)
            : base(businessId,yearId)
       {
       }

        #endregion

        #region Methods
        /// <summary>
        ///  Method used to Add an Attachment
        /// </summary>
        /// <param name="attachmentSqlHelperEntity"></param>
        public Guid AddAttachment(AttachmentSqlHelperEntity attachmentSqlHelperEntity)
        {
            // The Id is generated here rather than by the database, so the caller receives the key
            // without a second query.
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                Guid attachmentId=Guid.NewGuid();
                //Create the Insert Query to add the new Attachment
                string query = "INSERT INTO Attachments (Id,FileName,YearId,VoucherId,FileContent,CreatedOn) ";
                // CreatedOn takes the database server clock through getdate(), not the client
                // clock, so attachments from different tills sort consistently.
                query += " VALUES (@Id,@FileName,@YearId,@VoucherId,@FileContent,getdate())";

                // Create the collection of query parameters
                List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
                // Add the query parameters
                queryParameters.Add(new SqlParametersEntity { ParameterName = "Id", DbType = DbType.Guid, Value = attachmentId });
                queryParameters.Add(new SqlParametersEntity { ParameterName = "FileName", DbType = DbType.String, Value = attachmentSqlHelperEntity.FileName });
                // YearId comes from the instance, not the entity, so an attachment always belongs
                // to the year this helper was built for.
                queryParameters.Add(new SqlParametersEntity { ParameterName = "YearId", DbType = DbType.Guid, Value = this.YearId });
                queryParameters.Add(new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = attachmentSqlHelperEntity.VoucherId });
                // FileContent is sent as binary; a null array on the entity is passed on as given
                // to the helper.
                queryParameters.Add(new SqlParametersEntity { ParameterName = "FileContent", DbType = DbType.Binary, Value = attachmentSqlHelperEntity.FileContent });
                //Execute the Query in database
                sqlHelperDAL.ExecuteNoneQuery(query, queryParameters, true);
                // The returned Id is the one inserted; no read back confirms the row exists.
                return attachmentId;
            }
        }

        /// <summary>
        /// Method used to Get Attachment Details
        /// </summary>
        public List<AttachmentSqlHelperEntity> GetAttachments()
        {
            // Lists every attachment of the current year, newest first, without file content so
            // large blobs are not loaded for a list view.
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                List<AttachmentSqlHelperEntity> attachmentSqlHelperEntityList = new List<AttachmentSqlHelperEntity>();
                Guid attachmentId=Guid.NewGuid();
                //Query to Get the Attachments
                string query = "SELECT Id,FileName,VoucherId,CreatedOn " +
                                "FROM  Attachments " +
                                "WHERE YearId=@YearId " +
                                "ORDER BY CreatedOn Desc";

                // Create the collection of query parameters
                List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
                // Add the query parameters
                queryParameters.Add(new SqlParametersEntity { ParameterName = "YearId", DbType = DbType.Guid, Value = this.YearId });
                //Execute the Query in database
                using (IDataReader reader = sqlHelperDAL.GetDataReader(query, queryParameters))
                {
                    while (reader.Read())
                    {
                        AttachmentSqlHelperEntity attachmentSqlHelperEntity = new AttachmentSqlHelperEntity();

                        // Columns go through Convert.ToString and Parse, so a null VoucherId or
                        // CreatedOn in the table throws a FormatException instead of giving an
                        // empty value.
                        attachmentSqlHelperEntity.Id = Guid.Parse(Convert.ToString(reader["Id"]));
                        attachmentSqlHelperEntity.VoucherId = Guid.Parse(Convert.ToString(reader["VoucherId"]));
                        // DateTime.Parse uses the current culture to read back the string produced
                        // by Convert.ToString, so both sides must run under the same culture.
                        attachmentSqlHelperEntity.CreatedOn = DateTime.Parse(Convert.ToString(reader["CreatedOn"]));
                        attachmentSqlHelperEntity.FileName = Convert.ToString(reader["FileName"]);

                        attachmentSqlHelperEntityList.Add(attachmentSqlHelperEntity);
                    }
                    reader.Close();
                    reader.Dispose();
                }
                return attachmentSqlHelperEntityList;
            }
        }

        /// <summary>
        /// This is the method which is used to Get the Attachment Details with Id
        /// </summary>
        /// <param name="attachmentId"></param>
        public AttachmentSqlHelperEntity GetAttachment(Guid attachmentId)
        {
            // Returns null when no row has the given Id; callers must check for that.
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                AttachmentSqlHelperEntity attachmentSqlHelperEntity=null;
                Guid attachmentIdNew = Guid.NewGuid();
                //Query to Get the Attachment
                string query = "SELECT Id,FileName,VoucherId,FileContent,CreatedOn " +
                                "FROM  Attachments " +
                                "WHERE Id=@Id";

                // Create the collection of query parameters
                List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
                // Add the query parameters
                queryParameters.Add(new SqlParametersEntity { ParameterName = "Id", DbType = DbType.Guid, Value = attachmentId });
                //Execute the Query in database
                using (IDataReader reader = sqlHelperDAL.GetDataReader(query, queryParameters))
                {
                    // Id is the key, so at most one row is expected; the break stops after the
                    // first row anyway.
                    while (reader.Read())
                    {
                        attachmentSqlHelperEntity = new AttachmentSqlHelperEntity();
                        attachmentSqlHelperEntity.Id = Guid.Parse(Convert.ToString(reader["Id"]));
                        attachmentSqlHelperEntity.VoucherId = Guid.Parse(Convert.ToString(reader["VoucherId"]));
                        attachmentSqlHelperEntity.CreatedOn = DateTime.Parse(Convert.ToString(reader["CreatedOn"]));
                        attachmentSqlHelperEntity.FileName = Convert.ToString(reader["FileName"]);
                        // A direct cast, so a NULL FileContent throws InvalidCastException here,
                        // unlike GetAttachmentByVoucherId which substitutes an empty array.
                        attachmentSqlHelperEntity.FileContent = (byte[])(reader["FileContent"]);
                        break;
                    }
                    reader.Close();
                    reader.Dispose();
                }
                return attachmentSqlHelperEntity;
            }
        }

        /// <summary>
        /// This is the method which is used to Get the Attachment Details with  Voucher Id
        /// </summary>
        /// <param name="voucherId"></param>
        public List<AttachmentSqlHelperEntity> GetAttachmentByVoucherId(Guid voucherId)
        {
            // Returns an empty list, never null, when the voucher has no attachments. This query
            // is not limited by YearId.
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                List<AttachmentSqlHelperEntity> attachmentSqlHelperEntityList = new List<AttachmentSqlHelperEntity>();
                Guid attachmentIdNew = Guid.NewGuid();
                //Query to Get the Attachments of the Voucher
                string query = "SELECT Id,FileName,VoucherId,FileContent,CreatedOn " +
                                "FROM  Attachments " +
                                "WHERE VoucherId=@VoucherId";

                // Create the collection of query parameters
                List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
                // Add the query parameters
                queryParameters.Add(new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = voucherId });
                //Execute the Query in database
                using (IDataReader reader = sqlHelperDAL.GetDataReader(query, queryParameters))
                {
                    while (reader.Read())
                    {
                        AttachmentSqlHelperEntity attachmentSqlHelperEntity = new AttachmentSqlHelperEntity();
                        attachmentSqlHelperEntity.Id = Guid.Parse(Convert.ToString(reader["Id"]));
                        attachmentSqlHelperEntity.VoucherId = Guid.Parse(Convert.ToString(reader["VoucherId"]));
                        attachmentSqlHelperEntity.CreatedOn = DateTime.Parse(Convert.ToString(reader["CreatedOn"]));
                        attachmentSqlHelperEntity.FileName = Convert.ToString(reader["FileName"]);
                        // A NULL FileContent becomes a zero-length array, so callers can read
                        // Length without a null check.
                        attachmentSqlHelperEntity.FileContent = reader["FileContent"] as byte[] ?? new byte[0];
                        attachmentSqlHelperEntityList.Add(attachmentSqlHelperEntity);
                    }
                    reader.Close();
                    reader.Dispose();
                }
                return attachmentSqlHelperEntityList;
            }
        }        

        /// <summary>
        /// This is the method which is used to Delete the Attachment
        /// </summary>
        /// <param name="attachmentId"></param>
        public bool DeleteAttachment(Guid attachmentId)
        {
            // Returns true whether or not a row matched; a failure surfaces only as an exception
            // from the helper.
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                Guid attachmentIdNew = Guid.NewGuid();
                //Query to Delete the Attachment
                string query = "DELETE FROM  Attachments " +
                                "WHERE Id=@Id";

                // Create the collection of query parameters
                List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
                // Add the query parameters
                queryParameters.Add(new SqlParametersEntity { ParameterName = "Id", DbType = DbType.Guid, Value = attachmentId });
                //Execute the Query in database
                sqlHelperDAL.ExecuteNoneQuery(query, queryParameters, true);
                return true;
            }
        }  

        /// <summary>
        /// This is the method which is used to Delete the Voucher attachment
        /// </summary>
        /// <param name="voucherId"></param>
        public bool DeleteAttachmentForVoucherId(Guid voucherId)
        {
            // Removes every attachment of the voucher in every year, as the filter uses only
            // VoucherId. Always returns true.
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                Guid attachmentIdNew = Guid.NewGuid();
                //Query to Delete the Attachments of the Voucher
                string query = "DELETE FROM  Attachments " +
                                "WHERE VoucherId=@VoucherId";

                // Create the collection of query parameters
                List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
                // Add the query parameters
                queryParameters.Add(new SqlParametersEntity { ParameterName = "VoucherId", DbType = DbType.Guid, Value = voucherId });
                //Execute the Query in database
                sqlHelperDAL.ExecuteNoneQuery(query, queryParameters, true);
                return true;
            }
        }  
        #endregion
    }
}

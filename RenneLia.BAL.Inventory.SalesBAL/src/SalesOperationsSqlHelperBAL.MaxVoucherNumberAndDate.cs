/*
 * Builds the next sales voucher number for a voucher type, and reads the highest sequence numbers
 * and invoice date recorded for that type. GetMaxSalesVoucherNumber first calls
 * GetMaxSalesSequenceNumber to get the highest sequence used in the current year and business. It
 * then reads the voucher type's start number, prefix and suffix, and combines them with the next
 * sequence. Each method opens its own SqlHelperDAL and reader, runs a parameterized query and
 * reads at most one row. BusinessId and YearId come from the inherited base class.
 */
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using System;
using System.Collections.Generic;
using System.Data;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    /// <summary>
    /// Sales Operations Sql Helper Bal
    /// </summary>
    public partial class SalesOperationsSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// This is used to get Sales Voucher Number;
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <param name="maxSequenceNumber"></param>
        /// <returns></returns>
        public string GetMaxSalesVoucherNumber(Int16 voucherTypeId, out long maxSequenceNumber)
        {
            string voucherNumber = string.Empty;
            // The out value is set before the VoucherType lookup. If no VoucherType row matches,
            // the caller still receives the raw sales maximum, but the returned number stays
            // empty.
            maxSequenceNumber = GetMaxSalesSequenceNumber(voucherTypeId);
            // BusinessId is part of the filter, so each business keeps its own start number,
            // prefix and suffix for the same voucher type id.
            string query = "SELECT StartNumber, Prefix, Sufix FROM VoucherType WHERE VoucherTypeId=@VoucherTypeId AND BusinessId=@BusinessId";
            List<SqlParametersEntity> lstSqlParameters = new List<SqlParametersEntity>();
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = voucherTypeId });
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });

            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                using (IDataReader reader = sqlHelper.GetDataReader(query, lstSqlParameters, null))
                {
                    while (reader.Read())
                    {
                        long startNumber = GetLongValue(reader, "StartNumber");
                        // Picks the next sequence. If no sales exist yet (0), the start number is
                        // used as it is. If the start number is above the current maximum, it is
                        // also used unchanged. Otherwise the sequence is the maximum plus one.
                        // Examples with start 1000: max 0 gives 1000, max 42 gives 1000, and max
                        // 1500 gives 1501.
                        maxSequenceNumber = maxSequenceNumber == 0 ? startNumber : startNumber > maxSequenceNumber ? startNumber : maxSequenceNumber + 1;
                        // Concatenates prefix, sequence and suffix with no separator. For example,
                        // prefix "S-", sequence 1501 and an empty suffix give "S-1501".
                        voucherNumber = string.Format("{0}{1}{2}", GetStringValue(reader, "Prefix"), maxSequenceNumber, GetStringValue(reader, "Sufix"));
                        // Only the first matching VoucherType row is used.
                        break;
                    }
                    reader.Close();
                }
            }
            // The result is an empty string when no VoucherType row matched the type and business.
            return voucherNumber;
        }

        /// <summary>
        /// Get Max Sales Sequence Number
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <returns></returns>
        private long GetMaxSalesSequenceNumber(Int16 voucherTypeId)
        {
            long maxSequenceNumber = 0;
            // An aggregate MAX with no GROUP BY always returns exactly one row. That value is NULL
            // when this voucher type has no sales in the current year and business.
            string query = "SELECT MAX(SequenceNumber) AS SequenceNumber FROM Sales WHERE VoucherTypeId=@VoucherTypeId AND YearId=@YearId AND BusinessId=@BusinessId";
            List<SqlParametersEntity> lstSqlParameters = new List<SqlParametersEntity>();
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = voucherTypeId });
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "YearId", DbType = DbType.Guid, Value = YearId });
            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                using (IDataReader reader = sqlHelper.GetDataReader(query, lstSqlParameters, null))
                {
                    while (reader.Read())
                    {
                        // A result of 0 is what GetMaxSalesVoucherNumber treats as "no sales yet",
                        // which makes it fall back to the start number.
                        maxSequenceNumber = GetLongValue(reader, "SequenceNumber");
                        break;
                    }
                    reader.Close();
                }
            }
            return maxSequenceNumber;
        }

        /// <summary>
        /// Get Max Voucher Sequence Number
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <returns></returns>
        private long GetMaxVoucherSequenceNumber(Int16 voucherTypeId)
        {
            long maxSequenceNumber = 0;
            // Reads the Vouchers table rather than Sales, and filters only by voucher type and
            // year.
            string query = "SELECT MAX(SequenceNumber) as SequenceNumber FROM Vouchers WHERE VoucherTypeId=@VoucherTypeId AND YearId=@YearId";
            List<SqlParametersEntity> lstSqlParameters = new List<SqlParametersEntity>();
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = voucherTypeId });
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "YearId", DbType = DbType.Guid, Value = YearId });
            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                using (IDataReader reader = sqlHelper.GetDataReader(query, lstSqlParameters, null))
                {
                    while (reader.Read())
                    {
                        maxSequenceNumber = GetLongValue(reader, "SequenceNumber");
                        break;
                    }
                    reader.Close();
                }
            }
            return maxSequenceNumber;
        }

        /// <summary>
        /// Get Max Voucher Date
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <returns></returns>
        private DateTime? GetMaxVoucherDate(Int16 voucherTypeId)
        {
            // Stays null if the reader returns no row.
            DateTime? maxVoucherDate = null;
            // Returns the latest sales invoice date for the voucher type in the current year,
            // filtered by type and year only.
            string query = "SELECT MAX(InvoiceDate) as InvoiceDate FROM Sales WHERE VoucherTypeId=@VoucherTypeId AND YearId=@YearId";
            List<SqlParametersEntity> lstSqlParameters = new List<SqlParametersEntity>();
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = voucherTypeId });
            lstSqlParameters.Add(new SqlParametersEntity() { ParameterName = "YearId", DbType = DbType.Guid, Value = YearId });
            using (SqlHelperDAL sqlHelper = new SqlHelperDAL())
            {
                using (IDataReader reader = sqlHelper.GetDataReader(query, lstSqlParameters, null))
                {
                    while (reader.Read())
                    {
                        maxVoucherDate = GetDateTimeWithNull(reader, "InvoiceDate");
                        break;
                    }
                    reader.Close();
                }
            }
            return maxVoucherDate;
        }
    }
}

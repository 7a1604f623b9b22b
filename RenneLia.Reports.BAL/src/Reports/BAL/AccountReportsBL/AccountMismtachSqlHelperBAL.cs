/*
 * Reports ledger groups whose debits and credits do not net to zero for the year this instance was
 * built with. Each method builds one grouped SQL query over AccountLedger joined to VoucherType,
 * runs it through a new SqlHelperDAL that is disposed when the method ends, and maps every row
 * through the base class getters. The first method scans all voucher types except two. The second
 * narrows the check to one type and number and keeps VoucherId, so it gives the per-voucher rows
 * behind one entry of the first list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;

namespace RenneLia.Reports.BAL.AccountReportsBL
{
    /// <summary>
    /// Both queries take YearId from the base class, so an instance only ever reports on the year
    /// passed to its constructor.
    /// </summary>
    public class AccountMismtachSqlHelperBAL : SqlHelperDALBase
    {
        public AccountMismtachSqlHelperBAL(Guid businessId, Guid yearId)
            : base(businessId, yearId)
        {
        }

        /// <summary>
        /// Finds ledger postings in the current year whose debits and credits do not net to zero,
        /// grouped by voucher type, date, number and reference, and sorted so that the largest
        /// credit-side differences come first within a type.
        /// </summary>
        public List<MismatchBalanceEntity> GetMismatchLedgerEntires()
        {
            // No out-of-balance groups leave this list empty, and it is returned that way, so
            // callers get an empty list rather than null.
            var mismatchBalanceList = new List<MismatchBalanceEntity>();

            // Voucher types 7 and 8 are left out of the check. The HAVING clause treats a net
            // difference of 0.01 or less as balanced, so a difference of 0.005 from rounding is
            // not reported, but one of 0.02 is.
            string query =
                string.Format(
                    "SELECT A.YearId, VT.VoucherTypeName, VT.VoucherTypeId, A.TransactionDate,A.VoucherNumber, A.ReferenceNumber, SUM(A.DebitAmount) as DebitAmount, SUM(A.CreditAmount) as CreditAmount, SUM(A.DebitAmount - A.CreditAmount) AS Balance FROm AccountLedger A INNER JOIN VoucherType VT ON A.VoucherTypeId=VT.VoucherTypeId AND A.BusinessId=VT.BusinessId WHERE A.YearId='{0}' AND A.VoucherTypeId NOT in (7,8) GROUP BY A.YearId,VT.VoucherTypeName, A.TransactionDate, VT.VoucherTypeId,A.VoucherNumber,A.ReferenceNumber HAVING SUM(A.DebitAmount - A.CreditAmount)<>0 AND Abs(SUM(A.DebitAmount - A.CreditAmount))>0.01 ORDER BY A.YearId, VT.VoucherTypeId, Balance",
                    YearId);

            // A new data access object is made and disposed on each call, so no connection or
            // reader is kept between calls.
            using (var sqlDal = new RenneLia.DAL.SqlHelperDAL.SqlHelperDAL())
            {
                // The parameter list is null because the only variable value, the year, is already
                // written into the query text.
                using (var dataReader = sqlDal.GetDataReader(query, null))
                {
                    while (dataReader.Read())
                    {
                        // Each grouped row becomes one entity, and columns are read by their query
                        // alias, so renaming an alias in the SQL means renaming it here too.
                        mismatchBalanceList.Add(new MismatchBalanceEntity
                        {
                            Balance = GetDecimalValue(dataReader, "Balance"),
                            CreditAmount = GetDecimalValue(dataReader, "CreditAmount"),
                            DebitAmount = GetDecimalValue(dataReader, "DebitAmount"),
                            VoucherDate = GetDateTimeValue(dataReader, "TransactionDate"),
                            VoucherNumber = GetStringValue(dataReader, "VoucherNumber"),
                            VoucherRefNumber = GetStringValue(dataReader, "ReferenceNumber"),
                            VoucherTypeId = GetShortValue(dataReader, "VoucherTypeId"),
                            VoucherTypeName = GetStringValue(dataReader, "VoucherTypeName")
                        });
                    }
                }
            }
            return mismatchBalanceList;
        }

        /// <summary>
        /// Narrows the mismatch check to one voucher type and number and adds VoucherId to the
        /// grouping, so that a number shared by several vouchers is split per voucher.
        /// </summary>
        public List<MismatchBalanceVoucherDetail> GetMismatchVoucherList(short voucherTypeId,
            string voucherNumber)
        {
            var mismatchBalanceList = new List<MismatchBalanceVoucherDetail>();

            // Types 7 and 8 are not excluded here, so asking for either of them still returns its
            // mismatches. The type is written into the text, while the voucher number is bound as
            // a parameter.
            string query =
                string.Format(
                    "SELECT A.YearId, VT.VoucherTypeName, VT.VoucherTypeId, A.VoucherId, A.TransactionDate,A.VoucherNumber, A.ReferenceNumber, SUM(A.DebitAmount) as DebitAmount, SUM(A.CreditAmount) as CreditAmount, SUM(A.DebitAmount - A.CreditAmount) AS Balance FROm AccountLedger A INNER JOIN VoucherType VT ON A.VoucherTypeId=VT.VoucherTypeId AND A.BusinessId=VT.BusinessId WHERE A.YearId='{0}' AND A.VoucherTypeId={1} AND A.VoucherNumber=@VoucherNumber GROUP BY A.YearId,VT.VoucherTypeName,A.VoucherId, A.TransactionDate, VT.VoucherTypeId,A.VoucherNumber,A.ReferenceNumber HAVING SUM(A.DebitAmount - A.CreditAmount)<>0 AND Abs(SUM(A.DebitAmount - A.CreditAmount))>0.01 ORDER BY A.YearId, VT.VoucherTypeId, Balance",
                    YearId, voucherTypeId);

            // A null voucher number is sent as DBNull. Under standard SQL null comparison the
            // equality then matches no row, and an empty list comes back.
            var sqlParameters = new List<SqlParametersEntity>
            {
                new SqlParametersEntity
                {
                    ParameterName = "VoucherNumber",
                    DbType = DbType.String,
                    Value = (object)voucherNumber ?? DBNull.Value
                }
            };

            using (var sqlDal = new RenneLia.DAL.SqlHelperDAL.SqlHelperDAL())
            {
                using (var dataReader = sqlDal.GetDataReader(query, sqlParameters))
                {
                    while (dataReader.Read())
                    {
                        // VoucherId is mapped as well, so several vouchers that share one number
                        // stay apart in the result.
                        mismatchBalanceList.Add(new MismatchBalanceVoucherDetail
                        {
                            Balance = GetDecimalValue(dataReader, "Balance"),
                            CreditAmount = GetDecimalValue(dataReader, "CreditAmount"),
                            DebitAmount = GetDecimalValue(dataReader, "DebitAmount"),
                            VoucherDate = GetDateTimeValue(dataReader, "TransactionDate"),
                            VoucherNumber = GetStringValue(dataReader, "VoucherNumber"),
                            VoucherRefNumber = GetStringValue(dataReader, "ReferenceNumber"),
                            VoucherTypeId = GetShortValue(dataReader, "VoucherTypeId"),
                            VoucherTypeName = GetStringValue(dataReader, "VoucherTypeName"),
                            VoucherId = GetGuidValue(dataReader, "VoucherId")
                        });
                    }
                }
            }
            return mismatchBalanceList;
        }
    }
}

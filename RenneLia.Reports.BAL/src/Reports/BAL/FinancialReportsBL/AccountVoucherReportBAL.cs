/*
 * Builds a voucher listing for one business and financial year. A SQL query joins voucher line
 * items to their vouchers, accounts and voucher types, filtered by a date range and a voucher
 * type. It reads one row per line item and then folds those rows into one entry per voucher. The
 * business and year come from the base class, which the constructor sets, and are sent as query
 * parameters alongside the caller's dates and type. The private row class holds each line item
 * only until it is grouped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Enums;
using RenneLia.Reports.Entities.AccountReportEntity;
using System.Data;

namespace RenneLia.Reports.BAL.FinancialReportsBL
{
    public class AccountVoucherReportBAL : SqlHelperDALBase
    {
        /// <summary>
        /// The base constructor takes business, year and user in a different order from this
        /// constructor's parameters, so a change to either signature must keep the mapping aligned.
        /// </summary>
        public AccountVoucherReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(businessId, yearId, userId)
        {

        }

        /// <summary>
        /// Both date bounds are inclusive (&gt;= and &lt;=). If nothing matches, the result is an
        /// empty list.
        /// </summary>
        public List<AccountVoucherReportListEntity> GetVoucherList(VoucherTypeEnum voucherType, DateTime startDate, DateTime endDate)
        {
            var commandText = new StringBuilder();
            string select = "SELECT V.VoucherId,VT.VoucherTypeName, VI.Amount,V.TotalAmount,V.Narration,V.Dated,V.ManualNumber,V.VoucherNumber,V.VoucherTypeId,A.AccountName FROM VoucherLineItems AS VI ";
            string join1 = "INNER JOIN Vouchers AS V ON VI.VoucherId=V.VoucherId";
            string join2 = "INNER JOIN Accounts AS A ON VI.AccountId=A.AccountId";
            // The voucher type join also matches on business, so type names from another business
            // with the same id are not picked up.
            string join3 = "INNER JOIN VoucherType AS VT ON V.VoucherTypeId=VT.VoucherTypeId AND V.BusinessId=VT.BusinessId AND (VT.VoucherTypeId=@VoucherTypeId OR VT.ParentVoucherTypeId=@VoucherTypeId) ";
            string where = "WHERE V.BusinessId=@BusinessId AND VT.BusinessId=@BusinessId AND V.YearId=@YearId AND V.Dated >=@StartDate AND V.Dated <=@EndDate AND V.VoucherTypeId=@VoucherTypeId";
            // AppendLine puts each clause on its own line, so the join fragments that lack
            // trailing spaces still form valid SQL.
            commandText.AppendLine(select);
            commandText.AppendLine(join1);
            commandText.AppendLine(join2);
            commandText.AppendLine(join3);
            commandText.AppendLine(where);

            // The parameter names match the @-placeholders in the query. The enum is cast to Int16
            // so its value lines up with the short VoucherTypeId column.
            var sqlParameters = new List<SqlParametersEntity>
            {
                new SqlParametersEntity
                {
                    ParameterName = "YearId",
                    DbType = DbType.Guid,
                    Value = YearId
                },
                new SqlParametersEntity
                {
                    ParameterName = "BusinessId",
                    DbType = DbType.Guid,
                    Value = BusinessId
                },
                new SqlParametersEntity
                {
                    ParameterName = "StartDate",
                    DbType = DbType.DateTime,
                    Value = startDate
                },
                new SqlParametersEntity
                {
                    ParameterName = "EndDate",
                    DbType = DbType.DateTime,
                    Value = endDate
                },
                new SqlParametersEntity()
                {
                    ParameterName = "VoucherTypeId",
                    DbType=DbType.Int16,
                    Value=(Int16)voucherType
                }
            };

            // Holds one entry per voucher line item, so a voucher with three lines contributes
            // three entries before grouping.
            var voucherList = new List<VoucherDetailList>();
            VoucherDetailList voucher;
            using (var sqlHelperDAL = new RenneLia.DAL.SqlHelperDAL.SqlHelperDAL())
            {
                // The reader and helper are disposed when the method returns, after the rows have
                // been copied into memory.
                using (var dataReader = sqlHelperDAL.GetDataReader(commandText.ToString(), sqlParameters))
                {
                    while (dataReader.Read())
                    {
                        voucher = new VoucherDetailList
                        {
                            Amount = GetDecimalValue(dataReader, "Amount"),
                            TotalAmount=GetDecimalValue(dataReader,"TotalAmount"),
                            VoucherId = GetGuidValue(dataReader, "VoucherId"),
                            VoucherType = GetStringValue(dataReader, "VoucherTypeName"),
                            Narration = GetStringValue(dataReader, "Narration"),
                            AccountName = GetStringValue(dataReader, "AccountName"),
                            VoucherDate = GetDateTimeValue(dataReader, "Dated"),
                            VoucherNumber = GetStringValue(dataReader, "VoucherNumber"),
                            ManualNumber = GetStringValue(dataReader, "ManualNumber"),
                            VoucherTypeId = GetShortValue(dataReader, "VoucherTypeId")
                        };
                        voucherList.Add(voucher);
                    }
                    // Rows sharing every header field collapse into one voucher entry. The voucher
                    // total becomes Amount, and the line accounts and amounts are comma-joined in
                    // read order. For lines Cash 100.456 and Bank 50, Accounts is "Cash,Bank" and
                    // the first StrAmount value is 100.46; Math.Round uses banker's rounding at
                    // midpoints. Results are sorted by type name, then date.
                    return voucherList.GroupBy(g => new { g.VoucherId, g.VoucherType, g.Narration, g.VoucherDate, g.VoucherNumber, g.ManualNumber, g.TotalAmount,g.VoucherTypeId })
                        .Select(
                            s =>
                                new AccountVoucherReportListEntity()
                                {
                                    VoucherTypeId=s.Key.VoucherTypeId,
                                    VoucherNumber = s.Key.VoucherNumber,
                                    ManualNumber = s.Key.ManualNumber,
                                    Narration = s.Key.Narration,
                                    Amount = s.Key.TotalAmount,
                                    VoucherDate = s.Key.VoucherDate,
                                    VoucherId = s.Key.VoucherId,
                                    VoucherType = s.Key.VoucherType,
                                    Accounts = string.Join(",", s.Select(n => n.AccountName)),
                                    StrAmount = string.Join(",", s.Select(n => Math.Round(n.Amount,2)))
                                }).OrderBy(o=>o.VoucherType).ThenBy(t=>t.VoucherDate).ToList();
                }
            }
        }

        #region Private Classes

        /// <summary>
        /// One flattened query row: the voucher header fields repeated alongside a single line
        /// item's account and amount.
        /// </summary>
        private class VoucherDetailList
        {
            public Guid VoucherId { get; set; }
            public string VoucherType { get; set; }
            public string Narration { get; set; }
            public DateTime VoucherDate { get; set; }
            public string VoucherNumber { get; set; }
            public string ManualNumber { get; set; }
            public string AccountName { get; set; }
            /// <summary>
            /// The amount of this single line item, as opposed to TotalAmount, which is the whole
            /// voucher's total repeated on every line.
            /// </summary>
            public decimal Amount { get; set; }
            public decimal TotalAmount { get; set; }
            public short VoucherTypeId { get; set; }
           
        }

        #endregion
    }
}

/*
 * Reads voucher types and sales duty-tax classes from the database into entity objects. Each
 * public method builds a parameterised SQL string, opens its own SqlHelperDAL for that one query,
 * walks the rows with an IDataReader and maps columns through typed getter helpers inherited from
 * the base class. The only shared state is the business, year and user ids fixed at construction;
 * the business id scopes both voucher-type queries. No method depends on another having run first,
 * so they can be called in any order.
 */
namespace RenneLia.BAL.SystemBAL
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using RenneLia.CommonEntities;
    using RenneLia.DAL.SqlHelperDAL;
    using RenneLia.DAL.SqlHelperDAL.Entities;
    using RenneLia.DAL.SystemData;
    using RenneLia.Enums;

    /// <summary>
    /// Inherits BusinessId and the GetXxxValue / GetXxxWithNull reader helpers from
    /// SqlHelperDALBase, which every mapping below relies on.
    /// </summary>
    public class SystemOperationsSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// The constructor takes userId first but hands the ids to the base as businessId, yearId,
        /// userId, so callers must follow this constructor's order, not the base's.
        /// </summary>
        public SystemOperationsSqlHelperBAL(Guid userId, Guid businessId, Guid yearId) : base(businessId, yearId, userId)
        { }

        /// <summary>
        /// Get voucher type of specified VoucherTypeId
        /// </summary>
        /// <param name="voucherTypeId">
        /// The voucher Type Id.
        /// </param>
        /// <returns>
        /// The <see cref="VoucherTypeEntity"/>.
        /// </returns>
        public VoucherTypeEntity GetVoucherType(short voucherTypeId)
        {
            // A fresh data-access object per call; disposing it at the end of the using block
            // releases whatever it opened for this query.
            using (var sdal = new SqlHelperDAL())
            {
                // Stays null when no row matches, which is how callers learn the id does not exist
                // for this business.
                VoucherTypeEntity voucherType = null;

                StringBuilder strSQL = new StringBuilder();
                string strSelectClause = @"SELECT VT.[VoucherTypeId] ,VT.[BusinessId] ,VT.[VoucherTypeName] ,VT.[Prefix] ,VT.[Sufix] ,VT.[StartNumber] ,VT.[EstimateMarkChar] ,VT.[StartEstimateNumber] ,VT.[ParentVoucherTypeId] ,VT.[IsTaxInvoice] ,VT.[TaxTypeId] ,VT.[IsExciseInvoice] ,VT.[ExciseAccountId] ,VT.[ExciseCess1AccountId] ,VT.[ExciseCess2AccountId] ,VT.[IsPOS],DTT.[TaxTypeName] " +
                                         " FROM [VoucherType] VT ";
                // LEFT JOIN keeps voucher types with no tax type; for those rows TaxTypeName comes
                // back as NULL.
                string strJoinClause = " LEFT JOIN [DutyTaxType] DTT ON VT.TaxTypeId=DTT.TaxTypeId";

                // Both values are bound as parameters, and filtering on BusinessId keeps an id
                // from another business from matching.
                string strWhereClause = " WHERE BusinessId=@BusinessId AND VoucherTypeId=@VoucherTypeId";

                strSQL.AppendLine(strSelectClause);
                strSQL.AppendLine(strJoinClause);
                strSQL.AppendLine(strWhereClause);

                List<SqlParametersEntity> parameters = new List<SqlParametersEntity>();
                // Parameter names are given without the @ prefix, and each name must match its
                // placeholder in the WHERE clause.
                parameters.Add(new SqlParametersEntity { ParameterName = "BusinessId", DbType = DbType.Guid, Value = this.BusinessId });
                parameters.Add(new SqlParametersEntity { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = voucherTypeId });

                using (IDataReader reader = sdal.GetDataReader(strSQL.ToString(), parameters))
                {
                    // Each row replaces voucherType, so if more than one row matched, the last one
                    // read is returned.
                    while (reader.Read())
                    {
                        voucherType = new VoucherTypeEntity();
                        voucherType.BusinessId = this.GetGuidValue(reader, "BusinessId");
                        voucherType.EstimateMarkChar = this.GetStringValue(reader, "EstimateMarkChar");
                        // Nullable columns use the WithNull getters so a database NULL becomes a
                        // null property rather than a default value.
                        voucherType.ExciseAccountId = this.GetGuidWithNull(reader, "ExciseAccountId");
                        voucherType.ExciseCess1AccountId = this.GetGuidWithNull(reader, "ExciseCess1AccountId");
                        voucherType.ExciseCess2AccountId = this.GetGuidWithNull(reader, "ExciseCess2AccountId");
                        voucherType.IsExciseInvoice = this.GetBooleanWithNull(reader, "IsExciseInvoice");
                        voucherType.IsPOS = this.GetBooleanValue(reader, "IsPOS");
                        voucherType.IsTaxInvoice = this.GetBooleanValue(reader, "IsTaxInvoice");
                        voucherType.ParentVoucherTypeId = this.GetShortValue(reader, "ParentVoucherTypeId");
                        voucherType.Prefix = this.GetStringValue(reader, "Prefix");
                        voucherType.StartEstimateNumber = this.GetLongValue(reader, "StartEstimateNumber");
                        voucherType.StartNumber = this.GetLongValue(reader, "StartNumber");
                        voucherType.Sufix = this.GetStringValue(reader, "Sufix");
                        voucherType.TaxTypeId = this.GetShortWithNull(reader, "TaxTypeId");
                        voucherType.VoucherTypeId = this.GetShortValue(reader, "VoucherTypeId");
                        voucherType.VoucherTypeName = this.GetStringValue(reader, "VoucherTypeName");

                        // TaxTypeId is read again to decide whether to build the nested
                        // DutyTaxType; with a NULL TaxTypeId the join found nothing and
                        // DutyTaxType is left unset.
                        short? taxTypeId = this.GetShortWithNull(reader, "TaxTypeId");
                        if (taxTypeId != null)
                        {
                            voucherType.DutyTaxType = new DutyTaxTypeEntity { TaxTypeId = (short)taxTypeId, TaxTypeName = this.GetStringValue(reader, "TaxTypeName") };
                        }
                    }
                    // The using block still disposes the reader if a mapping call throws before
                    // these lines run.
                    reader.Close();
                    reader.Dispose();
                }

                // Returned from inside the using, so sdal is disposed after the value has been
                // chosen.
                return voucherType;
            }
        }

        /// <summary>
        /// To get list of specific type of voucher types.
        /// </summary>
        /// <returns>List of voucher types.</returns>
        public ReadOnlyCollection<VoucherTypeEntity> GetVoucherTypes(VoucherTypeEnum voucherType)
        {
            // Declared outside the using so the results survive once the data-access object is
            // disposed.
            List<VoucherTypeEntity> list = new List<VoucherTypeEntity>();
            using (var sdal = new SqlHelperDAL())
            {
                VoucherTypeEntity voucherTypeEnity = null;

                StringBuilder strSQL = new StringBuilder();
                string strSelectClause = @"SELECT VT.[VoucherTypeId] ,VT.[BusinessId] ,VT.[VoucherTypeName] ,VT.[Prefix] ,VT.[Sufix] ,VT.[StartNumber] ,VT.[EstimateMarkChar] ,VT.[StartEstimateNumber] ,VT.[ParentVoucherTypeId] ,VT.[IsTaxInvoice] ,VT.[TaxTypeId] ,VT.[IsExciseInvoice] ,VT.[ExciseAccountId] ,VT.[ExciseCess1AccountId] ,VT.[ExciseCess2AccountId] ,VT.[IsPOS],DTT.[TaxTypeName] " +
                                         " FROM [VoucherType] VT ";
                string strJoinClause = " LEFT JOIN [DutyTaxType] DTT ON VT.TaxTypeId=DTT.TaxTypeId";

                // Selects children rather than a single row: every voucher type of this business
                // whose parent is the requested kind.
                string strWhereClause = " WHERE BusinessId=@BusinessId AND ParentVoucherTypeId=@ParentVoucherTypeId";

                strSQL.AppendLine(strSelectClause);
                strSQL.AppendLine(strJoinClause);
                strSQL.AppendLine(strWhereClause);

                List<SqlParametersEntity> parameters = new List<SqlParametersEntity>();
                parameters.Add(new SqlParametersEntity { ParameterName = "BusinessId", DbType = DbType.Guid, Value = this.BusinessId });
                // The enum is bound by its numeric value; for example, a member whose value is 5
                // matches rows with ParentVoucherTypeId 5.
                parameters.Add(new SqlParametersEntity { ParameterName = "ParentVoucherTypeId", DbType = DbType.Int16, Value = (short)voucherType });
                using (IDataReader reader = sdal.GetDataReader(strSQL.ToString(), parameters))
                {
                    while (reader.Read())
                    {
                        // A new entity for each row; reusing one instance would make every list
                        // entry point at the last row.
                        voucherTypeEnity = new VoucherTypeEntity();

                        voucherTypeEnity.BusinessId = this.GetGuidValue(reader, "BusinessId");
                        voucherTypeEnity.EstimateMarkChar = this.GetStringValue(reader, "EstimateMarkChar");
                        voucherTypeEnity.ExciseAccountId = this.GetGuidWithNull(reader, "ExciseAccountId");
                        voucherTypeEnity.ExciseCess1AccountId = this.GetGuidWithNull(reader, "ExciseCess1AccountId");
                        voucherTypeEnity.ExciseCess2AccountId = this.GetGuidWithNull(reader, "ExciseCess2AccountId");
                        voucherTypeEnity.IsExciseInvoice = this.GetBooleanWithNull(reader, "IsExciseInvoice");
                        voucherTypeEnity.IsPOS = this.GetBooleanValue(reader, "IsPOS");
                        voucherTypeEnity.IsTaxInvoice = this.GetBooleanValue(reader, "IsTaxInvoice");
                        voucherTypeEnity.ParentVoucherTypeId = this.GetShortValue(reader, "ParentVoucherTypeId");
                        voucherTypeEnity.Prefix = this.GetStringValue(reader, "Prefix");
                        voucherTypeEnity.StartEstimateNumber = this.GetLongValue(reader, "StartEstimateNumber");
                        voucherTypeEnity.StartNumber = this.GetLongValue(reader, "StartNumber");
                        voucherTypeEnity.Sufix = this.GetStringValue(reader, "Sufix");
                        voucherTypeEnity.TaxTypeId = this.GetShortWithNull(reader, "TaxTypeId");
                        voucherTypeEnity.VoucherTypeId = this.GetShortValue(reader, "VoucherTypeId");
                        voucherTypeEnity.VoucherTypeName = this.GetStringValue(reader, "VoucherTypeName");

                        short? taxTypeId = this.GetShortWithNull(reader, "TaxTypeId");
                        if (taxTypeId != null)
                        {
                            // TaxTypeName comes from the joined DutyTaxType row and is only read
                            // when a tax type id is present.
                            voucherTypeEnity.DutyTaxType = new DutyTaxTypeEntity { TaxTypeId = (short)taxTypeId, TaxTypeName = this.GetStringValue(reader, "TaxTypeName") };
                        }

                        // No ORDER BY is applied, so the list keeps whatever order the database
                        // returns.
                        list.Add(voucherTypeEnity);
                    }
                    reader.Close();
                    reader.Dispose();
                }

                // Wrapping in a ReadOnlyCollection stops callers from adding or removing entries;
                // no match gives an empty collection, never null.
                return new ReadOnlyCollection<VoucherTypeEntity>(list);
            }
        }

        /// <summary>
        /// To get list of duty tax classes to be used in sales voucher.
        /// </summary>
        /// <param name="taxTypeId">The tax type id.</param>
        /// <returns>Return list of duty tax classes.</returns>
        public ReadOnlyCollection<DutyTaxClassEntity> GetDutyTaxClassesForSales(short taxTypeId)
        {
            // Filled inside the using and returned after it, so the result does not depend on the
            // reader or sdal staying open.
            List<DutyTaxClassEntity> list = new List<DutyTaxClassEntity>();

            using (var sdal = new SqlHelperDAL())
            {
                DutyTaxClassEntity dutyTaxClass = null;

                StringBuilder strSQL = new StringBuilder();
                string strSelectClause = @"SELECT [ClassId] ,[TaxTypeId] ,[TaxClassName] ,[ShowInPurchase] ,[ShowInSales] " +
                                         " FROM [DutyTaxClass] ";

                // Only classes flagged for sales are returned, and rows are not filtered by
                // BusinessId, so every business sees the same classes for a given tax type.
                string strWhereClause = " WHERE TaxTypeId=@TaxTypeId AND ShowInSales=1";

                // Sorting by name gives callers an alphabetical list without sorting it
                // themselves.
                string strOrderBy = " ORDER BY TaxClassName";

                strSQL.AppendLine(strSelectClause);
                strSQL.AppendLine(strWhereClause);
                strSQL.AppendLine(strOrderBy);

                List<SqlParametersEntity> parameters = new List<SqlParametersEntity>();
                // TaxTypeId is the only parameter; a tax type with no sales classes produces an
                // empty result.
                parameters.Add(new SqlParametersEntity { ParameterName = "TaxTypeId", DbType = DbType.Int16, Value = taxTypeId });
                using (IDataReader reader = sdal.GetDataReader(strSQL.ToString(), parameters))
                {
                    while (reader.Read())
                    {
                        dutyTaxClass = new DutyTaxClassEntity();

                        // ClassId is read as an int while TaxTypeId is read as a short, so the
                        // getters must match each column's type.
                        dutyTaxClass.ClassId = this.GetIntValue(reader, "ClassId");
                        dutyTaxClass.ShowInPurchase = this.GetBooleanValue(reader, "ShowInPurchase");
                        dutyTaxClass.ShowInSales = this.GetBooleanValue(reader, "ShowInSales");
                        dutyTaxClass.TaxTypeId = this.GetShortValue(reader, "TaxTypeId");
                        dutyTaxClass.TaxClassName = this.GetStringValue(reader, "TaxClassName");

                        list.Add(dutyTaxClass);
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }

            // An empty ReadOnlyCollection is returned when nothing matches, so callers can iterate
            // without a null check.
            return new ReadOnlyCollection<DutyTaxClassEntity>(list);
        }
    }
}

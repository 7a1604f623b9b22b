/*
 * Values closing stock for one year and date range by product, store and rate. SQL text is
 * assembled from fragments, run with year and date parameters, and each grouped ledger row becomes
 * an entity. The entity takes rates chosen by the calculation method and a stock value computed
 * from net bulk and loose quantities. The rows are then regrouped in memory, so racks that share a
 * product, store and final rates are merged. YearId comes from the base class, and each call opens
 * and disposes its own data access object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Enums;
using RenneLia.Reports.Entities.AccountReportEntity;

namespace RenneLia.Reports.BAL.AccountReportsBL
{
    public class ProfitLossSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// The user id is passed to the base as its third argument, and the query only reads YearId
        /// from the base.
        /// </summary>
        public ProfitLossSqlHelperBAL(Guid userId, Guid businessId, Guid yearId)
            : base(businessId, yearId, userId)
        {
        }

        /// <summary>
        /// Values the stock of each product, store and rack from ledger movements between two
        /// dates. Rates are picked by the chosen method, with the batch opening rate used when a
        /// movement rate is zero.
        /// </summary>
        public List<ClosingStockEntity> GetClosingStockList(ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum, DateTime startDate, DateTime endDate)
        {
            // This list stays empty and is returned that way when no ledger movement falls in the
            // range.
            var closingStockList = new List<ClosingStockEntity>();
            var commandText = new StringBuilder();

            // All filter values are bound as parameters, and both dates go through the same named
            // values that the WHERE clause compares against.
            var sqlParams = new List<SqlParametersEntity>
            {
                new SqlParametersEntity
                {
                    ParameterName = "YearId",
                    DbType = DbType.Guid,
                    Value = YearId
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
                }
            };
            
            #region Query

            // ISNULL is applied before Min and Avg, so a null movement rate counts as 0. For
            // example, rates 10 and null give Min 0, which makes the code below fall back to the
            // opening rate, and Avg 5. A product with no options row gets the text '0' as its
            // quantity format.
            var selectBase =
                "SELECT P.ProductName, G.GodownName,ISNULL( PO.QuantityFormat,'0') AS QuantityFormat, P.ProductId, P.UnitConversionRate, PL.GodownId, PL.Rack, ISNULL(PBO.PurchaseRate,0) AS PBOPurchaseRate, ISNULL(PBO.BulkPurchaseRate,0) AS PBOBulkPurchaseRate, Max(ISNULL(PL.PurchaseRate,0)) AS MaxPurchaseRate, Max(ISNULL(PL.BulkPurchaseRate,0)) AS MaxBulkPurchaseRate, Min(ISNULL(PL.PurchaseRate,0)) AS MinPurchaseRate, Min(ISNULL(PL.BulkPurchaseRate,0)) AS MinBulkPurchaseRate, Avg(ISNULL(PL.PurchaseRate,0)) AS AvgPurchaseRate, Avg(ISNULL(PL.BulkPurchaseRate,0)) AS AvgBulkPurchaseRate, SUM(PL.InwardQuantity) as InwardQuantity, SUM(PL.OutwardQuantity) as OutwardQuantity,SUM(PL.BulkInwardQuantity) AS BulkInwardQuantity, SUM(PL.BulkOutwardQuantity) AS BulkOutwardQuantity FROM ProductLedger PL ";
            // The inner joins drop ledger rows whose batch or product has no matching row.
            var joinFields = " INNER JOIN ProductBatch PB ON PL.BatchId=PB.BatchId";
            var joinFieldsProducts = " INNER JOIN Products P ON PB.ProductId=P.ProductId";
            var joinFieldsProductOptions = " LEFT JOIN ProductOptions PO ON P.ProductId=PO.ProductId";
            // The opening row must match batch, year, store and rack. If none matches, the rates
            // come back as 0 through ISNULL, so a FIFO valuation of such stock is 0.
            var joinFieldsProductOpening = " LEFT JOIN ProductBatchOpening PBO ON PL.BatchId=PBO.BatchId AND PL.YearId=PBO.YearId AND PL.GodownId=PBO.GodownId AND PL.Rack=PBO.Rack";
            // The store join is a left join, so a ledger row with no matching store is kept with a
            // null store name.
            var joinFields2 = " LEFT JOIN Godowns G ON PL.GodownId=G.GodownId";
            // Opening rates are in the grouping, so each product and store can yield one row per
            // distinct opening rate before the regrouping below.
            var groupBy = " GROUP BY P.ProductName,G.GodownName, PO.QuantityFormat, P.ProductId, P.UnitConversionRate,PL.GodownId, PL.Rack,PBO.PurchaseRate, PBO.BulkPurchaseRate";

            var whereCondition = " WHERE PL.YearId=@YearId AND PL.ReferenceDated >=@StartDate AND PL.ReferenceDated <=@EndDate";
           
            // Fragments are appended in the order SQL requires, with joins before WHERE and WHERE
            // before GROUP BY. Moving the WHERE line after the grouping would make the query
            // invalid.
            commandText.AppendLine(selectBase);
            commandText.AppendLine(joinFields);
            commandText.AppendLine(joinFieldsProducts);
            commandText.AppendLine(joinFieldsProductOptions);
            commandText.AppendLine(joinFieldsProductOpening); 
            commandText.AppendLine(joinFields2);
            commandText.AppendLine(whereCondition);
            commandText.AppendLine(groupBy);

            #endregion

            // A new entity is created for every row, so this variable only holds the row currently
            // being built.
            ClosingStockEntity closingStock=null;
            using (var sqlHelperDAL = new RenneLia.DAL.SqlHelperDAL.SqlHelperDAL())
            {
                using (var reader = sqlHelperDAL.GetDataReader(commandText.ToString(), sqlParams))
                {
                    while (reader.Read())
                    {
                        // The rate columns are read again for each comparison and each assignment.
                        // Both reads return the same value for the current row.
                        closingStock = new ClosingStockEntity();
                        // A zero from the chosen aggregate means no usable movement rate, so the
                        // opening rate is used instead. FIFO and any unknown method always use the
                        // opening rate.
                        switch (profitLossCalculationMethodEnum)
                        {
                            case ProfitLossCalculationMethodEnum.MinMethod:
                                // With MinMethod, bulk and loose rates are checked separately. A
                                // zero minimum bulk rate falls back to the opening bulk rate,
                                // while the loose rate can still come from the movement minimum.
                                if (GetDecimalValue(reader,"MinBulkPurchaseRate") != 0)

                                    closingStock.BulkPurchaseRate = GetDecimalValue(reader,"MinBulkPurchaseRate");
                                else
                                    closingStock.BulkPurchaseRate = GetDecimalValue(reader, "PBOBulkPurchaseRate");
                                if (GetDecimalValue(reader, "MinPurchaseRate") != 0)
                                    closingStock.PurchaseRate = GetDecimalValue(reader, "MinPurchaseRate");
                                else
                                    closingStock.PurchaseRate = GetDecimalValue(reader, "PBOPurchaseRate");
                                break;

                            // This follows the same fallback rule as the minimum case. A zero
                            // maximum means every movement rate in the group was null or zero.
                            case ProfitLossCalculationMethodEnum.MaxMethod:
                                if (GetDecimalValue(reader, "MaxBulkPurchaseRate") != 0)
                                    closingStock.BulkPurchaseRate = GetDecimalValue(reader, "MaxBulkPurchaseRate");
                                else
                                    closingStock.BulkPurchaseRate = GetDecimalValue(reader, "PBOBulkPurchaseRate");
                                if (GetDecimalValue(reader, "MaxPurchaseRate") != 0)

                                    closingStock.PurchaseRate = GetDecimalValue(reader, "MaxPurchaseRate");
                                else
                                    closingStock.PurchaseRate = GetDecimalValue(reader, "PBOPurchaseRate");
                                break;

                            // The average includes the zeros that ISNULL put in, so it is only 0,
                            // and only falls back, when all movement rates are null or zero.
                            case ProfitLossCalculationMethodEnum.AvgMethod:
                                if (GetDecimalValue(reader, "AvgBulkPurchaseRate") != 0)
                                    closingStock.BulkPurchaseRate = GetDecimalValue(reader, "AvgBulkPurchaseRate");
                                else
                                    closingStock.BulkPurchaseRate = GetDecimalValue(reader, "PBOBulkPurchaseRate");
                                if (GetDecimalValue(reader, "AvgPurchaseRate") != 0)

                                    closingStock.PurchaseRate = GetDecimalValue(reader, "AvgPurchaseRate");
                                else
                                    closingStock.PurchaseRate = GetDecimalValue(reader, "PBOPurchaseRate");
                                break;

                            // FIFO shares its branch with default, so a method value outside the
                            // listed cases values stock at the opening rates.
                            case ProfitLossCalculationMethodEnum.FIFOMethod:
                            default:
                                closingStock.BulkPurchaseRate = GetDecimalValue(reader, "PBOBulkPurchaseRate");
                                closingStock.PurchaseRate = GetDecimalValue(reader, "PBOPurchaseRate");
                                break;
                        }
                        // Store names, quantities and product fields are copied after the rates so
                        // that the value below can use both.
                        closingStock.GodownName = GetStringValue(reader,"GodownName");
                        closingStock.InwardBulkQuantity = GetDecimalValue(reader,"BulkInwardQuantity");
                        closingStock.InwardQuantity = GetDecimalValue(reader,"InwardQuantity");
                        closingStock.OutwardBulkQuantity = GetDecimalValue(reader,"BulkOutwardQuantity");
                        closingStock.OutwardQuantity = GetDecimalValue(reader,"OutwardQuantity");
                        closingStock.ProductId = GetGuidValue(reader,"ProductId");
                        closingStock.ProductName = GetStringValue(reader,"ProductName");
                        closingStock.QuantityFormat = GetStringValue(reader,"QuantityFormat");
                        // The conversion rate is carried into the grouping key but is not used in
                        // the stock value.
                        closingStock.UnitConversionRate = GetDecimalValue(reader,"UnitConversionRate");
   
                        // Bulk and loose quantities are valued separately and added. For example,
                        // a bulk net of 2 at 100 plus a loose net of 5 at 3 gives 215. Net stock
                        // below zero gives a negative value.
                        closingStock.StockValue = (closingStock.InwardBulkQuantity - closingStock.OutwardBulkQuantity)*
                                                  closingStock.BulkPurchaseRate +
                                                  (closingStock.InwardQuantity - closingStock.OutwardQuantity)*
                                                  closingStock.PurchaseRate;

                        // At this point there can be one entry per rack and opening rate, and the
                        // merge below reduces them.
                        closingStockList.Add(closingStock);
                    }
                }
            }
            // Rows for different racks with the same product, store and final rates are merged,
            // and their quantities and values are summed. Rows whose rates differ stay separate.
            closingStockList=(from o in closingStockList
                                        group o by new {o.GodownName, o.ProductName, o.ProductId, o.QuantityFormat, o.UnitConversionRate, o.BulkPurchaseRate, o.PurchaseRate}
                                        into s
                                        select new ClosingStockEntity()
                                        {
                                            // Rates are part of the key, so summing the stored
                                            // values matches a recomputation from summed
                                            // quantities. For example, rack A has a net of 3 loose
                                            // at 2, which is 6, and rack B has a net of 4 at 2,
                                            // which is 8. Together they merge to a net of 7 with a
                                            // value of 14.
                                            UnitConversionRate = s.Key.UnitConversionRate,
                                            ProductId = s.Key.ProductId,
                                            ProductName = s.Key.ProductName,
                                            GodownName = s.Key.GodownName,
                                            QuantityFormat = s.Key.QuantityFormat,
                                            BulkPurchaseRate = s.Key.BulkPurchaseRate,
                                            PurchaseRate = s.Key.PurchaseRate,
                                            InwardBulkQuantity = s.Sum(m => m.InwardBulkQuantity),
                                            InwardQuantity = s.Sum(m => m.InwardQuantity),
                                            OutwardBulkQuantity = s.Sum(m => m.OutwardBulkQuantity),
                                            OutwardQuantity = s.Sum(m => m.OutwardQuantity),
                                            StockValue = s.Sum(m => m.StockValue)
                                        }).ToList();
           
            // Rack detail is gone from the returned entries, because Rack is not part of the
            // in-memory key.
            return closingStockList;
        }
    }
}

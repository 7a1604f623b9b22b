/*
 * Reads one business's sales, ledger, summary and master data from the database into entity lists.
 * Each query method builds a SELECT with a StringBuilder and filters it by the business id given
 * to the constructor. It then opens a data reader through SqlHelperDAL and maps each row into an
 * entity, turning database nulls into zero where checked and stripping commas from most name
 * columns. GetSalesData runs six queries in turn on one helper, then builds monthly per-product
 * figures in memory from the daily product rows it has already loaded. That last step therefore
 * depends on the product query running first.
 */
using RenneLia.AI;
using RenneLia.AI.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using RenneLia.AI.Entities;
using RenneLia.AI.Classes;

namespace RenneLia.AI.Classes
{
    /// <summary>
    /// Holds only a business id and exposes queries scoped to it. Each method creates its own
    /// helper and returns new lists, so the methods can be called in any order and repeatedly.
    /// </summary>
    public class GistDataOperations
    {
        /// <summary>
        /// The business id that goes into every WHERE clause below; the constructor always
        /// overwrites this initializer.
        /// </summary>
        private Guid businessId = new Guid();

        /// <summary>
        /// The id is stored as given, with no checks, and each query uses it unchanged.
        /// </summary>
        public GistDataOperations(Guid businessId)
        {
            this.businessId = businessId;
        }

        public void CreateConsolidatedData()
        {
        }

        /// <summary>
        /// Fills one SalesDataEntity from six queries, each adding rows to its own list, and then
        /// derives SalesMonthlyProductData from SalesProductData. A business with no sales gets an
        /// entity whose lists received no rows.
        /// </summary>
        public SalesDataEntity GetSalesData()
        {
            SalesDataEntity salesData = new SalesDataEntity();

            // One helper serves all six queries. Each reader is opened, drained and disposed
            // before the next query's reader is requested.
            using (SqlHelperDAL objSalesSqlHelper = new SqlHelperDAL())
            {
                // Daily Sales Value
                StringBuilder strSelectQueryBuilder = new StringBuilder();
                // Sums GrandTotal per invoice date, so the list gets one row per distinct date in
                // ascending order; dates without sales get no row.
                string selectQuery = "SELECT S.InvoiceDate, SUM(S.GrandTotal) AS TotalSales FROM Sales S";
                // The Guid is written in its default hyphenated text form between quotes; the same
                // clause is rebuilt for every query below.
                string whereQueryForSales = string.Format("WHERE S.BusinessId='{0}'", this.businessId);
                string selectGroupByQry = "GROUP BY S.InvoiceDate ";
                string orderByQry = "ORDER BY S.InvoiceDate";
                // AppendLine puts each fragment on its own line, which keeps the keywords
                // separated even where a fragment has no trailing space.
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(whereQueryForSales);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);
                strSelectQueryBuilder.AppendLine(orderByQry);

                using (IDataReader spreadSheetReader = objSalesSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // Each reader row becomes one list entry. Convert.ToDecimal throws on a
                        // database null, so the summed total is expected to be present for every
                        // date.
                        salesData.SalesDailyData.Add(new SalesDailyDataEntity()
                        {
                            Dated = Convert.ToDateTime(spreadSheetReader["InvoiceDate"]),
                            TotalSalesValue = Convert.ToDecimal(spreadSheetReader["TotalSales"])                            
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }

                // Daily Sales Count
                strSelectQueryBuilder = new StringBuilder();
                // Uses the same table, filter, grouping and order as the value query, so both
                // lists describe the same dates in the same order, one with the sum and one with
                // the number of sales rows.
                selectQuery = "SELECT S.InvoiceDate, Count(S.SalesId) AS SalesCount FROM Sales S";
                whereQueryForSales = string.Format("WHERE S.BusinessId='{0}'", this.businessId);
                selectGroupByQry = "GROUP BY S.InvoiceDate ";
                orderByQry = "ORDER BY S.InvoiceDate";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(whereQueryForSales);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);
                strSelectQueryBuilder.AppendLine(orderByQry);

                using (IDataReader spreadSheetReader = objSalesSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        salesData.SalesCountData.Add(new SalesDailyCountDataEntity()
                        {
                            Dated = Convert.ToDateTime(spreadSheetReader["InvoiceDate"]),
                            TotalSalesCount = Convert.ToInt32(spreadSheetReader["SalesCount"])
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }


                // Customer Sales Value Data
                strSelectQueryBuilder = new StringBuilder();
                // Groups by date and account name, so two customers sharing a name on the same day
                // are summed into one row. The inner join drops sales whose CustomerId has no
                // Accounts row, and rows are ordered by name, then date.
                selectQuery = "SELECT S.InvoiceDate, A.AccountName, SUM(S.GrandTotal) AS TotalSales  FROM Sales S ";
                string innerQryAccountName = "INNER JOIN Accounts A ON A.AccountId = S.CustomerId ";
                whereQueryForSales = string.Format("WHERE S.BusinessId='{0}' ", this.businessId);
                selectGroupByQry = "GROUP BY S.InvoiceDate,A.AccountName ";
                orderByQry = "ORDER BY A.AccountName,S.InvoiceDate";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(innerQryAccountName);
                strSelectQueryBuilder.AppendLine(whereQueryForSales);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);
                strSelectQueryBuilder.AppendLine(orderByQry);

                using (IDataReader spreadSheetReader = objSalesSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // Commas are stripped from BuyerName; an account name written with a comma
                        // between two words keeps both words and loses only the comma.
                        salesData.SalesBuyerData.Add(new SalesBuyerDataEntity()
                        {
                            Dated = Convert.ToDateTime(spreadSheetReader["InvoiceDate"]),
                            BuyerName = Convert.ToString(spreadSheetReader["AccountName"]).Replace(",",string.Empty),
                            TotalSalesValue = Convert.ToDecimal(spreadSheetReader["TotalSales"])
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }

                // Products Sales Data
                strSelectQueryBuilder = new StringBuilder();
                // Per day and product, CntQty counts line items with a non-null Quantity, and
                // TotalQuantity and TotalSales sum the lines. AvgSalesRate is the plain mean of
                // line rates: lines at rate 10 qty 1 and rate 20 qty 3 give 15, not the
                // quantity-weighted 17.5. Line items reach Products only through ProductBatch, so
                // a line whose batch or product is missing drops out.
                selectQuery = "SELECT S.InvoiceDate, P.ProductName,P.ProductId, Count(SI.Quantity) as CntQty, AVG(SI.SalesRate) as AvgSalesRate, SUM(SI.Quantity) as TotalQuantity, SUM(SI.LineItemAmount) AS TotalSales  FROM Sales S ";
                string innerQrySalesItems = "INNER JOIN SalesLineItem SI ON SI.SalesId = S.SalesId ";
                string innerQryProductBatch = "INNER JOIN ProductBatch B ON B.BatchId = SI.BatchId ";
                string innerQryProductName = "INNER JOIN Products P ON P.ProductId = B.ProductId ";
                whereQueryForSales = string.Format("WHERE S.BusinessId='{0}' ", this.businessId);
                selectGroupByQry = "GROUP BY S.InvoiceDate,P.ProductName,P.ProductId ";
                orderByQry = "ORDER BY S.InvoiceDate,P.ProductName";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(innerQrySalesItems);
                strSelectQueryBuilder.AppendLine(innerQryProductBatch);
                strSelectQueryBuilder.AppendLine(innerQryProductName);
                strSelectQueryBuilder.AppendLine(whereQueryForSales);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);
                strSelectQueryBuilder.AppendLine(orderByQry);

                using (IDataReader spreadSheetReader = objSalesSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // Math.Round on a decimal rounds halves to even, so an average of 2.345 is
                        // stored as 2.34 and 2.355 as 2.36. ProductId must be valid GUID text,
                        // because Guid.Parse throws on an empty or malformed value.
                        salesData.SalesProductData.Add(new SalesProductDataEntity()
                        {
                            Dated = Convert.ToDateTime(spreadSheetReader["InvoiceDate"]),
                            ProductName = Convert.ToString(spreadSheetReader["ProductName"]).Replace(",", string.Empty),
                            ProductId = Guid.Parse(Convert.ToString(spreadSheetReader["ProductId"])),
                            AvgSalesPrice = Math.Round(Convert.ToDecimal(spreadSheetReader["AvgSalesRate"]),2),
                            TotalSoldQuantity = Convert.ToDecimal(spreadSheetReader["TotalQuantity"]),
                            TotalSalesValue = Convert.ToDecimal(spreadSheetReader["TotalSales"]),
                            Count = Convert.ToDecimal(spreadSheetReader["CntQty"])
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }

                // Sales to Customer by Product (Frequency for the User-Item-Rating calculations in Collaborative Filtering)
                strSelectQueryBuilder = new StringBuilder();
                // Counts line items per customer and product across all dates, giving one row per
                // pair that has ever been sold. A pair with no row has no recorded line item.
                selectQuery = "SELECT S.CustomerId, P.ProductId, Count(SI.Quantity) as TimesSold FROM Sales S ";
                innerQrySalesItems = "INNER JOIN SalesLineItem SI ON SI.SalesId = S.SalesId ";
                innerQryProductBatch = "INNER JOIN ProductBatch B ON B.BatchId = SI.BatchId ";
                innerQryProductName = "INNER JOIN Products P ON P.ProductId = B.ProductId ";
                whereQueryForSales = string.Format("WHERE S.BusinessId='{0}' ", this.businessId);
                selectGroupByQry = "GROUP BY S.CustomerId,P.ProductId ";
                orderByQry = "ORDER BY S.CustomerId,P.ProductId";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(innerQrySalesItems);
                strSelectQueryBuilder.AppendLine(innerQryProductBatch);
                strSelectQueryBuilder.AppendLine(innerQryProductName);
                strSelectQueryBuilder.AppendLine(whereQueryForSales);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);
                strSelectQueryBuilder.AppendLine(orderByQry);

                using (IDataReader spreadSheetReader = objSalesSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // Each row is one customer-product pair with its line-item count, and both
                        // ids must parse as GUIDs.
                        salesData.SalesCustomerProductData.Add(new SalesUserItemCountEntity()
                        {
                            ProductId = Guid.Parse(spreadSheetReader["ProductId"].ToString()),
                            CustomerId = Guid.Parse(spreadSheetReader["CustomerId"].ToString()),
                            TimesSold = Math.Round(Convert.ToDecimal(spreadSheetReader["TimesSold"]), 0)
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }

                // Sales Detail for SalesForecasting
                strSelectQueryBuilder = new StringBuilder();
                // Returns one row per line item with no grouping, ordered by date, customer, then
                // product. Besides the product joins, it requires a mailing address, a state and
                // an account row for the customer, so line items whose customer lacks any of these
                // are left out. Accounts is joined only as such a filter; none of its columns is
                // selected.
                selectQuery = "SELECT S.InvoiceDate, S.InvoiceNumber, S.CustomerId, ST.StateName, P.ProductId, P.ProductName, SI.SalesRate , SI.Quantity, SI.Discount1Amount, SI.TaxAmount, SI.LineItemAmount FROM Sales S ";
                innerQrySalesItems = "INNER JOIN SalesLineItem SI ON SI.SalesId = S.SalesId ";
                innerQryProductBatch = "INNER JOIN ProductBatch B ON B.BatchId = SI.BatchId ";
                innerQryProductName = "INNER JOIN Products P ON P.ProductId = B.ProductId ";
                string innerQryAccountAddress = "INNER JOIN AccountMailingAddress AD ON S.CustomerId = AD.AccountId ";
                string innerQryAccountAddressState = "INNER JOIN States ST ON AD.StateId = ST.StateId ";
                string innerQryAccountDetails = "INNER JOIN Accounts A ON AD.AccountId = A.AccountId ";
                whereQueryForSales = string.Format("WHERE S.BusinessId='{0}' ", this.businessId);
                orderByQry = "ORDER BY S.InvoiceDate,S.CustomerId,P.ProductId";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(innerQrySalesItems);
                strSelectQueryBuilder.AppendLine(innerQryProductBatch);
                strSelectQueryBuilder.AppendLine(innerQryProductName);
                strSelectQueryBuilder.AppendLine(innerQryAccountAddress);
                strSelectQueryBuilder.AppendLine(innerQryAccountAddressState);
                strSelectQueryBuilder.AppendLine(innerQryAccountDetails);
                strSelectQueryBuilder.AppendLine(whereQueryForSales);
                strSelectQueryBuilder.AppendLine(orderByQry);

                using (IDataReader spreadSheetReader = objSalesSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // Discount and Tax are the only columns here checked for database null,
                        // and they become 0 when null. The other numeric columns must hold values
                        // or their conversions throw. InvoiceNumber and ProductName lose their
                        // commas, while StateName keeps them.
                        salesData.SalesDetail.Add(new SalesItemDetail()
                        {
                            InvoiceDate = Convert.ToDateTime(spreadSheetReader["InvoiceDate"]),
                            InvoiceNumber = spreadSheetReader["InvoiceNumber"].ToString().Replace(",",string.Empty),
                            StateName = spreadSheetReader["StateName"].ToString(),
                            ProductId = Guid.Parse(spreadSheetReader["ProductId"].ToString()),
                            ProductName = spreadSheetReader["ProductName"].ToString().Replace(",",string.Empty),
                            CustomerId = Guid.Parse(spreadSheetReader["CustomerId"].ToString()),
                            Price = Math.Round(Convert.ToDecimal(spreadSheetReader["SalesRate"]),2),
                            Quantity = Math.Round(Convert.ToDecimal(spreadSheetReader["Quantity"]),2),
                            Discount = spreadSheetReader["Discount1Amount"] != DBNull.Value ? Math.Round(Convert.ToDecimal(spreadSheetReader["Discount1Amount"]),2) : 0,
                            Tax = spreadSheetReader["TaxAmount"] != DBNull.Value ? Math.Round(Convert.ToDecimal(spreadSheetReader["TaxAmount"]),2) : 0,
                            LineItemAmount = Math.Round(Convert.ToDecimal(spreadSheetReader["LineItemAmount"]),2)
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }

                // Generate Monthly Product Sales
                if (salesData.SalesProductData != null)
                {
                    // moreMonths re-dates each daily product row to the first day of the month
                    // before its own, so a row from month 5 is keyed to month 4. Joined on s.Dated
                    // below, this pairs month M with rows from month M+1, and that quantity is
                    // what ends up in Prev.
                    var moreMonths = from s in salesData.SalesProductData
                                     select new
                                     {
                                         Dated = new DateTime(s.Dated.Year, s.Dated.Month, 1).AddMonths(-1),
                                         s.ProductId,
                                         Quantity = s.TotalSoldQuantity
                                     };

                    // lessMonths shifts each row forward a month instead, so month M is paired
                    // with rows from month M-1, whose quantity ends up in Next. Both sequences
                    // keep one entry per daily row, not one per month.
                    var lessMonths = from s in salesData.SalesProductData
                                     select new
                                     {
                                         Dated = new DateTime(s.Dated.Year, s.Dated.Month, 1).AddMonths(1),
                                         s.ProductId,
                                         Quantity = s.TotalSoldQuantity
                                     };

                    // The inner query truncates each daily row to the first of its month and
                    // groups by product and month. For three daily rows with quantities 2, 4 and 6
                    // it gives Avg 4, Max 6, Min 2 and Units 12, while Count adds up the daily
                    // CntQty values. Months in which a product had no sales get no row. Each
                    // monthly row is then left-joined to both shifted sequences. DefaultIfEmpty
                    // yields a single null when nothing matches, and the let clauses turn that
                    // null into 0.
                    var strSQ = from s in (from s in salesData.SalesProductData
                                           select new
                                           {
                                               s.ProductId,
                                               Dated = new DateTime(s.Dated.Year, s.Dated.Month, 1),
                                               Count = s.Count,
                                               Units = s.TotalSoldQuantity
                                           } into g
                                           group g by new { g.Dated, g.ProductId } into gush
                                           select new
                                           {
                                               gush.Key.ProductId,
                                               gush.Key.Dated,
                                               Avg = gush.Average(k => k.Units),
                                               Count = gush.Sum(k => k.Count),
                                               Max = gush.Max(k => k.Units),
                                               Min = gush.Min(k => k.Units),
                                               Units = gush.Sum(k => k.Units)
                                           })
                                join p in moreMonths on new { s.ProductId, s.Dated } equals new { p.ProductId, p.Dated }
                                into ps
                                from prv in ps.DefaultIfEmpty()
                                join n in lessMonths on new { s.ProductId, s.Dated } equals new { n.ProductId, n.Dated }
                                into ns
                                from nxt in ns.DefaultIfEmpty()
                                let prev = prv != null ? prv.Quantity : 0
                                let next = nxt != null ? nxt.Quantity : 0
                                select new
                                {
                                    s.Avg,
                                    s.Dated.Month,
                                    s.Dated.Year,
                                    s.Count,
                                    s.Max,
                                    s.Min,
                                    s.ProductId,
                                    s.Units,
                                    Next = next,
                                    Prev = prev
                                };

                    // Groups the joined rows back to one per product and month. Every key field
                    // comes from the same monthly row, so a group collects all rows the two joins
                    // produced for that month, and Next and Prev are summed over them.
                    var queryESales = from eSale in strSQ
                                      group eSale by new
                                      {
                                          eSale.Avg,
                                          eSale.Year,
                                          eSale.Month,
                                          eSale.Count,
                                          eSale.Max,
                                          eSale.Min,
                                          eSale.ProductId,
                                          eSale.Units
                                      } into grp
                                      select new SalesMonthlyProductSales
                                      {
                                          Avg = grp.Key.Avg,
                                          Month = grp.Key.Month,
                                          Year = grp.Key.Year,
                                          Count = grp.Key.Count,
                                          Max = grp.Key.Max,
                                          Min = grp.Key.Min,
                                          ProductId = grp.Key.ProductId,
                                          Units = grp.Key.Units,
                                          Next = grp.Sum(m => m.Next),
                                          Prev = grp.Sum(m => m.Prev)
                                      };


                    // The LINQ query is deferred and runs here, working only on the product list
                    // already in memory, after all readers are done.
                    salesData.SalesMonthlyProductData.AddRange(queryESales.ToList());
                }

                objSalesSqlHelper.Dispose();
            }

            return salesData;
        }

        /// <summary>
        /// Builds one summary row per date on which the business has sales. Payment and receipt
        /// totals are pre-summed in subqueries and left-joined by date and business. Days with
        /// payments but no sales therefore produce no row.
        /// </summary>
        public List<SummaryDataEntity> GetSummaryData()
        {
            List<SummaryDataEntity> summaryData = new List<SummaryDataEntity>();
            using (SqlHelperDAL objSqlHelper = new SqlHelperDAL())
            {
                StringBuilder strSelectQueryBuilder = new StringBuilder();
                string selectQuery = "SELECT S.InvoiceDate as Dated, SUM(S.GrandTotal) as TotalSales,SUM(P.TotalPayments) AS TotalPayments,SUM(R.TotalReceipts) AS TotalReceipts,SUM(Pur.GrandTotal) as TotalPurchase FROM Sales S ";
                // Payments sum VoucherLineItems amounts whose SerialNumber is -1, for vouchers
                // whose type has one of two parent type ids. Grouping by date and business means
                // the join adds at most one matching subquery row per sales row.
                string innerQryPayments = "LEFT JOIN (SELECT V.Dated, SUM(VL.Amount) As TotalPayments, V.BusinessId FROM VoucherLineItems VL INNER JOIN Vouchers V ON V.VoucherId=VL.VoucherId INNER JOIN VoucherType VT ON VT.VoucherTypeId= V.VoucherTypeId AND (VT.ParentVoucherTypeId=4 OR  VT.ParentVoucherTypeId=16) WHERE VL.SerialNumber=-1 GROUP BY V.Dated,V.BusinessId) as P ON P.Dated=S.InvoiceDate AND P.BusinessId=S.BusinessId";
                // Receipts use the same shape as payments but with a different pair of parent type
                // ids.
                string innerQryAccountName = "LEFT JOIN (SELECT V.Dated, SUM(VL.Amount) As TotalReceipts, V.BusinessId FROM VoucherLineItems VL INNER JOIN Vouchers V ON V.VoucherId=VL.VoucherId INNER JOIN VoucherType VT ON VT.VoucherTypeId= V.VoucherTypeId AND (VT.ParentVoucherTypeId=3 OR  VT.ParentVoucherTypeId=15) WHERE VL.SerialNumber=-1 GROUP BY V.Dated,V.BusinessId) as R ON R.Dated=S.InvoiceDate AND R.BusinessId=S.BusinessId";
                string innerQrySalePurchaseItems = "LEFT JOIN Purchase Pur ON Pur.InvoiceDate=S.InvoiceDate and Pur.BusinessId=S.BusinessId";
                string whereQueryForSales = string.Format("WHERE S.BusinessId='{0}'", this.businessId);
                string selectGroupByQry = "GROUP BY S.BusinessId, S.InvoiceDate";
                string orderByQry = "ORDER BY S.InvoiceDate";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(innerQryPayments);
                strSelectQueryBuilder.AppendLine(innerQryAccountName);
                strSelectQueryBuilder.AppendLine(innerQrySalePurchaseItems);
                strSelectQueryBuilder.AppendLine(whereQueryForSales);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);
                strSelectQueryBuilder.AppendLine(orderByQry);

                // Dated is the alias given to InvoiceDate in the SELECT, so the reader asks for it
                // by that name.
                using (IDataReader spreadSheetReader = objSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // TotalSales and TotalPayments map a database null to zero, which is how a
                        // sales date without matching payment vouchers appears.
                        summaryData.Add(new SummaryDataEntity()
                        {
                            Dated = Convert.ToDateTime(spreadSheetReader["Dated"]),
                            TotalSalesValue = spreadSheetReader["TotalSales"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["TotalSales"]) : decimal.Zero,
                            TotalPayments = spreadSheetReader["TotalPayments"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["TotalPayments"]) : decimal.Zero
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }
            }

            return summaryData;
        }

        /// <summary>
        /// Returns every product ledger entry of the business with its product, product group,
        /// voucher type and the rates of its batch, ordered by reference date and then product.
        /// Ledger rows reach products only through ProductBatch. Entries whose voucher type or
        /// product group is missing are left out by the inner joins.
        /// </summary>
        public List<ProductLedgerEntity> GetProductLedgerData()
        {
            List<ProductLedgerEntity> productLedger = new List<ProductLedgerEntity>();
            using (SqlHelperDAL objSqlHelper = new SqlHelperDAL())
            {
                StringBuilder strSelectQueryBuilder = new StringBuilder();
                // Each row carries the ledger entry's own rates and its batch's rates. The batch
                // columns are aliased with a Btch prefix so both sets can be read by name.
                string selectQuery = "SELECT P.ProductName,P.ProductId,PG.GroupName,VT.VoucherTypeName,PL.ReferenceNumber,PL.ReferenceDated,PL.InwardQuantity,PL.OutwardQuantity,PL.Amount,PL.TaxPercentage,PL.PurchaseRate,PL.SalesRate,PL.MRP, B.PurchaseRate as BtchPurchaseRate, B.SalesRate as BtchSalesRate, B.MRP as BtchMRP FROM ProductBatch B ";
                string innerQryProductName = " INNER JOIN Products P ON B.ProductId=P.ProductId ";
                string innerQryProductLedger = " INNER JOIN ProductLedger PL ON B.BatchId=PL.BatchId ";
                string innerQryVoucherType = " INNER JOIN VoucherType VT ON PL.VoucherTypeId=VT.VoucherTypeId ";
                string innerQryProductGroup = " INNER JOIN  ProductGroups PG ON P.GroupId=PG.GroupId ";

                // The same id fills all three placeholders, so an entry is kept only when its
                // product, the ledger row and its voucher type all carry this business id.
                string whereQryPLedger = string.Format("WHERE P.BusinessId='{0}' AND PL.BusinessId='{0}' AND VT.BusinessId='{0}' ", this.businessId);
                // Despite the variable name, this fragment is the ORDER BY; the query does no
                // grouping.
                string selectGroupByQry = "ORDER BY PL.ReferenceDated, P.ProductId, P.ProductName ";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(innerQryProductName);
                strSelectQueryBuilder.AppendLine(innerQryProductLedger);
                strSelectQueryBuilder.AppendLine(innerQryVoucherType);
                strSelectQueryBuilder.AppendLine(innerQryProductGroup);
                strSelectQueryBuilder.AppendLine(whereQryPLedger);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);

                using (IDataReader spreadSheetReader = objSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // ProductId stays a string here, while the other methods parse it into a
                        // Guid. Every numeric column maps null to zero. ReferenceDated must be
                        // non-null, because Convert.ToDateTime throws on a database null.
                        productLedger.Add(new ProductLedgerEntity()
                        {
                            RefDated = Convert.ToDateTime(spreadSheetReader["ReferenceDated"]),
                            ProductId = Convert.ToString(spreadSheetReader["ProductId"]),
                            ProductName = Convert.ToString(spreadSheetReader["ProductName"]).Replace(",",string.Empty),
                            GroupName = Convert.ToString(spreadSheetReader["GroupName"]).Replace(",",string.Empty),
                            VoucherType = Convert.ToString(spreadSheetReader["VoucherTypeName"]).Replace(",",string.Empty),
                            RefNumber = Convert.ToString(spreadSheetReader["ReferenceNumber"]).Replace(",",string.Empty),
                            InwardQuantity = spreadSheetReader["InwardQuantity"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["InwardQuantity"]) : decimal.Zero,
                            OutwardQuantity = spreadSheetReader["OutwardQuantity"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["OutwardQuantity"]) : decimal.Zero,
                            Amount = spreadSheetReader["Amount"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["Amount"]) : decimal.Zero,
                            Tax = spreadSheetReader["TaxPercentage"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["TaxPercentage"]) : decimal.Zero,
                            PurchaseRate = spreadSheetReader["PurchaseRate"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["PurchaseRate"]) : decimal.Zero,
                            SalesRate = spreadSheetReader["SalesRate"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["SalesRate"]) : decimal.Zero,
                            MRP = spreadSheetReader["MRP"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["MRP"]) : decimal.Zero,
                            BtchPurchaseRate = spreadSheetReader["BtchPurchaseRate"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["BtchPurchaseRate"]) : decimal.Zero,
                            BtchSalesRate = spreadSheetReader["BtchSalesRate"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["BtchSalesRate"]) : decimal.Zero,
                            BtchMRP = spreadSheetReader["BtchMRP"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["BtchMRP"]) : decimal.Zero
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }
            }

            return productLedger;
        }

        /// <summary>
        /// Lists products with the MRP and rates of each of their batches, ordered by product name.
        /// The query has one row per batch, so a product with three batches appears three times,
        /// and a product with no batch does not appear.
        /// </summary>
        public List<ProductMaster> GetProductMasterData()
        {
            List<ProductMaster> productMasters = new List<ProductMaster>();
            using (SqlHelperDAL objSqlHelper = new SqlHelperDAL())
            {
                StringBuilder strSelectQueryBuilder = new StringBuilder();
                string selectQuery = "SELECT P.ProductName,P.ProductId,P.GroupId, B.MRP, B.PurchaseRate,B.SalesRate FROM ProductBatch B ";
                string innerQryProductName = " INNER JOIN Products P ON B.ProductId=P.ProductId ";
                string whereQryPName = string.Format("WHERE P.BusinessId='{0}'", this.businessId);
                string selectGroupByQry = "ORDER BY P.ProductName ";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(innerQryProductName);
                strSelectQueryBuilder.AppendLine(whereQryPName);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);

                using (IDataReader spreadSheetReader = objSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // ProductId and GroupId must hold GUID text, since Guid.Parse throws on an
                        // empty or malformed value. The three rates default to zero when null.
                        productMasters.Add(new ProductMaster()
                        {
                            ProductId = Guid.Parse(Convert.ToString(spreadSheetReader["ProductId"])),
                            GroupId = Guid.Parse(Convert.ToString(spreadSheetReader["GroupId"])),
                            ProductName = Convert.ToString(spreadSheetReader["ProductName"]).Replace(",", string.Empty),
                            PurRate = spreadSheetReader["PurchaseRate"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["PurchaseRate"]) : decimal.Zero,
                            SalesRate = spreadSheetReader["SalesRate"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["SalesRate"]) : decimal.Zero,
                            MRP = spreadSheetReader["MRP"] != DBNull.Value ? Convert.ToDecimal(spreadSheetReader["MRP"]) : decimal.Zero
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }
            }
            return productMasters;
        }

        /// <summary>
        /// Lists the id and name of this business's accounts whose AccountTypeId is 2 or 3, ordered
        /// by name.
        /// </summary>
        public List<CustomerMasterDataEntity> GetCustomerMasterData()
        {
            List<CustomerMasterDataEntity> customerData = new List<CustomerMasterDataEntity>();
            using (SqlHelperDAL objSqlHelper = new SqlHelperDAL())
            {
                StringBuilder strSelectQueryBuilder = new StringBuilder();
                string selectQuery = "SELECT A.AccountName,A.AccountId FROM Accounts A ";
                string whereQryPName = string.Format("WHERE A.BusinessId='{0}' AND (A.AccountTypeId=2 OR A.AccountTypeId=3)", this.businessId);
                string selectGroupByQry = "ORDER BY A.AccountName ";
                strSelectQueryBuilder.AppendLine(selectQuery);
                strSelectQueryBuilder.AppendLine(whereQryPName);
                strSelectQueryBuilder.AppendLine(selectGroupByQry);

                using (IDataReader spreadSheetReader = objSqlHelper.GetDataReader(strSelectQueryBuilder.ToString()))
                {
                    while (spreadSheetReader.Read())
                    {
                        // AccountId must parse as a GUID, and commas are stripped from the name as
                        // in the other methods.
                        customerData.Add(new CustomerMasterDataEntity()
                        {
                            CustomerId = Guid.Parse(Convert.ToString(spreadSheetReader["AccountId"])),
                            CustomerName = Convert.ToString(spreadSheetReader["AccountName"]).Replace(",", string.Empty)
                        });
                    }

                    spreadSheetReader.Close();
                    spreadSheetReader.Dispose();
                }
            }
            return customerData;
        }
    }
}

/*
 * Finds product batches for a point-of-sale search string by running up to three queries on one
 * connection and appending every result to a single list. The first query matches the string
 * exactly against product alias, batch barcode or batch number. The second matches batch serial
 * numbers and also fills SerialId. The third runs only for strings of three or more characters and
 * matches product names that start with the string. All three queries join Products, ProductBatch
 * and ProductOptions and are limited to this instance's BusinessId. A row matched by more than one
 * query appears once for each query that matches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RenneLia.Common;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;

namespace RenneLia.BAL.SqlHelper
{
  public  class POSSqlHelperBAL:SqlHelperDALBase
    {
      #region Constructor

      public POSSqlHelperBAL(Guid businessId, Guid yearId):base(businessId, yearId)
      {}

      #endregion

      #region Methods

      /// <summary>
      /// Rows are ordered by product name within each query, not across the whole list. No matches
      /// gives an empty list. A null searchString reaches searchString.Length after the first two
      /// queries and throws there.
      /// </summary>
      public List<POSProductSqlHelperEntity> GetProductList(string searchString)
      {
          List<POSProductSqlHelperEntity> posProductSqlHelperEntityList = new List<POSProductSqlHelperEntity>();

          using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
          {
              List<SqlParametersEntity> queryParameters = new List<SqlParametersEntity>();
              // This one parameter list is built once and passed to all three queries, each of
              // which refers to @SearchString.
              queryParameters.Add(new SqlParametersEntity { ParameterName = "SearchString", DbType = DbType.String, Value = searchString });

              string query1 = "SELECT P.ProductName,P.ProductId,P.Alias,P.SalesTaxTypeId,P.SalesTaxPercentage,P.DiscountPercentage,PB.BatchId,PB.BatchNumber, PB.ExpDate, PB.PurchaseRate, PB.SalesRate, PB.MRP, PO.QuantityFormat ";

              string query2 = " FROM Products P ";

              string query3 = " INNER JOIN ProductBatch PB ON PB.ProductId=P.ProductId ";

              string query4 = " INNER JOIN ProductOptions PO ON PO.ProductId=P.ProductId ";

              // Each joined product, batch and options row that satisfies any one of the three
              // equalities becomes one entity.
              string query5 = " WHERE (P.Alias =@SearchString OR PB.BarCode=@SearchString OR PB.BatchNumber=@SearchString) AND P.BusinessId='"+
                  this.BusinessId.ToString()+"'";

               string query6 =" ORDER BY P.ProductName ";


               string query = query1 + query2 + query3 + query4 + query5 + query6;
              
              // Execute the query
              
              using (IDataReader reader = sqlHelperDAL.GetDataReader(query, queryParameters))
              {
                  while (reader.Read())
                  {
                      POSProductSqlHelperEntity posProductSqlHelperEntity = new POSProductSqlHelperEntity();
                      posProductSqlHelperEntity.ProductName = Convert.ToString(reader["ProductName"]);
                      posProductSqlHelperEntity.ProductId = Guid.Parse(Convert.ToString(reader["ProductId"]));
                      posProductSqlHelperEntity.BatchId = Guid.Parse(Convert.ToString(reader["BatchId"]));
                      posProductSqlHelperEntity.BatchNumber = Convert.ToString(reader["BatchNumber"]);
                      // SalesTaxTypeId must be present and fit in 16 bits. A NULL value becomes an
                      // empty string, which Int16.Parse rejects.
                      posProductSqlHelperEntity.TaxTypeId = Int16.Parse(Convert.ToString(reader["SalesTaxTypeId"]));
                      // A NULL tax or discount percentage becomes 0, and a NULL expiry date
                      // becomes DateTime.MinValue. MRP, PurchaseRate and SalesRate have no such
                      // check, so a NULL in any of them converts to an empty string that
                      // Convert.ToDecimal cannot parse.
                      posProductSqlHelperEntity.TaxPercentage = reader["SalesTaxPercentage"] != DBNull.Value ? decimal.Parse(Convert.ToString(reader["SalesTaxPercentage"])) : decimal.Zero;
                      posProductSqlHelperEntity.DiscountPercentage = reader["DiscountPercentage"] != DBNull.Value ? decimal.Parse(Convert.ToString(reader["DiscountPercentage"])) : decimal.Zero;
                      posProductSqlHelperEntity.ExpDate = Convert.ToDateTime(reader["ExpDate"] != DBNull.Value ? Convert.ToDateTime(reader["ExpDate"]) : DateTime.MinValue);
                      posProductSqlHelperEntity.MRP = Convert.ToDecimal(Convert.ToString(reader["MRP"]));
                      posProductSqlHelperEntity.PurchaseRate = Convert.ToDecimal(Convert.ToString(reader["PurchaseRate"]));
                      posProductSqlHelperEntity.SalesRate = Convert.ToDecimal(Convert.ToString(reader["SalesRate"]));
                      posProductSqlHelperEntity.QuantityFormat = Convert.ToString(reader["QuantityFormat"]);

                      posProductSqlHelperEntityList.Add(posProductSqlHelperEntity);
                  }
                  reader.Close();
                  reader.Dispose();
              }


              /* SERIALWISE SEARCH */

              string query11 = "SELECT P.ProductName,P.ProductId,P.Alias,P.SalesTaxTypeId,P.SalesTaxPercentage,P.DiscountPercentage,PB.BatchId,PB.BatchNumber,PBS.SerialNumber, PBS.SerialId, PB.ExpDate, PB.PurchaseRate, PB.SalesRate, PB.MRP, PO.QuantityFormat ";

              string query21 = " FROM Products P ";

              string query31 = " INNER JOIN ProductBatch PB ON PB.ProductId=P.ProductId ";

              string query41 = " INNER JOIN ProductOptions PO ON PO.ProductId=P.ProductId ";

              string query51 = " INNER JOIN ProductBatchSerial PBS ON PBS.BatchId=PB.BatchId ";

              // The extra join to ProductBatchSerial means a batch yields one row for each serial
              // whose number equals the search string exactly.
              string query61 = " WHERE PBS.SerialNumber =@SearchString AND P.BusinessId='" +
                  this.BusinessId.ToString() + "'";

              string query71 = " ORDER BY P.ProductName ";


              string query111 = query11 + query21 + query31 + query41 + query51 + query61 + query71;

              // Execute the query

              using (IDataReader reader = sqlHelperDAL.GetDataReader(query111, queryParameters))
              {
                  while (reader.Read())
                  {
                      POSProductSqlHelperEntity posProductSqlHelperEntity = new POSProductSqlHelperEntity();
                      posProductSqlHelperEntity.ProductName = Convert.ToString(reader["ProductName"]);
                      posProductSqlHelperEntity.ProductId = Guid.Parse(Convert.ToString(reader["ProductId"]));
                      posProductSqlHelperEntity.BatchId = Guid.Parse(Convert.ToString(reader["BatchId"]));
                      posProductSqlHelperEntity.TaxTypeId = Int16.Parse(Convert.ToString(reader["SalesTaxTypeId"]));
                      posProductSqlHelperEntity.TaxPercentage = reader["SalesTaxPercentage"] != DBNull.Value ? decimal.Parse(Convert.ToString(reader["SalesTaxPercentage"])) : decimal.Zero;
                      posProductSqlHelperEntity.DiscountPercentage = reader["DiscountPercentage"] != DBNull.Value ? decimal.Parse(Convert.ToString(reader["DiscountPercentage"])) : decimal.Zero;
                      // SerialId is set only in this pass, so entities from the other two queries
                      // keep its default value.
                      posProductSqlHelperEntity.SerialId = Guid.Parse(Convert.ToString(reader["SerialId"]));
                      // BatchNumber here joins the serial number and the batch number with " : ",
                      // so serial S1 in batch B7 gives "S1 : B7".
                      posProductSqlHelperEntity.BatchNumber = Convert.ToString(reader["SerialNumber"])+" : "+Convert.ToString(reader["BatchNumber"]);
                      posProductSqlHelperEntity.ExpDate = Convert.ToDateTime(reader["ExpDate"] != DBNull.Value ? Convert.ToDateTime(reader["ExpDate"]) : DateTime.MinValue);
                      posProductSqlHelperEntity.MRP = Convert.ToDecimal(Convert.ToString(reader["MRP"]));
                      posProductSqlHelperEntity.PurchaseRate = Convert.ToDecimal(Convert.ToString(reader["PurchaseRate"]));
                      posProductSqlHelperEntity.SalesRate = Convert.ToDecimal(Convert.ToString(reader["SalesRate"]));
                      posProductSqlHelperEntity.QuantityFormat = Convert.ToString(reader["QuantityFormat"]);

                      posProductSqlHelperEntityList.Add(posProductSqlHelperEntity);
                  }
                  reader.Close();
                  reader.Dispose();
              }

              /* END SERIALWISE SEARCH */

              /* NAME Based Search */
              if (searchString.Length >= 3)
              {
                  // This query runs only when the search string has at least three characters, so
                  // a one- or two-character input gets only exact and serial matches.
                  string query11x = "SELECT P.ProductName,P.ProductId,P.Alias,P.SalesTaxTypeId,P.SalesTaxPercentage,P.DiscountPercentage,PB.BatchId,PB.BatchNumber,PB.ExpDate, PB.PurchaseRate, PB.SalesRate, PB.MRP, PO.QuantityFormat ";

                  string query21x = " FROM Products P ";

                  string query31x = " INNER JOIN ProductBatch PB ON PB.ProductId=P.ProductId ";

                  string query41x = " INNER JOIN ProductOptions PO ON PO.ProductId=P.ProductId ";

                  // The SQL appends '%' to the parameter, which makes this a prefix match: "Par"
                  // matches "Paracetamol" but not "Separ".
                  string query81x = " WHERE P.ProductName like @SearchString + '%' AND P.BusinessId='" +
                      this.BusinessId.ToString() + "'";

                  string query71x = " ORDER BY P.ProductName ";


                  string query111x = query11x + query21x + query31x + query41x + query81x + query71x;

                  // Execute the query

                  using (IDataReader reader = sqlHelperDAL.GetDataReader(query111x, queryParameters))
                  {
                      while (reader.Read())
                      {
                          POSProductSqlHelperEntity posProductSqlHelperEntity = new POSProductSqlHelperEntity();
                          posProductSqlHelperEntity.ProductName = Convert.ToString(reader["ProductName"]);
                          posProductSqlHelperEntity.ProductId = Guid.Parse(Convert.ToString(reader["ProductId"]));
                          posProductSqlHelperEntity.BatchId = Guid.Parse(Convert.ToString(reader["BatchId"]));
                          posProductSqlHelperEntity.TaxTypeId = Int16.Parse(Convert.ToString(reader["SalesTaxTypeId"]));
                          posProductSqlHelperEntity.TaxPercentage = reader["SalesTaxPercentage"] != DBNull.Value ? decimal.Parse(Convert.ToString(reader["SalesTaxPercentage"])) : decimal.Zero;
                          posProductSqlHelperEntity.DiscountPercentage = reader["DiscountPercentage"] != DBNull.Value ? decimal.Parse(Convert.ToString(reader["DiscountPercentage"])) : decimal.Zero;
                          posProductSqlHelperEntity.BatchNumber = Convert.ToString(reader["BatchNumber"]);
                          posProductSqlHelperEntity.ExpDate = Convert.ToDateTime(reader["ExpDate"] != DBNull.Value ? Convert.ToDateTime(reader["ExpDate"]) : DateTime.MinValue);
                          posProductSqlHelperEntity.MRP = Convert.ToDecimal(Convert.ToString(reader["MRP"]));
                          posProductSqlHelperEntity.PurchaseRate = Convert.ToDecimal(Convert.ToString(reader["PurchaseRate"]));
                          posProductSqlHelperEntity.SalesRate = Convert.ToDecimal(Convert.ToString(reader["SalesRate"]));
                          posProductSqlHelperEntity.QuantityFormat = Convert.ToString(reader["QuantityFormat"]);

                          posProductSqlHelperEntityList.Add(posProductSqlHelperEntity);
                      }
                      reader.Close();
                      reader.Dispose();
                  }
              }
              
              /* END NAME BASED SEARCH */

          }
          // The list returned holds exact matches first, then serial matches, then name matches.
          return posProductSqlHelperEntityList;
      }
      
      #endregion

    }
}

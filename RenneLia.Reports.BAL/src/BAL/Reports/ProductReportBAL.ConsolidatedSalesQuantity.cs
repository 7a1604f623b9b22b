using RenneLia.BusinessLayer;
using RenneLia.Reports.ListView.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using RenneLia.DAL.ReportData.ReportEntities;

namespace RenneLia.BAL.Reports
{
    /// <summary>
    /// Contains all the methods related to Reports - Product Report
    /// </summary>
    public partial class ProductReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Method to Get Product Consolidated Sales Quantity
        /// </summary>
        public System.Data.DataTable GetProductConsolidatedSalesQuantity(DateTime startDate, DateTime endDate, out List<ProductConsolidatedSalesQuantityEntity> lstOutConsolidatedQty)
        {
            // The context is disposed when this block ends. The query is materialised with ToList
            // inside it, so the out list and the table can still be used afterwards.
            using (InitDataEntity())
            {
                // Only invoices in the current YearId are included. Both date bounds are
                // inclusive. Lines are summed per account, product and quantity format, so each
                // combination appears once in the out list.
                lstOutConsolidatedQty = (from s in DataEntity.SalesLineItems
                                         where
                                             s.Sale.YearId == YearId

                                             && s.Sale.InvoiceDate >= startDate
                                             && s.Sale.InvoiceDate <= endDate
                                         select new
                                         {
                                             ProductId = s.ProductBatch.ProductId,
                                             ProductName = s.ProductBatch.Product.ProductName,
                                             AccountId = s.Sale.CustomerId,
                                             AccountName = s.Sale.Account.AccountName,
                                             Quantity = s.Quantity,
                                             QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat,
                                         } into g
                                         group g by new
                                         {
                                             g.ProductId,
                                             g.ProductName,
                                             g.AccountId,
                                             g.AccountName,
                                             g.QuantityFormat
                                         } into s
                                         select new ProductConsolidatedSalesQuantityEntity
                                         {
                                             AccountId = s.Key.AccountId,
                                             AccountName = s.Key.AccountName,
                                             ProductId = s.Key.ProductId,
                                             ProductName = s.Key.ProductName,
                                             QuantityFormat = s.Key.QuantityFormat,
                                             Quantity = (from m in s
                                                         select m.Quantity).Sum(),
                                         }
                                            ).OrderBy(o => o.AccountName).ThenBy(t => t.ProductName).ToList();

                // The columns are "Buyer Name" and "Total Quantity", followed by one column per
                // product in product-name order.
                DataTable dtConsolidated = new DataTable();

                dtConsolidated.Columns.Add("Buyer Name");
                dtConsolidated.Columns.Add("Total Quantity");
                // This query is deferred. It is re-evaluated by Count() and again for every buyer
                // row, and gives the same product order each time.
                var headerProds = from l in lstOutConsolidatedQty
                                  group l by new { l.ProductId, l.ProductName, l.QuantityFormat } into g
                                  orderby g.Key.ProductName
                                  select g;

                //CHECK HOW MANY PRODUCTS REGISTERED THEN CREATE EACH FOR THE COLUMN
                if (headerProds != null)
                {
                    if (headerProds.Count() > 0)
                    {
                        foreach (var product in headerProds)
                        {
                            // The column name is the ProductId, and the product name is used only
                            // as the caption. Cells must therefore be addressed by the id string.
                            DataColumn dc = new DataColumn();
                            //we did no use product name to avoid the same product name but
                            //have diferent quality resulting to inconsistent qty on consolidated panel
                            dc.ColumnName = product.Key.ProductId.ToString();
                            dc.Caption = product.Key.ProductName;
                            dtConsolidated.Columns.Add(dc);
                        }
                    }
                }

                //GROUP BY ACCOUNT
                var itemGroup = (from w in lstOutConsolidatedQty
                                 group w by new { w.AccountName, w.AccountId }).ToList();

                // The groups keep the list's order, so rows come out sorted by account name. Two
                // accounts with the same name still get separate rows because AccountId is part of
                // the key.
                foreach (var item in itemGroup)
                {
                    //BUILD DATA ROW TO STORE EACH COLUMN VALUE
                    var prodDaTableRow = dtConsolidated.NewRow();
                    prodDaTableRow["Buyer Name"] = item.Key.AccountName;

                    //CHECK IF HAS PRODUCT IN THE LIST BY WHERE
                    if (lstOutConsolidatedQty.Where(w => (w.AccountId == item.Key.AccountId))
                                              .Any())
                    {
                        //NOW LOCATE THE PRODUCT QUANTITY TO STORE IN THE BUYER'S DATA

                        //CONSIDER THE TOTAL QTY PER BUYER REGISTERED
                        decimal buyerTotalQty = 0;

                        // Every product column is filled for every buyer. Products the buyer never
                        // bought sum to 0 and show as 0 in that product's format. For example,
                        // with A = 3, B = 2 and C not bought, the cells are 3, 2 and 0, and the
                        // total is 5.
                        foreach (var prd in headerProds)
                        {
                            //GET HEADER ID STORE IT ON THE HEADER COL, WHICH ALSO ON
                            //THE DATA ROW ID
                            var prdQty = (from m in lstOutConsolidatedQty
                                          where (m.AccountId == item.Key.AccountId
                                                && m.ProductId == prd.Key.ProductId)
                                          select m.Quantity).Sum();

                            // Product cells hold strings formatted with the product's
                            // QuantityFormat. The total column gets the raw decimal, which is
                            // converted by the column's string type without that format.
                            prodDaTableRow[prd.Key.ProductId.ToString()] = prdQty.ToString(prd.Key.QuantityFormat);

                            //SUMMATE THE QUANTITIES TO SHOW AT TOTAL QTY COLUMN
                            buyerTotalQty += prdQty;
                        }

                        //STORE THE TOTAL AT THE COLUMN
                        prodDaTableRow["Total Quantity"] = buyerTotalQty;
                    }

                    // The row is added even when the buyer check fails. In that case only the
                    // buyer name is filled in.
                    dtConsolidated.Rows.Add(prodDaTableRow);
                }
                // If there were no sales in the range, the table has only the two fixed columns
                // and no rows.
                return dtConsolidated;
            }
        }
    }
}

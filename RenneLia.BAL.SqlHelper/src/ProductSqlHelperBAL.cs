/*
 * Serves product, batch and stock lookups and bulk field updates by building SQL text and running
 * it through a new SqlHelperDAL on each call. Product lists and batch lists each go through one
 * private reader that adds the business (and year) parameters. Every stock figure comes from two
 * sums over the current year's ProductLedger rows, loose and bulk quantity, combined through the
 * product's UnitConversionRate. The rate-method overload first picks the default batch and then
 * overwrites its rates from a second query. The update methods share one routine that writes every
 * row inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.BAL.SqlHelper
{
    /// <summary>
    /// Product, batch and stock lookups for the voucher screens, and the bulk updates of the
    /// product multi-update screen, read and written with the sql helper. Stock is the sum of the
    /// current year's ProductLedger rows (the year's opening rows included).
    /// </summary>
    public class ProductSqlHelperBAL : SqlHelperDALBase
    {
        /// <summary>
        /// Shared column list for batch reads: the batch is joined to its product, with product
        /// options and both unit names as left joins, so a product without options or units still
        /// returns its batches. The text ends in a space because GetBatches appends WHERE directly
        /// after it.
        /// </summary>
        private const string BatchSelect = "SELECT B.BatchId, B.ProductId, B.ColorId, B.SizeId, B.BatchNumber, B.ExpDate, B.MfgDate, B.PurchaseRate, B.SalesRate, B.MRP, B.PTR, "
            + "B.SalesRateB, B.SalesRateC, B.BulkPurchaseRate, B.BulkSalesRate, B.BarCode, B.IsActive, P.UnitConversionRate, P.SalesTaxPercentage, P.PurTaxPercentage, "
            + "P.DiscountPercentage, P.PurTaxTypeId, P.SalesTaxTypeId, P.HSNCode, P.ProductName, P.Alias, PO.QuantityFormat, PO.EnableSerialNumber, "
            + "PU.UnitName AS PurchaseUnitName, SU.UnitName AS SalesUnitName "
            + "FROM ProductBatch B INNER JOIN Products P ON P.ProductId=B.ProductId "
            + "LEFT JOIN ProductOptions PO ON PO.ProductId=P.ProductId "
            + "LEFT JOIN Units PU ON PU.UnitId=P.PurchaseUnitId "
            + "LEFT JOIN Units SU ON SU.UnitId=P.SalesUnitId ";

        #region Constructors

        public ProductSqlHelperBAL(Guid businessId, Guid yearId)
            : base(businessId, yearId)
        {
        }

        #endregion

        #region Products

        /// <summary>
        /// The product with its options and unit names.
        /// </summary>
        public ProductEntity GetProduct(Guid productId)
        {
            // The full product read is handed to ProductOperationsBAL with this object's user,
            // business and year, and that instance is disposed after the one call.
            using (ProductOperationsBAL productOperationsBAL = new ProductOperationsBAL(UserId, BusinessId, YearId))
            {
                return productOperationsBAL.GetProduct(productId);
            }
        }

        /// <summary>
        /// Active products whose code (searchByProductCode) or name starts with the text, limited
        /// to products allowed in sales or purchase when asked, with their current stock.
        /// </summary>
        public List<ProductSqlHelperEntity> GetActiveProductList(string startWith, bool searchByProductCode, IncludePurchaseSalesProductEnum includeProducts)
        {
            // IncludeSales and IncludePurchase each add one option test. Any other value adds
            // none, so products are listed whatever they allow.
            string condition = includeProducts == IncludePurchaseSalesProductEnum.IncludeSales ? " AND PO.AllowSales=1"
                             : includeProducts == IncludePurchaseSalesProductEnum.IncludePurchase ? " AND PO.AllowPurchase=1"
                             : string.Empty;
            // Passing false here means products are never dropped for lack of stock.
            return GetProductList(startWith, searchByProductCode, condition, false);
        }

        /// <summary>
        /// Active products allowed in sales that have stock, with the stock.
        /// </summary>
        public List<ProductSqlHelperEntity> GetProductWithStockForSales(string startWith, bool searchByProductCode)
        {
            // Only this list asks GetProductList to drop rows whose combined stock is zero or
            // below; the purchase list below keeps them.
            return GetProductList(startWith, searchByProductCode, " AND PO.AllowSales=1", true);
        }

        /// <summary>
        /// Active products allowed in purchase, with their stock.
        /// </summary>
        public List<ProductSqlHelperEntity> GetProductWithStockForPurchase(string startWith, bool searchByProductCode)
        {
            return GetProductList(startWith, searchByProductCode, " AND PO.AllowPurchase=1", false);
        }

        #endregion

        #region Batches

        /// <summary>
        /// The batch of the current business with the given id, or null.
        /// </summary>
        public ProductBatchEntity GetProductBatch(Guid batchId)
        {
            List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "BatchId", DbType = DbType.Guid, Value = batchId });
            // FirstOrDefault gives null when the id matches no batch of this business's products.
            return GetBatches(" AND B.BatchId=@BatchId", lstParameters).FirstOrDefault();
        }

        /// <summary>
        /// The first active batch of the product (by batch number); any batch when none is
        /// active; null when the product has none.
        /// </summary>
        public ProductBatchEntity GetProductDefaultBatch(Guid productId)
        {
            List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "ProductId", DbType = DbType.Guid, Value = productId });
            List<ProductBatchEntity> batches = GetBatches(" AND B.ProductId=@ProductId", lstParameters);
            // Batches arrive ordered by batch number. Example: B1 (inactive) and B2 (active) give
            // B2; if both were inactive, B1 is returned.
            return batches.Where(w => w.IsActive).FirstOrDefault() ?? batches.FirstOrDefault();
        }

        /// <summary>
        /// The default batch with its rates chosen by the rate method: the product master's
        /// batch rates, the last rate of the product in vouchers of this type, the last rate
        /// charged to this party, the highest rate among the product's batches, or zero.
        /// </summary>
        public ProductBatchEntity GetProductDefaultBatch(Guid productId, Guid accountId, VoucherTypeEnum voucherType, ProductRateMethodEnum rateMethod)
        {
            // Without a batch there are no rates to set, so the method returns null before running
            // any rate query.
            ProductBatchEntity batch = GetProductDefaultBatch(productId);
            if (batch == null)
            {
                return null;
            }

            // Purchase and purchase return count as the purchase side. Only the Zero method uses
            // this flag, to choose which pair of rates to clear.
            bool purchaseSide = voucherType == VoucherTypeEnum.Purchase || voucherType == VoucherTypeEnum.PurchaseReturn;
            // A rate method without a case here keeps the rates the default batch was read with.
            switch (rateMethod)
            {
                case ProductRateMethodEnum.Last_Transaction_Of_Product:
                case ProductRateMethodEnum.Last_Transaction_Of_Party:
                    StringBuilder sbQuery = new StringBuilder();
                    // Only the purchase, sales and MRP rates are taken from history; the bulk
                    // rates and all other batch fields stay as read.
                    sbQuery.AppendLine("SELECT L.PurchaseRate, L.SalesRate, L.MRP FROM ProductLedger L");
                    // The history is limited by business, product and voucher type but not by
                    // year, so the last rate may come from an earlier year.
                    sbQuery.AppendLine(" WHERE L.BusinessId=@BusinessId AND L.ProductId=@ProductId AND L.VoucherTypeId=@VoucherTypeId");
                    List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
                    lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
                    lstParameters.Add(new SqlParametersEntity() { ParameterName = "ProductId", DbType = DbType.Guid, Value = productId });
                    lstParameters.Add(new SqlParametersEntity() { ParameterName = "VoucherTypeId", DbType = DbType.Int16, Value = (short)voucherType });
                    if (rateMethod == ProductRateMethodEnum.Last_Transaction_Of_Party)
                    {
                        // For the party method, a product ledger row counts only if an
                        // AccountLedger row of the same transaction names the account.
                        sbQuery.AppendLine(" AND EXISTS (SELECT AL.LedgerId FROM AccountLedger AL WHERE AL.TransactionId=L.TransactionId AND AL.AccountId=@AccountId)");
                        lstParameters.Add(new SqlParametersEntity() { ParameterName = "AccountId", DbType = DbType.Guid, Value = accountId });
                    }
                    // Newest date first and, within a date, the highest serial number, so the
                    // first row read is the product's latest line.
                    sbQuery.AppendLine(" ORDER BY L.ReferenceDated DESC, L.SerialNumber DESC");
                    using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
                    {
                        using (IDataReader dataReader = sqlHelperDAL.GetDataReader(sbQuery.ToString(), lstParameters))
                        {
                            if (dataReader.Read())
                            {
                                // A null rate in that row keeps the batch's own rate for that
                                // field. When no row matches, all three rates stay as read from
                                // the batch.
                                batch.PurchaseRate = GetDecimalWithNull(dataReader, "PurchaseRate") ?? batch.PurchaseRate;
                                batch.SalesRate = GetDecimalWithNull(dataReader, "SalesRate") ?? batch.SalesRate;
                                batch.MRP = GetDecimalWithNull(dataReader, "MRP") ?? batch.MRP;
                            }
                        }
                    }
                    break;
                case ProductRateMethodEnum.Max_Rate:
                    List<SqlParametersEntity> batchParameters = new List<SqlParametersEntity>();
                    batchParameters.Add(new SqlParametersEntity() { ParameterName = "ProductId", DbType = DbType.Guid, Value = productId });
                    // Rates are read again for all of the product's batches, active or not. Each
                    // of the three maxima is taken on its own, so they may come from different
                    // batches. Example: sales rates 40 and 45 with MRPs 50 and 48 give sales 45
                    // and MRP 50.
                    List<ProductBatchEntity> batches = GetBatches(" AND B.ProductId=@ProductId", batchParameters);
                    batch.PurchaseRate = batches.Max(m => m.PurchaseRate);
                    batch.SalesRate = batches.Max(m => m.SalesRate);
                    batch.MRP = batches.Max(m => m.MRP);
                    break;
                case ProductRateMethodEnum.Zero:
                    // Only that side's unit and bulk rates are cleared; the MRP and the other
                    // side's rates stay as read.
                    if (purchaseSide)
                    {
                        batch.PurchaseRate = decimal.Zero;
                        batch.BulkPurchaseRate = decimal.Zero;
                    }
                    else
                    {
                        batch.SalesRate = decimal.Zero;
                        batch.BulkSalesRate = decimal.Zero;
                    }
                    break;
            }
            return batch;
        }

        #endregion

        #region Stock

        /// <summary>
        /// Current stock of the batch (all godowns) in bulk units: bulk quantity plus loose
        /// quantity divided by the product's conversion rate.
        /// </summary>
        public decimal GetBatchCurrentStockInBulk(Guid batchId)
        {
            decimal conversionRatio;
            decimal bulkStock;
            decimal looseStock = GetBatchStock(batchId, null, out bulkStock, out conversionRatio);
            // GetBatchStock never hands back a ratio of zero or less, so the division is defined.
            // Example: bulk 2, loose 6 and ratio 12 give 2 + 6/12 = 2.5 bulk units.
            return bulkStock + (looseStock / conversionRatio);
        }

        /// <summary>
        /// Current stock of the batch in one godown, in bulk units.
        /// </summary>
        public decimal GetBatchCurrentStockInBulk(Guid batchId, Guid godownId)
        {
            decimal conversionRatio;
            decimal bulkStock;
            decimal looseStock = GetBatchStock(batchId, godownId, out bulkStock, out conversionRatio);
            // Same as the overload above, except that the sums count only ledger rows of the given
            // godown.
            return bulkStock + (looseStock / conversionRatio);
        }

        /// <summary>
        /// Current stock of the batch in one godown in loose units (bulk quantity times the
        /// conversion ratio plus the loose quantity); the ratio is handed back.
        /// </summary>
        public decimal GetBatchTotalStock(Guid batchId, Guid godownId, out decimal conversionRatio)
        {
            decimal bulkStock;
            decimal looseStock = GetBatchStock(batchId, godownId, out bulkStock, out conversionRatio);
            // Example: bulk 2, loose 6 and ratio 12 give 2 × 12 + 6 = 30 loose units, with 12
            // handed back through the out parameter.
            return (bulkStock * conversionRatio) + looseStock;
        }

        #endregion

        #region Multiple update

        /// <summary>
        /// One row per batch of the group's products, with the batch's opening of the current
        /// year (godown, quantity, value) and the product's tax rates.
        /// </summary>
        public List<ProductMultipleUpdateEntity> GetProductMultipleUpdateEntity(Guid groupId)
        {
            var lstProducts = new List<ProductMultipleUpdateEntity>();
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendLine("SELECT P.ProductId, B.BatchId, P.GroupId, BO.GodownId, P.ProductName, PG.GroupName, G.GodownName, B.BatchNumber, B.BarCode, BO.Deal, B.ExpDate,");
            sbQuery.AppendLine(" BO.OpeningDate, B.PurchaseRate, B.SalesRate, B.MRP, BO.OpeningQuantity, BO.Amount, P.PurTaxPercentage, P.SalesTaxPercentage");
            // Both joins are inner joins, so a product is listed only if it has at least one batch
            // and a matching product group row.
            sbQuery.AppendLine(" FROM Products P INNER JOIN ProductBatch B ON B.ProductId=P.ProductId");
            sbQuery.AppendLine(" INNER JOIN ProductGroups PG ON PG.GroupId=P.GroupId");
            // The opening is a left join on the current year. A batch without an opening that year
            // still appears with null opening columns, and a batch with openings in several
            // godowns appears once for each.
            sbQuery.AppendLine(" LEFT JOIN ProductBatchOpening BO ON BO.BatchId=B.BatchId AND BO.YearId=@YearId");
            sbQuery.AppendLine(" LEFT JOIN Godowns G ON G.GodownId=BO.GodownId");
            // Products are filtered by business and group only, so inactive products and batches
            // are included.
            sbQuery.AppendLine(" WHERE P.BusinessId=@BusinessId AND P.GroupId=@GroupId");
            sbQuery.AppendLine(" ORDER BY P.ProductName, B.BatchNumber");

            List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "YearId", DbType = DbType.Guid, Value = YearId });
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "GroupId", DbType = DbType.Guid, Value = groupId });

            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                using (IDataReader dataReader = sqlHelperDAL.GetDataReader(sbQuery.ToString(), lstParameters))
                {
                    while (dataReader.Read())
                    {
                        lstProducts.Add(new ProductMultipleUpdateEntity()
                        {
                            ProductId = GetGuidValue(dataReader, "ProductId"),
                            BatchId = GetGuidValue(dataReader, "BatchId"),
                            GroupId = GetGuidValue(dataReader, "GroupId"),
                            GodownId = GetGuidValue(dataReader, "GodownId"),
                            ProductName = GetStringValue(dataReader, "ProductName"),
                            GroupName = GetStringValue(dataReader, "GroupName"),
                            GodownName = GetStringValue(dataReader, "GodownName"),
                            BatchNumber = GetStringValue(dataReader, "BatchNumber"),
                            Barcode = GetStringValue(dataReader, "BarCode"),
                            Deal = GetStringValue(dataReader, "Deal"),
                            ExpDate = GetDateTimeWithNull(dataReader, "ExpDate"),
                            OpeningDate = GetDateTimeWithNull(dataReader, "OpeningDate"),
                            PurchaseRate = GetDecimalValue(dataReader, "PurchaseRate"),
                            SalesRate = GetDecimalValue(dataReader, "SalesRate"),
                            MRP = GetDecimalValue(dataReader, "MRP"),
                            OpeningStock = GetDecimalValue(dataReader, "OpeningQuantity"),
                            OpeningValue = GetDecimalValue(dataReader, "Amount"),
                            PurchaseTaxPercentage = GetDecimalValue(dataReader, "PurTaxPercentage"),
                            SalesTaxPercentage = GetDecimalValue(dataReader, "SalesTaxPercentage")
                        });
                    }
                }
            }
            return lstProducts;
        }

        /// <summary>
        /// Saves each batch's sales rate.
        /// </summary>
        public void UpdateSalesPrice(List<ProductMultipleUpdateEntity> products)
        {
            // ExecuteForEach runs this statement once per list entry, keyed by BatchId, inside one
            // transaction.
            ExecuteForEach(products, "UPDATE ProductBatch SET SalesRate=@Value WHERE BatchId=@Id",
                           p => p.BatchId, p => p.SalesRate, DbType.Decimal);
        }

        /// <summary>
        /// Saves each batch's barcode.
        /// </summary>
        public void UpdateBarcode(List<ProductMultipleUpdateEntity> products)
        {
            // Barcodes are sent as strings, and a null barcode sets the column to NULL.
            ExecuteForEach(products, "UPDATE ProductBatch SET BarCode=@Value WHERE BatchId=@Id",
                           p => p.BatchId, p => p.Barcode, DbType.String);
        }

        /// <summary>
        /// Saves each product's sales tax percentage.
        /// </summary>
        public void UpdateSalesTax(List<ProductMultipleUpdateEntity> products)
        {
            // Keyed by ProductId, so when several batch rows of one product are in the list, the
            // product is updated once per row and the last row's percentage is what remains.
            ExecuteForEach(products, "UPDATE Products SET SalesTaxPercentage=@Value WHERE ProductId=@Id AND BusinessId=@BusinessId",
                           p => p.ProductId, p => p.SalesTaxPercentage, DbType.Decimal);
        }

        /// <summary>
        /// Saves each product's purchase tax percentage.
        /// </summary>
        public void UpdatePurchaseTax(List<ProductMultipleUpdateEntity> products)
        {
            // Same product-keyed pattern as the sales tax update, applied to the purchase
            // percentage.
            ExecuteForEach(products, "UPDATE Products SET PurTaxPercentage=@Value WHERE ProductId=@Id AND BusinessId=@BusinessId",
                           p => p.ProductId, p => p.PurchaseTaxPercentage, DbType.Decimal);
        }

        #endregion

        #region Private methods

        private List<ProductSqlHelperEntity> GetProductList(string startWith, bool searchByProductCode, string condition, bool onlyWithStock)
        {
            var lstProducts = new List<ProductSqlHelperEntity>();
            // The search column is one of two fixed names; the typed text reaches the query only
            // as the StartWith parameter.
            string searchColumn = searchByProductCode ? "P.Alias" : "P.ProductName";
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendLine("SELECT P.ProductId, P.ProductName, P.Alias, P.UnitConversionRate, U.UnitName, PU.UnitName AS PUnitName,");
            // Both sums run per product over all its batches and godowns in the current year. The
            // loose and bulk totals are kept apart here and combined while reading.
            sbQuery.AppendLine(" (SELECT SUM(L.InwardQuantity - L.OutwardQuantity) FROM ProductLedger L WHERE L.ProductId=P.ProductId AND L.YearId=@YearId) AS Stock,");
            sbQuery.AppendLine(" (SELECT SUM(L.BulkInwardQuantity - L.BulkOutwardQuantity) FROM ProductLedger L WHERE L.ProductId=P.ProductId AND L.YearId=@YearId) AS BulkStock");
            sbQuery.AppendLine(" FROM Products P LEFT JOIN ProductOptions PO ON PO.ProductId=P.ProductId");
            sbQuery.AppendLine(" LEFT JOIN Units U ON U.UnitId=P.SalesUnitId");
            sbQuery.AppendLine(" LEFT JOIN Units PU ON PU.UnitId=P.PurchaseUnitId");
            // Only active products of the current business are listed, matched by prefix: the text
            // ab becomes the pattern ab%.
            sbQuery.AppendLine(" WHERE P.BusinessId=@BusinessId AND P.IsActive=1 AND " + searchColumn + " LIKE @StartWith" + condition);
            sbQuery.AppendLine(" ORDER BY " + searchColumn);

            List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "YearId", DbType = DbType.Guid, Value = YearId });
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "StartWith", DbType = DbType.String, Value = (startWith ?? string.Empty) + "%" });

            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                using (IDataReader dataReader = sqlHelperDAL.GetDataReader(sbQuery.ToString(), lstParameters))
                {
                    while (dataReader.Read())
                    {
                        decimal conversionRatio = GetDecimalValue(dataReader, "UnitConversionRate");
                        // Loose stock plus bulk stock converted to loose units, with a missing or
                        // non-positive ratio taken as 1. Example: bulk 2, ratio 12 and loose 5
                        // give 29; with a ratio of 0 the same rows give 7.
                        decimal stock = (GetDecimalValue(dataReader, "BulkStock") * (conversionRatio > 0 ? conversionRatio : 1)) + GetDecimalValue(dataReader, "Stock");
                        // The stock filter is applied while reading, after the query has run, so
                        // rows without stock are still fetched from the database.
                        if (onlyWithStock && stock <= 0)
                        {
                            continue;
                        }
                        // UnitName and SUnitName both take the sales unit, and PUnitName takes the
                        // purchase unit.
                        lstProducts.Add(new ProductSqlHelperEntity()
                        {
                            ProductId = GetGuidValue(dataReader, "ProductId"),
                            ProductName = GetStringValue(dataReader, "ProductName"),
                            Alias = GetStringValue(dataReader, "Alias"),
                            BalanceStock = stock,
                            UnitName = GetStringValue(dataReader, "UnitName"),
                            PUnitName = GetStringValue(dataReader, "PUnitName"),
                            SUnitName = GetStringValue(dataReader, "UnitName")
                        });
                    }
                }
            }
            return lstProducts;
        }

        private List<ProductBatchEntity> GetBatches(string condition, List<SqlParametersEntity> lstParameters)
        {
            var lstBatches = new List<ProductBatchEntity>();
            // BusinessId is added to the caller's list, so every call must pass a new list;
            // reusing one would add the parameter twice.
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
            // Example: the condition ' AND B.ProductId=@ProductId' gives BatchSelect followed by
            // 'WHERE P.BusinessId=@BusinessId AND B.ProductId=@ProductId ORDER BY B.BatchNumber'.
            string query = BatchSelect + "WHERE P.BusinessId=@BusinessId" + condition + " ORDER BY B.BatchNumber";

            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                using (IDataReader dataReader = sqlHelperDAL.GetDataReader(query, lstParameters))
                {
                    while (dataReader.Read())
                    {
                        lstBatches.Add(new ProductBatchEntity()
                        {
                            BatchId = GetGuidValue(dataReader, "BatchId"),
                            ProductId = GetGuidValue(dataReader, "ProductId"),
                            ColorId = GetGuidWithNull(dataReader, "ColorId"),
                            SizeId = GetGuidWithNull(dataReader, "SizeId"),
                            BatchNumber = GetStringValue(dataReader, "BatchNumber"),
                            ExpDate = GetDateTimeWithNull(dataReader, "ExpDate"),
                            MfgDate = GetDateTimeWithNull(dataReader, "MfgDate"),
                            PurchaseRate = GetDecimalValue(dataReader, "PurchaseRate"),
                            SalesRate = GetDecimalValue(dataReader, "SalesRate"),
                            MRP = GetDecimalValue(dataReader, "MRP"),
                            PTR = GetDecimalValue(dataReader, "PTR"),
                            SalesRateB = GetDecimalWithNull(dataReader, "SalesRateB"),
                            SalesRateC = GetDecimalWithNull(dataReader, "SalesRateC"),
                            BulkPurchaseRate = GetDecimalValue(dataReader, "BulkPurchaseRate"),
                            BulkSalesRate = GetDecimalValue(dataReader, "BulkSalesRate"),
                            BarCode = GetStringValue(dataReader, "BarCode"),
                            IsActive = GetBooleanValue(dataReader, "IsActive"),
                            UnitConversionRate = GetDecimalValue(dataReader, "UnitConversionRate"),
                            SalesTaxPercentage = GetDecimalValue(dataReader, "SalesTaxPercentage"),
                            PurchaseTaxPercentage = GetDecimalValue(dataReader, "PurTaxPercentage"),
                            DiscountPercentage = GetDecimalValue(dataReader, "DiscountPercentage"),
                            PurchaseTaxTypeId = GetShortValue(dataReader, "PurTaxTypeId"),
                            SalesTaxTypeId = GetShortValue(dataReader, "SalesTaxTypeId"),
                            HSNCode = GetStringValue(dataReader, "HSNCode"),
                            ProductName = GetStringValue(dataReader, "ProductName"),
                            Alias = GetStringValue(dataReader, "Alias"),
                            QuantityFormat = GetStringValue(dataReader, "QuantityFormat"),
                            EnableSerialNumber = GetBooleanValue(dataReader, "EnableSerialNumber"),
                            PurchaseUnitName = GetStringValue(dataReader, "PurchaseUnitName"),
                            SalesUnitName = GetStringValue(dataReader, "SalesUnitName")
                        });
                    }
                }
            }
            return lstBatches;
        }

        /// <summary>
        /// Sums the batch's current year ledger: returns the loose quantity and hands back the
        /// bulk quantity and the product's conversion ratio (1 when not set).
        /// </summary>
        private decimal GetBatchStock(Guid batchId, Guid? godownId, out decimal bulkStock, out decimal conversionRatio)
        {
            StringBuilder sbQuery = new StringBuilder();
            // The godown filter is added to both sums, together with its parameter below; without
            // a godown, every godown of the batch is counted.
            sbQuery.AppendLine("SELECT (SELECT SUM(L.InwardQuantity - L.OutwardQuantity) FROM ProductLedger L WHERE L.BatchId=@BatchId AND L.YearId=@YearId AND L.BusinessId=@BusinessId" + (godownId.HasValue ? " AND L.GodownId=@GodownId" : string.Empty) + ") AS Stock,");
            sbQuery.AppendLine(" (SELECT SUM(L.BulkInwardQuantity - L.BulkOutwardQuantity) FROM ProductLedger L WHERE L.BatchId=@BatchId AND L.YearId=@YearId AND L.BusinessId=@BusinessId" + (godownId.HasValue ? " AND L.GodownId=@GodownId" : string.Empty) + ") AS BulkStock,");
            // The outer select reads the product's ratio through the batch. If the batch id is
            // unknown, no row comes back and the defaults set below are returned.
            sbQuery.AppendLine(" P.UnitConversionRate FROM ProductBatch B INNER JOIN Products P ON P.ProductId=B.ProductId WHERE B.BatchId=@BatchId");

            List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "YearId", DbType = DbType.Guid, Value = YearId });
            lstParameters.Add(new SqlParametersEntity() { ParameterName = "BatchId", DbType = DbType.Guid, Value = batchId });
            if (godownId.HasValue)
            {
                lstParameters.Add(new SqlParametersEntity() { ParameterName = "GodownId", DbType = DbType.Guid, Value = godownId.Value });
            }

            // Defaults for an unknown batch: zero loose and bulk stock and a ratio of 1.
            decimal looseStock = decimal.Zero;
            bulkStock = decimal.Zero;
            conversionRatio = 1;
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                using (IDataReader dataReader = sqlHelperDAL.GetDataReader(sbQuery.ToString(), lstParameters))
                {
                    if (dataReader.Read())
                    {
                        looseStock = GetDecimalValue(dataReader, "Stock");
                        bulkStock = GetDecimalValue(dataReader, "BulkStock");
                        decimal ratio = GetDecimalValue(dataReader, "UnitConversionRate");
                        // A ratio of zero or below is replaced by 1 so the callers can divide by
                        // it.
                        conversionRatio = ratio > 0 ? ratio : 1;
                    }
                }
            }
            return looseStock;
        }

        /// <summary>
        /// Generic over the value type, so one routine serves decimal and string columns. The id
        /// selector picks BatchId or ProductId to match the statement's WHERE clause.
        /// </summary>
        private void ExecuteForEach<TValue>(List<ProductMultipleUpdateEntity> products, string query, Func<ProductMultipleUpdateEntity, Guid> id,
                                            Func<ProductMultipleUpdateEntity, TValue> value, DbType valueType)
        {
            // Null or empty input returns without opening a connection or a transaction.
            if (products == null || products.Count == 0)
            {
                return;
            }
            using (SqlHelperDAL sqlHelperDAL = new SqlHelperDAL())
            {
                try
                {
                    // All rows are written in one transaction: if any update throws, the catch
                    // rolls back every row already written and rethrows the original exception.
                    sqlHelperDAL.BeginTransaction();
                    foreach (ProductMultipleUpdateEntity product in products)
                    {
                        List<SqlParametersEntity> lstParameters = new List<SqlParametersEntity>();
                        lstParameters.Add(new SqlParametersEntity() { ParameterName = "Id", DbType = DbType.Guid, Value = id(product) });
                        // A null value is sent as DBNull, so the column is set to NULL. BusinessId
                        // is always added, even when the statement, like the batch updates, does
                        // not use it.
                        lstParameters.Add(new SqlParametersEntity() { ParameterName = "Value", DbType = valueType, Value = (object)value(product) ?? DBNull.Value });
                        lstParameters.Add(new SqlParametersEntity() { ParameterName = "BusinessId", DbType = DbType.Guid, Value = BusinessId });
                        sqlHelperDAL.ExecuteNoneQuery(query, lstParameters, false);
                    }
                    sqlHelperDAL.CommitTransaction();
                }
                catch
                {
                    sqlHelperDAL.RollbackTransaction();
                    throw;
                }
            }
        }

        #endregion
    }
}

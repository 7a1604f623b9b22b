using RenneLia.BusinessLayer;
using RenneLia.DAL.GistData;
using System;
using System.Collections.Generic;
using System.Linq;
using FastMapper;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.MastersDataContract;
using System.Reflection;
using RenneLia.Common.DeleteOperations;
using RenneLia.BAL.CommonOperations;
using System.Globalization;
using RenneLia.CommonEntities;
using System.Collections.ObjectModel;

namespace RenneLia.BAL.Master.ProductBAL
{
    /// <summary>
    /// ProductConfiguration Operations
    /// </summary>
    public partial class ProductOperationsBAL : BaseClass
    {
        /// <summary>
        /// This is the narration used for both the account ledger entry and the product ledger
        /// entry of opening stock.
        /// </summary>
        private const string OpeningNarration = "Opening";

        #region constructors

        /// <summary>
        /// ProductOperationsBAL constructor with parameters
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <param name="businessId">Selected business Id</param>
        /// <param name="yearId">year Id</param>
        public ProductOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
            // No codes available
        }

        /// <summary>
        /// ProductBal constructor with parameters
        /// </summary>
        /// <param name="dataEntity">Gist Entity</param>
        /// <param name="userId">User Id</param>
        /// <param name="businessId">Selected business Id</param>
        /// <param name="yearId">year Id</param>
        public ProductOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
            // No codes available
        }

        #endregion constructors

        #region SaveProductConfigurations

        /// <summary>
        /// Save the Product Configurations
        /// </summary>
        /// <param name="batchAllowed">Batch Allowed or not</param>
        /// <param name="expiryDateAllowed">Expiry date allowed or not</param>
        /// <param name="colorAllowed">Color Allowd or not</param>
        /// <param name="sizeAllowed">Size Allowed or not</param>
        /// <param name="batchCaption">Batch Caption</param>
        /// <param name="warnOnExpireProductPurSales">Warning for Expire Product Purchase Sales or not</param>
        /// <param name="searchByProductCode">Search by Product Code or Not</param>
        /// <param name="allowDeal">Allow Deal or not</param>
        /// <param name="showMfd">Show Mfd or not</param>
        /// <param name="showWarrantyDate">Show warranty date or not</param>
        /// <param name="allowNegativeStock">Allow Negative Stock or not</param>
        /// <param name="multipleSalesRate">Multiple Sales Rate or not</param>
        /// <param name="allowMultipleAlias">Allow Multiple Alias or not</param>
        /// <param name="showMinimumQuantity">Show Minimum Quantity or not</param>
        /// <param name="showReOrderLevel">Show Reorder Level or not</param>
        /// <param name="showAllowPurSales">Show Allow Pur Sales or not</param>
        public void SaveProductConfigurations(bool batchAllowed, bool expiryDateAllowed, bool colorAllowed,
                                                   bool sizeAllowed, string batchCaption, bool warnOnExpireProductPurSales, bool searchByProductCode, bool allowDeal,
                                                   bool showMfd, bool showWarrantyDate, bool allowNegativeStock, bool multipleSalesRate,
                                                   bool allowMultipleAlias, bool showMinimumQuantity, bool showReOrderLevel, bool showAllowPurSales)
        {
            // There is at most one configuration row per business, and SingleOrDefault throws if
            // there are two. The row is created the first time settings are saved.
            ProductConfiguration addPC = DataEntity.ProductConfigurations.Where(w => w.BusinessId == BusinessId).SingleOrDefault();
            if (addPC == null)
            {
                addPC = new ProductConfiguration();
                addPC.BusinessId = BusinessId;
                DataEntity.ProductConfigurations.Add(addPC);
            }
            addPC.BatchAllowed = batchAllowed;
            addPC.ExpiryDateAllowed = expiryDateAllowed;
            addPC.ColorAllowed = colorAllowed;
            addPC.SizeAllowed = sizeAllowed;
            addPC.BatchCaption = batchCaption;
            addPC.WarnOnExpireSalesPurchase = warnOnExpireProductPurSales;
            addPC.SearchByProductCode = searchByProductCode;
            addPC.AllowDeal = allowDeal;
            addPC.ShowMfd = showMfd;
            addPC.ShowWarranty = showWarrantyDate;
            addPC.AllowNegativeStock = allowNegativeStock;
            addPC.MultipleSalesRate = multipleSalesRate;
            addPC.AllowMultipleAlias = allowMultipleAlias;
            addPC.ShowMinimumQuantity = showMinimumQuantity;
            addPC.ShowReOrderLevel = showReOrderLevel;
            addPC.ShowAllowPurSales = showAllowPurSales;
            SaveChanges(MethodBase.GetCurrentMethod());
        }
        #endregion SaveProductConfigurations

        #region GetProductConfigurations

        /// <summary>
        /// Get the Product Configurations Entity
        /// </summary>
        /// <returns>Product Configurations Entity</returns>
        public ProductConfigurationEntity GetProductConfigurations()
        {
            // This returns the adapted result of null when the business has no configuration row
            // yet.
            return TypeAdapter.Adapt<ProductConfiguration, ProductConfigurationEntity>(
                DataEntity.ProductConfigurations.Where(w => w.BusinessId == BusinessId).SingleOrDefault());
        }

        #endregion GetProductConfigurations

        #region AddUpdateProduct

        /// <summary>
        /// Gets the quantity format
        /// </summary>
        /// <param name="quantityDecimalPlaces">quantityDecimalPlaces</param>
        /// <returns>The quantity format</returns>
        private string QuantityFormat(short quantityDecimalPlaces)
        {
            // The format has as many zeros after the point as there are decimal places, up to 5.
            // For example, 3 gives "0.000". Values outside 0 to 5 fall back to a whole-number
            // format.
            string quantityFormat = "0";
            switch (quantityDecimalPlaces)
            {
                case 0:
                    quantityFormat = "0";
                    break;
                case 1:
                    quantityFormat = "0.0";
                    break;
                case 2:
                    quantityFormat = "0.00";
                    break;
                case 3:
                    quantityFormat = "0.000";
                    break;
                case 4:
                    quantityFormat = "0.0000";
                    break;
                case 5:
                    quantityFormat = "0.00000";
                    break;
                default:
                    quantityFormat = "0";
                    break;
            }
            return quantityFormat;
        }

        /// <summary>
        /// To Add Update Product
        /// </summary>
        /// <param name="productId">Id of the Product to be Updated</param>
        /// <param name="productName"> Name of the Product</param>
        /// <param name="alias">Alias</param>
        /// <param name="categoryId">Category Id</param>
        /// <param name="purchaseUnitId">Purchase Unit Id</param>
        /// <param name="salesUnitId">Sales Unit Id</param>
        /// <param name="mfdId">Manufacturer Id</param>
        /// <param name="groupId">Group Id</param>
        /// <param name="description">Description</param>
        /// <param name="compositions">Compositions</param>
        /// <param name="minStock">Minimum Stock</param>
        /// <param name="reorderLevel">Reorder Level</param>
        /// <param name="isActive">IsActive</param>
        /// <param name="mantainStock">Wheather to mantain Stock</param>
        /// <param name="discountAccountId">The discount account id</param>
        /// <param name="salesTaxId">Sales Tax Id</param>
        /// <param name="purchaseTaxId">Purchase Tax Id</param>
        /// <param name="salesDiscount">Discount for product for sales discount</param>
        /// <param name="purTaxPercentage">Purchase tax percentage</param>
        /// <param name="salesTaxPercentage">Sales tax percentage</param>
        /// <param name="maintainBatch">Maintain Batch or not</param>
        /// <param name="showExpiry">Show expiry date or not</param>
        /// <param name="maintainColor">Maintain Color or not</param>
        /// <param name="maintainSize">Maintain Size or not</param>
        /// <param name="rackWiseStock">Wheather to mantain the Rack wise Stock</param>
        /// <param name="unitConversionRate">Unit conversion rate</param>
        /// <param name="purTaxTypeId">The purchase tax type Id</param>
        /// <param name="salesTaxTypeId">The sales tax type Id</param>
        /// <param name="quantityDecimalPlaces">The quantity decimal places</param>
        /// <param name="allowPurchase">Allow purchase or not</param>
        /// <param name="allowSales">Allow sales or not</param>
        /// <param name="openingValue">The opening stock value</param>
        /// <param name="warrantyTypeId">Warranty type id</param>
        /// <param name="excisePer">The Excise Percentage</param>
        /// <param name="exciseCess1Per">The Excise Cess 1 Percentage</param>
        /// <param name="exciseCess2Per">The Excise Cess 2 Percentage</param>
        /// <param name="productOpening">The product opening</param>
        /// <param name="openingDate">The opening date</param>
        /// <param name="lstProductAlias">The Product Alias</param>
        /// <returns>Product Id of the Saved Product</returns>
        public Guid AddUpdateProduct(Guid productId, string productName, string alias, Guid? categoryId, Guid? purchaseUnitId,
            Guid? salesUnitId, Guid? mfdId, Guid groupId, string description, string compositions,
            decimal minStock, decimal reorderLevel, bool isActive, bool mantainStock, Guid? discountAccountId,
            Guid? salesTaxId, Guid? purchaseTaxId, decimal salesDiscount, decimal purTaxPercentage,
            decimal salesTaxPercentage, bool maintainBatch, bool showExpiry, bool maintainColor, bool maintainSize,
            bool rackWiseStock, decimal unitConversionRate, short? purTaxTypeId, short? salesTaxTypeId,
            short quantityDecimalPlaces, bool allowPurchase, bool allowSales, decimal openingValue, short? warrantyTypeId,
            decimal excisePer, decimal exciseCess1Per, decimal exciseCess2Per, ProductOpeningEntity productOpening,
            DateTime openingDate, List<ProductAliasEntity> lstProductAlias)
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new Exception("Empty product name");
            }

            // The duplicate check is given productId so that the product being edited does not
            // clash with its own name.
            if (IsDuplicateProductName(productId, productName))
            {
                throw new Exception("Duplicate product name");
            }
            // This is read before the product is known to exist. For a new product it is replaced
            // below, and for an existing product whose option row is missing, po stays null and
            // the assignments to po fail.
            ProductOption po = DataEntity.ProductOptions.Where(w => w.ProductId == productId).FirstOrDefault();
            Product addProduct = null;
            if (productId != Guid.Empty)
            {
                addProduct = DataEntity.Products.Where(w => w.ProductId == productId && w.BusinessId == BusinessId).SingleOrDefault();
            }
            // An unknown or foreign id is treated like an empty id: a new product is created under
            // a new id, and that new id is what gets returned.
            if (addProduct == null || productId == Guid.Empty)
            {
                productId = Guid.NewGuid();
                addProduct = new Product();
                addProduct.ProductId = productId;
                addProduct.BusinessId = BusinessId;
                addProduct.CreatedBy = UserId;
                addProduct.CreatedOn = DateTime.Now;
                // The new code serial is one above the current maximum. Two saves at the same time
                // could read the same maximum.
                addProduct.PCodeSerial = this.GetMaxProductCodeSerial() + 1;
                DataEntity.Products.Add(addProduct);
                po = new ProductOption();
                po.ProductId = productId;
                DataEntity.ProductOptions.Add(po);
            }
            else
            {
                addProduct.UpdatedBy = UserId;
                addProduct.UpdatedOn = DateTime.Now;
            }
            // An empty alias defaults to "P-" followed by the serial, for example "P-42" for
            // serial 42.
            addProduct.Alias = string.IsNullOrEmpty(alias) ? string.Format("P-{0}", addProduct.PCodeSerial) : alias;
            addProduct.Compositions = compositions;
            addProduct.Description = description;
            addProduct.GroupId = groupId;
            addProduct.IsActive = isActive;
            addProduct.ManufacturerId = mfdId;
            addProduct.MinStock = minStock;
            addProduct.ProductName = productName;
            addProduct.PurchaseUnitId = purchaseUnitId;
            addProduct.SalesUnitId = salesUnitId;
            addProduct.ReOrderLevel = reorderLevel;
            addProduct.MantainStock = mantainStock;
            addProduct.DiscountAccountId = discountAccountId;
            addProduct.DiscountPercentage = salesDiscount;
            // A null sales tax id leaves the stored value unchanged rather than clearing it.
            if (salesTaxId.HasValue)
                addProduct.SalesTaxId = salesTaxId;
            addProduct.CategoryId = categoryId;
            addProduct.SalesTaxPercentage = salesTaxPercentage;
            addProduct.PurTaxPercentage = purTaxPercentage;
            // Null tax type ids likewise keep the existing values.
            if (purTaxTypeId.HasValue && purTaxTypeId.HasValue)
                addProduct.PurTaxTypeId = purTaxTypeId.Value;
            if (salesTaxTypeId.HasValue && salesTaxTypeId.HasValue)
                addProduct.SalesTaxTypeId = salesTaxTypeId.Value;
            addProduct.UnitConversionRate = unitConversionRate;
            addProduct.ExciseTaxPercentage = excisePer;
            addProduct.EduCessPercentage = exciseCess1Per;
            addProduct.EduCess2Percentage = exciseCess2Per;
            po.MaintainBatch = maintainBatch;
            po.MaintainColor = maintainColor;
            po.MaintainSize = maintainSize;
            po.RackWiseStock = rackWiseStock;
            po.ShowExpiry = showExpiry;
            po.QuantityDecimalPlaces = quantityDecimalPlaces;
            po.QuantityFormat = this.QuantityFormat(quantityDecimalPlaces);
            po.AllowPurchase = allowPurchase;
            po.AllowSales = allowSales;
            po.WarrantyTypeId = warrantyTypeId;
            // Aliases, the opening stock and the ledger entry are all staged first and then
            // committed together by the SaveChanges below.
            this.AddUpdateProductAlias(addProduct, lstProductAlias);
            SaveProductOpening(productId, productOpening);
            AddUpdateProductOpeningBalanceToAccountLedger(productId, addProduct.ProductName, openingValue, openingDate);
            SaveChanges(MethodBase.GetCurrentMethod());
            return productId;
        }

        /// <summary>
        /// Add Update Product Alias
        /// </summary>
        /// <param name="product">The product</param>
        /// <param name="lstProductAlias">The product alias</param>
        private void AddUpdateProductAlias(Product product, List<ProductAliasEntity> lstProductAlias)
        {
            if (product.ProductAlias != null && lstProductAlias != null)
            {
                // Stored aliases whose ids are not in the incoming list are deleted. A null list
                // leaves the stored aliases untouched.
                List<ProductAlia> lstProductAliasToDelete = product.ProductAlias.Where(w => !lstProductAlias.Select(s => s.Id).Contains(w.Id)).ToList();
                if (lstProductAliasToDelete != null)
                {
                    foreach (ProductAlia item in lstProductAliasToDelete)
                    {
                        DataEntity.ProductAlias.Remove(item);
                    }
                }
            }
            if (lstProductAlias != null)
            {
                ProductAlia productToModify = null;
                foreach (ProductAliasEntity item in lstProductAlias)
                {
                    productToModify = null;
                    if (item.Id != Guid.Empty)
                    {
                        // An id that is not found among this product's aliases falls through, and
                        // a new alias is added under a new id.
                        productToModify = product.ProductAlias.Where(w => w.Id == item.Id).SingleOrDefault();
                    }
                    if (productToModify == null)
                    {
                        productToModify = new ProductAlia() { Id = Guid.NewGuid(), BusinessId = BusinessId, ProductId = product.ProductId };
                        DataEntity.ProductAlias.Add(productToModify);
                    }
                    productToModify.Alias = item.Alias;
                }
            }
        }

        /// <summary>
        /// Add Update Product Opening Balance To Account Ledger
        /// </summary>
        /// <param name="productId">The product Id</param>
        /// <param name="productName">The product name</param>
        /// <param name="openingAmount">The opening amount</param>
        /// <param name="openingDate">The opening date</param>
        public void AddUpdateProductOpeningBalanceToAccountLedger(Guid productId, string productName, decimal openingAmount, DateTime openingDate)
        {
            // The opening stock account is found by its system defined id. FirstOrDefault followed
            // by .AccountId throws if no such account exists, so every business database must have
            // one.
            Guid accountId = (from s in this.DataEntity.Accounts where s.SystemDefinedId == (int)SystemDefinedAccount.OpeningStock select s).FirstOrDefault().AccountId;
            string referenceNumber = Convert.ToString(accountId, CultureInfo.CurrentCulture);
            AccountLedger addLedger;
            AccountLedgerOperationsBAL operationBAL = new AccountLedgerOperationsBAL(this.DataEntity, this.UserId, this.BusinessId, this.YearId);
            AccountLedgerCustomEntity newLedgerCustomEntity = new AccountLedgerCustomEntity();
            newLedgerCustomEntity.BusinessId = this.BusinessId;
            newLedgerCustomEntity.CreatedBy = this.UserId;
            newLedgerCustomEntity.CreatedOn = DateTime.Now;
            newLedgerCustomEntity.IsEstimateEntry = false;
            newLedgerCustomEntity.Narration = string.Format("{0} of {1}", OpeningNarration, productName);
            newLedgerCustomEntity.ReferenceNumber = Convert.ToString(productId, CultureInfo.CurrentCulture);
            newLedgerCustomEntity.VoucherNumber = Convert.ToString(productId, CultureInfo.CurrentCulture);
            newLedgerCustomEntity.TransactionDate = openingDate;
            newLedgerCustomEntity.TransactionId = productId;
            newLedgerCustomEntity.VoucherTypeId = (short)VoucherType.Product;
            newLedgerCustomEntity.YearId = this.YearId;
            newLedgerCustomEntity.LedgerAmount = new List<AccountLedgerAmountCustomEntity>();
            // An earlier opening entry for this product is found by its reference number, which is
            // the product id as text, within the opening stock account's non-estimate Product
            // vouchers. Reusing its LedgerId updates that entry instead of adding a second one.
            addLedger = (from p in DataEntity.AccountLedgers where p.AccountId == accountId && p.ReferenceNumber == newLedgerCustomEntity.ReferenceNumber
                                 && p.IsEstimateEntry == false && p.VoucherTypeId == (short)VoucherType.Product select p).FirstOrDefault();
            AccountLedgerAmountCustomEntity addAmount = new AccountLedgerAmountCustomEntity();
            addAmount.AccountId = accountId;
            // The account and the particular account are the same, so the opening value is a
            // single debit in the opening stock account. It is written even when openingAmount is
            // zero.
            addAmount.ParticularAccountId = accountId;
            addAmount.Amount = openingAmount;
            addAmount.AmountType = AmountTypeEnum.Debit;
            addAmount.Narration = newLedgerCustomEntity.Narration;
            if (addLedger != null)
            {
                addAmount.LedgerId = addLedger.LedgerId;
            }
            newLedgerCustomEntity.IsOpeningBalance = true;
            newLedgerCustomEntity.LedgerAmount.Add(addAmount);
            operationBAL.AddUpdateLedgerEntry(newLedgerCustomEntity);
        }

        #endregion AddUpdateProduct

        #region AddUpdateBatch

        /// <summary>
        /// To Add or update Batch
        /// </summary>
        /// <param name="productId">The Product Id</param>
        /// <param name="batchId">The batch Id</param>
        /// <param name="batchNumber">The batch number</param>
        /// <param name="expDate">The exp date</param>
        /// <param name="mfgDate">Mfd Date</param>
        /// <param name="colorId">The Color Id</param>
        /// <param name="sizeId">The Size Id</param>
        /// <param name="purRate">The purchase rate</param>
        /// <param name="salesRate">The sales rate</param>
        /// <param name="salesRateB">The sales rate B</param>
        /// <param name="salesRateC">The Sales Rate C</param>
        /// <param name="mrp">The MRP</param>
        /// <param name="barCode">The bar code</param>
        /// <param name="isActive">Active or not</param>
        /// <param name="saveValue">To save the value or not</param>
        /// <returns>The batch Id</returns>
        public Guid AddUpdateBatch(Guid productId, Guid? batchId, string batchNumber, DateTime? expDate, DateTime? mfgDate, Guid? colorId, Guid? sizeId,
            decimal purRate, decimal salesRate, decimal? salesRateB, decimal? salesRateC, decimal mrp, string barCode, bool isActive, bool saveValue)
        {
            ProductBatch addBatch = null;
            if (batchId.HasValue && batchId != Guid.Empty)
            {
                // An id was supplied, so the batch of the same product with that id is matched.
                // Only when no such batch exists is it matched by number, color and size.
                addBatch = DataEntity.ProductBatches.Where(w => w.ProductId == productId && w.BatchId == batchId).FirstOrDefault()
                    ?? GetInternalProductBatchByNumber(batchNumber, productId, colorId, sizeId);
            }
            else
            {
                // Without an id, the batch is matched by number, color and size within the
                // product, so the same number is reused rather than duplicated.
                addBatch = GetInternalProductBatchByNumber(batchNumber, productId, colorId, sizeId);
            }
            if (addBatch == null)
            {
                // A new batch always gets a fresh id, and any id that was passed in but not found
                // is discarded.
                batchId = Guid.NewGuid();
                addBatch = new ProductBatch() { BatchId = batchId.Value, ProductId = productId };
                DataEntity.ProductBatches.Add(addBatch);
            }
            addBatch.BatchNumber = batchNumber;
            addBatch.ExpDate = expDate;
            addBatch.MfgDate = mfgDate;
            addBatch.MRP = mrp;
            addBatch.PurchaseRate = purRate;
            addBatch.SalesRate = salesRate;
            addBatch.SalesRateB = salesRateB;
            addBatch.SalesRateC = salesRateC;
            addBatch.ColorId = colorId;
            addBatch.SizeId = sizeId;
            addBatch.BarCode = barCode;
            addBatch.IsActive = isActive;
            // When saveValue is false the caller must save. SaveProductOpening relies on this so
            // that everything is committed in one unit.
            if (saveValue)
            {
                SaveChanges(MethodBase.GetCurrentMethod());
            }
            return addBatch.BatchId;
        }

        #endregion AddUpdateBatch

        #region DeleteBatch

        /// <summary>
        /// Delete Product Batch
        /// </summary>
        /// <param name="batchId">The batch Id</param>
        /// <returns>An empty string</returns>
        public string DeleteBatch(Guid batchId)
        {
            // Only batches of products in the current business are matched, so ids from another
            // business delete nothing.
            ProductBatch deleteBatch = DataEntity.ProductBatches.Where(w => w.BatchId == batchId && w.Product.BusinessId == BusinessId).SingleOrDefault();
            if (deleteBatch != null)
            {
                // The removal is only staged here, and the caller's SaveChanges commits it.
                DataEntity.ProductBatches.Remove(deleteBatch);
            }
            return string.Empty;
        }

        #endregion DeleteBatch

        #region SaveProductOpening

        /// <summary>
        /// To Save Product Opening
        /// </summary>
        /// <param name="productId">The product Id</param>
        /// <param name="productOpening">The product opening</param>
        /// <param name="saveToDB">Wheather to save to database</param>
        public void SaveProductOpening(Guid productId, ProductOpeningEntity productOpening, bool saveToDB = false)
        {
            if (productOpening != null)
            {
                ProductBatchOpening updatePO;
                short voucherTypeId = (short)InventoryVoucherType.ProductOpening;
                ProductLedgerOperationsBAL plOperationBAL = new ProductLedgerOperationsBAL(this.DataEntity, this.UserId, this.BusinessId, this.YearId);
                ProductLedger addPL;
                if (productOpening.BatchOpening != null)
                {
                    List<Guid> lstBatchGuid = productOpening.BatchOpening.Select(s => s.BatchId).ToList();
                    // These are the openings of this product's batches that the incoming list no
                    // longer contains. They are removed so that the stored openings match the list
                    // sent, across every year.
                    List<ProductBatchOpening> lstBatchOpening = DataEntity.ProductBatchOpenings.Where(w => w.ProductBatch.ProductId == productId && !lstBatchGuid.Contains(w.BatchId)).ToList();
                    if (lstBatchOpening != null)
                    {
                        foreach (ProductBatchOpening batchOpening in lstBatchOpening)
                        {
                            Guid openingYearId = batchOpening.YearId;
                            Guid openingBatchId = batchOpening.BatchId;
                            foreach (ProductLedger openingLedger in DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == openingYearId
                                                                  && w.BatchId == openingBatchId && w.VoucherTypeId == voucherTypeId).ToList())
                            {
                                DataEntity.ProductLedgers.Remove(openingLedger);
                            }
                            DataEntity.ProductBatchOpenings.Remove(batchOpening);
                        }
                    }
                }
                // A null BatchOpening list is treated as an empty list by this loop.
                foreach (ProductBatchOpeningEntity item in productOpening.BatchOpening ?? Enumerable.Empty<ProductBatchOpeningEntity>())
                {
                    // When the entity carries an empty YearId, the current year is used both for
                    // this lookup and for the stored YearId, so an existing opening for this batch
                    // and year is updated rather than duplicated.
                    updatePO = DataEntity.ProductBatchOpenings.Where(w => w.YearId == (item.YearId == Guid.Empty ? this.YearId : item.YearId) && w.BatchId == item.BatchId).FirstOrDefault();
                    if (updatePO == null)
                    {
                        updatePO = new ProductBatchOpening() { OpeningId = Guid.NewGuid() };
                        DataEntity.ProductBatchOpenings.Add(updatePO);
                    }
                    updatePO.Amount = item.Amount;
                    // The batch is written without saving (the last argument is false), so the
                    // batch, the opening and the ledger row are all committed by the caller's
                    // single SaveChanges. The returned id replaces item.BatchId, because
                    // AddUpdateBatch makes a new id when no batch matches.
                    updatePO.BatchId = this.AddUpdateBatch(productId, item.BatchId, item.BatchNumber, item.ExpDate, item.MfgDate, item.ColorId, item.SizeId,
                        item.PurchaseRate, item.SalesRate, item.SalesRateB, item.SalesRateC, item.MRP, item.BarCode, true, false);
                    updatePO.Deal = item.Deal;
                    updatePO.GodownId = item.GodownId;
                    updatePO.MRP = item.MRP;
                    updatePO.OpeningQuantity = item.OpeningQuantity;
                    updatePO.PurchaseRate = item.PurchaseRate;
                    // An empty or null rack is stored as a single space, never as empty.
                    updatePO.Rack = string.IsNullOrEmpty(item.Rack) ? " " : item.Rack;
                    updatePO.SalesRate = item.SalesRate;
                    updatePO.SalesRateB = item.SalesRateB;
                    updatePO.SalesRateC = item.SalesRateC;
                    updatePO.YearId = item.YearId == Guid.Empty ? this.YearId : item.YearId;
                    updatePO.IsActive = true;
                    updatePO.IsEstimate = false;
                    updatePO.OpeningDate = item.OpeningDate;
                    // Each batch has at most one opening product ledger row per business and year,
                    // found by the ProductOpening voucher type. When none is found, null is
                    // passed, and AddUpdateProductLedger receives null in place of an existing
                    // row.
                    addPL = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == updatePO.YearId && w.BatchId == updatePO.BatchId
                                                                  && w.VoucherTypeId == voucherTypeId).FirstOrDefault();
                    // The unit cost passed is Amount divided by OpeningQuantity, with zero used
                    // when the quantity is zero to avoid a division error. For example, Amount 250
                    // and quantity 10 give 25. The product id is passed both as the product and as
                    // the transaction reference.
                    addPL = plOperationBAL.AddUpdateProductLedger(addPL, updatePO.GodownId, voucherTypeId, productId, item.OpeningDate.Value, OpeningNarration, productId,
                                                                                updatePO.BatchId, null, updatePO.OpeningQuantity, updatePO.Rack, true, updatePO.Deal, null, updatePO.PurchaseRate,
                                                                                updatePO.SalesRate, updatePO.MRP, updatePO.Amount, updatePO.OpeningQuantity != decimal.Zero ? updatePO.Amount / updatePO.OpeningQuantity : decimal.Zero, OpeningNarration, false);
                    addPL.YearId = updatePO.YearId;
                }
            }
            if (saveToDB)
            {
                SaveChanges(MethodBase.GetCurrentMethod());
            }
        }

        #endregion SaveProductOpening

        #region Delete

        /// <summary>
        /// Delete Product
        /// </summary>
        /// <param name="id">The Product Id</param>
        /// <returns>The Delete Result</returns>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult;
            try
            {
                // Any product ledger row other than voucher type 7 counts as a dependent
                // transaction and blocks the delete.
                ProductLedger DependentLedger = DataEntity.ProductLedgers.Where(w => w.ProductId == id && w.VoucherTypeId != 7).FirstOrDefault();
                if (DependentLedger != null)
                {
                    List<string> result = new List<string>();
                    if (DependentLedger != null) result.Add("Product Ledger/Transactions");
                    deleteResult = new DeleteResult(id, DeleteResult.DeleteState.Dependent, result);
                }
                else
                {
                    // If the product is not in this business, Remove(null) or the ProductName
                    // access throws, and the catch below turns that into an Error result.
                    Product deleteProduct = DataEntity.Products.Where(w => w.ProductId == id && w.BusinessId == BusinessId).SingleOrDefault();
                    this.DataEntity.Products.Remove(deleteProduct);
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                    deleteResult = new DeleteResult(id, DeleteResult.DeleteState.Success, deleteProduct.ProductName);
                }
            }
            catch (Exception ex)
            {
                // Every failure is returned as an Error result carrying the message, so this
                // method never throws.
                deleteResult = new DeleteResult(id, DeleteResult.DeleteState.Error, ex.Message);
            }
            return deleteResult;
        }

        #endregion Delete

        #region GetProductActiveBatches

        /// <summary>
        /// To get the Product Active Batches For a Product
        /// </summary>
        /// <param name="productId">The product Id</param>
        /// <returns>Active Product Batch Entities</returns>
        public ReadOnlyCollection<ProductBatchEntity> GetProductActiveBatches(Guid productId)
        {
            // Batches are ordered by expiry date and then by batch number, so the batch that
            // expires first is listed first.
            return new ReadOnlyCollection<ProductBatchEntity>(TypeAdapter.Adapt<List<ProductBatch>, List<ProductBatchEntity>>(
                this.DataEntity.ProductBatches.Where(w => w.Product.BusinessId == this.BusinessId && w.IsActive == true && w.ProductId == productId).OrderBy(o => o.ExpDate).ThenBy(t => t.BatchNumber).ToList()));
        }

        #endregion GetProductActiveBatches
    }
}

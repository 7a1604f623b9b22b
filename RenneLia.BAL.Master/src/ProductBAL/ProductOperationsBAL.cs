/*
 * Maintains product master data. It registers a mapping that flattens product fields onto batch
 * rows, and it creates or updates a product together with its option row, aliases, opening stock
 * and opening-balance ledger entry. AddUpdateProduct validates the name first. Inside an
 * InitDataEntity scope it loads or creates the product and its option row and copies every
 * argument onto them. It then calls the alias, opening-stock and ledger helpers, and finishes with
 * one SaveChanges call.
 */
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using FastMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RenneLia.Common.DeleteOperations;
using RenneLia.BusinessLayer;


namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {

        public ProductOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        public ProductOperationsBAL(GistDBInvmasterEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {

        }

        /// <summary>
        /// Registers a global FastMapper rule so that a ProductBatch adapts to ProductBatchEntity
        /// with product-level fields read through its Product navigation. It must run before any
        /// batch is adapted, or those fields are not filled this way.
        /// </summary>
        public static void MapEntities()
        {
            TypeAdapterConfig<ProductBatch, ProductBatchEntity>.NewConfig()
                .MapFrom(dst => dst.ProductName, src => src.Product.ProductName)
                .MapFrom(dst => dst.HSNCode, src => src.Product.HSNCode)
                .MapFrom(dst => dst.SalesTaxPercentage, src => src.Product.SalesTaxPercentage.HasValue ? src.Product.SalesTaxPercentage.Value : 0)
                .MapFrom(dst => dst.PurchaseTaxPercentage, src => src.Product.PurTaxPercentage.HasValue ? src.Product.PurTaxPercentage.Value : 0)
                .MapFrom(dst => dst.DiscountPercentage, src => src.Product.DiscountPercentage.HasValue ? src.Product.DiscountPercentage.Value : 0)
                .MapFrom(dst => dst.PurchaseTaxTypeId, src => src.Product.PurTaxTypeId)
                .MapFrom(dst => dst.SalesTaxTypeId, src => src.Product.SalesTaxTypeId)
                .MapFrom(dst => dst.PurchaseUnitName, src => src.Product.Unit1 != null ? src.Product.Unit1.UnitName : string.Empty)
                .MapFrom(dst => dst.SalesUnitName, src => src.Product.Unit != null ? src.Product.Unit.UnitName : string.Empty)
                .MapFrom(dst => dst.UnitConversionRate, src => src.Product.UnitConversionRate)
                .MapFrom(dst => dst.QuantityFormat, src => src.Product.ProductOption != null ? src.Product.ProductOption.QuantityFormat : string.Empty)
                .MapFrom(dst => dst.WarrantyYears, src => (src.Product.ProductOption != null && src.Product.ProductOption.WarrantyType != null) ? src.Product.ProductOption.WarrantyType.WarrantyYear : (decimal?)decimal.Zero)
                .MapFrom(dst => dst.EnableSerialNumber, src => src.Product.ProductOption != null ? src.Product.ProductOption.EnableSerialNumber : false)
                .MapFrom(dst => dst.Alias, src => !string.IsNullOrEmpty(src.Product.Alias) ? src.Product.Alias : string.Empty);
        }

        /// <summary>
        /// Builds a numeric format string with one fixed zero per decimal place. For example, 3
        /// places gives "0.000". Only 0 to 5 are recognised.
        /// </summary>
        private string QuantityFormat(short quantityDecimalPlaces)
        {
            var quantityFormat = "0";
           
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
                // Negative values and anything above 5 get the whole-number format "0", the same
                // as 0 places.
                default:
                    quantityFormat = "0";
                    break;
            }

            return quantityFormat;
        }

        /// <summary>
        /// Creates or updates a product and returns the id that was actually saved. This is a new
        /// Guid whenever productId is empty or does not match a product of the current business. It
        /// throws before touching data if the name is empty or duplicated.
        /// </summary>
        public Guid AddUpdateProduct(Guid productId, string productName,
                                     string alias,
                                     Guid? categoryId,
                                     Guid? purchaseUnitId,
                                     Guid? salesUnitId,
                                     Guid? mfdId,
                                     Guid groupId,
                                     string description,
                                     string compositions,
                                     decimal minStock,
                                     decimal reorderLevel,
                                     bool isActive,
                                     bool mantainStock,
                                     Guid? discountAccountId,
                                     Guid? salesTaxId,
                                     Guid? purchaseTaxId,
                                     decimal discountPercentage,
                                     decimal purTaxPercentage,
                                     decimal salesTaxPercentage,
                                     decimal? cess,
                                     bool maintainBatch,
                                     bool showExpiry,
                                     bool maintainColor,
                                     bool maintainSize,
                                     bool rackWiseStock,
                                     decimal unitConversionRate,
                                     short? purTaxTypeId,
                                     short? salesTaxTypeId,
                                     short quantityDecimalPlaces,
                                     bool allowPurchase,
                                     bool allowSales,
                                     decimal openingValue,
                                     short? warrantyTypeId,
                                     decimal excisePer,
                                     decimal exciseCess1Per,
                                     decimal exciseCess2Per,
                                     string hsnCode,
                                     bool enableSerialNumber,
                                     short productRateSelectionMethod,
                                     ProductOpeningEntity productOpening,
                                     DateTime openingDate,
                                     List<ProductAliasEntity> lstProductAlias)
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new Exception("Empty product name");
            }

            // Checked before the data scope opens, so a rejected name stages no changes.
            if (IsDuplicateProductName(productId, productName))
            {
                throw new Exception("Duplicate product name");
            }

            using (InitDataEntity())
            {
                // The option row is looked up by product id alone. When a new product is created
                // below, a fresh row replaces it.
                ProductOption productOption = DataEntity.ProductOptions.Where(w => w.ProductId == productId).FirstOrDefault();
                // The business must have a system-defined opening-stock account. If it has none,
                // FirstOrDefault returns null and reading AccountId throws.
                Guid openingAccId = DataEntity.Accounts.Where(w => w.SystemDefinedId == (int)RenneLia.Enums.SystemDefinedAccounts.OpeningStockAC &&
                                                              w.BusinessId == BusinessId).FirstOrDefault().AccountId;
                Product productEntity = null;

                if (productId != Guid.Empty)
                {
                    // Restricting to BusinessId means an id from another business is treated as
                    // not found. SingleOrDefault throws if more than one row matches.
                    productEntity = DataEntity.Products.Where(w => w.ProductId == productId && w.BusinessId == BusinessId).SingleOrDefault();
                }
                // A non-empty id that matched nothing is discarded and a new one is generated, so
                // callers must use the returned id.
                if (productEntity == null || productId == Guid.Empty)
                {
                    productId = Guid.NewGuid();
                    productEntity = new RenneLia.DAL.GistInvMasterData.ProductEntities.Product();
                    productEntity.ProductId = productId;
                    productEntity.BusinessId = base.BusinessId;
                    productEntity.CreatedBy = UserId;
                    productEntity.CreatedOn = DateTime.Now;
                    // The code serial is the next number after the highest existing one. For
                    // example, a maximum of 41 gives 42.
                    productEntity.PCodeSerial = GetMaxProductCodeSerial() + 1;

                    DataEntity.Products.Add(productEntity);
                    productOption = new ProductOption();
                    productOption.ProductId = productId;
                    DataEntity.ProductOptions.Add(productOption);

                }
                else
                {
                    // Existing products keep their CreatedBy and CreatedOn values; only the update
                    // stamps change.
                    productEntity.UpdatedBy = UserId;
                    productEntity.UpdatedOn = DateTime.Now;
                }

                // A blank alias falls back to the code serial. For example, serial 42 gives
                // "P-42". For an existing product this is the serial already stored.
                productEntity.Alias = string.IsNullOrEmpty(alias) ? string.Format("P-{0}", productEntity.PCodeSerial) : alias;
                productEntity.HSNCode = hsnCode;
                productEntity.Compositions = compositions;
                productEntity.Description = description;
                productEntity.GroupId = groupId;
                productEntity.IsActive = isActive;
                productEntity.ManufacturerId = mfdId;
                productEntity.MinStock = minStock;
                productEntity.ProductName = productName;
                productEntity.PurchaseUnitId = purchaseUnitId;
                productEntity.SalesUnitId = salesUnitId;
                productEntity.ReOrderLevel = reorderLevel;
                productEntity.MantainStock = mantainStock;
                productEntity.DiscountAccountId = discountAccountId;
                productEntity.DiscountPercentage = discountPercentage;
                // Unlike most fields, a null sales tax id leaves the stored value in place instead
                // of clearing it.
                if (salesTaxId.HasValue)
                    productEntity.SalesTaxId = salesTaxId;
                productEntity.CategoryId = categoryId;
                productEntity.SalesTaxPercentage = salesTaxPercentage;
                productEntity.PurTaxPercentage = purTaxPercentage;
                productEntity.SCTax = cess;
                // The sales tax percentage is split evenly between CGST and SGST. For example, 18
                // becomes 9 and 9.
                productEntity.CGSTTaxPercentage = salesTaxPercentage / 2;
                productEntity.SGSTTaxPercentage = salesTaxPercentage / 2;
                // Null tax type ids leave the stored type ids unchanged.
                if (purTaxTypeId.HasValue && purTaxTypeId.HasValue)
                    productEntity.PurTaxTypeId = purTaxTypeId.Value;
                if (salesTaxTypeId.HasValue && salesTaxTypeId.HasValue)
                    productEntity.SalesTaxTypeId = salesTaxTypeId.Value;
                // A zero conversion rate is stored as 1. Any other value, including a negative
                // one, is stored as given.
                productEntity.UnitConversionRate = unitConversionRate == 0 ? 1 : unitConversionRate;
                productEntity.ExciseTaxPercentage = excisePer;
                productEntity.EduCessPercentage = exciseCess1Per;
                productEntity.EduCess2Percentage = exciseCess2Per;
                productOption.MaintainBatch = maintainBatch;
                productOption.MaintainColor = maintainColor;
                productOption.MaintainSize = maintainSize;
                productOption.RackWiseStock = rackWiseStock;
                productOption.ShowExpiry = showExpiry;
                productOption.QuantityDecimalPlaces = quantityDecimalPlaces;
                // The display format is derived from the decimal places, so the two fields stay
                // consistent.
                productOption.QuantityFormat = QuantityFormat(quantityDecimalPlaces);
                productOption.AllowPurchase = allowPurchase;
                productOption.AllowSales = allowSales;
                productOption.WarrantyTypeId = warrantyTypeId;
                productOption.EnableSerialNumber = enableSerialNumber;
                productOption.ProductRateSelectionMethod = productRateSelectionMethod;
                // Replaces the product's alias rows to match the supplied list.
                AddUpdateProductAlias(productEntity, lstProductAlias);

                // Opening stock is saved against productId, which is the newly generated id when
                // the product was created above.
                SaveProductOpening(productId, productOpening, false);

                // Receives the same DataEntity and the opening-stock account found earlier, along
                // with the product name and the opening value and date.
                AddUpdateProductOpeningBalanceToAccountLedger(DataEntity, productId, productEntity.ProductName, openingValue, openingDate, openingAccId);

                // Product and option changes staged above are committed here. If any earlier step
                // throws, this call is never reached.
                SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
                return productId;
            }
        }
        /// <summary>
        /// Synchronises alias rows with the list. Existing aliases whose Id is absent from the list
        /// are removed, entries with a known Id are updated, and entries with an empty Id are
        /// added. A null list leaves all aliases untouched.
        /// </summary>
        private void AddUpdateProductAlias(Product product, List<ProductAliasEntity> lstProductAlias)
        {
            using (InitDataEntity())
            {
                if (product.ProductAlias != null && lstProductAlias != null)
                {
                    // Entries with an empty Id match no stored row, so they never keep an existing
                    // alias from being deleted.
                    List<ProductAlia> deletePA = product.ProductAlias.Where(w => !lstProductAlias.Select(s => s.Id).Contains(w.Id)).ToList();
                    if (deletePA != null)
                    {
                        foreach (var item in deletePA)
                        {
                            DataEntity.ProductAlias.Remove(item);
                        }
                    }
                }

                if (lstProductAlias != null)
                {
                    ProductAlia paEntity = null;
                    foreach (ProductAliasEntity item in lstProductAlias)
                    {
                        // A non-empty Id must name an existing alias row. Otherwise
                        // SingleOrDefault returns null and the Alias assignment below throws.
                        if (item.Id != Guid.Empty)
                        {
                            paEntity = DataEntity.ProductAlias.Where(w => w.Id == item.Id).SingleOrDefault();
                        }
                        else
                        {
                            // New alias rows are tied to this product and the current business.
                            paEntity = new ProductAlia
                            {
                                Id = Guid.NewGuid(),
                                BusinessId = BusinessId,
                                ProductId = product.ProductId
                            };
                            DataEntity.ProductAlias.Add(paEntity);
                        }
                        paEntity.Alias = item.Alias;

                    }

                }

            }
        }
    }
}

/*
 * Reads product master records for the current business and turns them into ProductEntity or
 * ProductWithBatchEntity objects. Each public method opens its own data scope with InitDataEntity,
 * queries the shared DataEntity.Products set, and materializes the rows before that scope is
 * disposed. Lookups by id return one product or null, and the search methods return read-only
 * lists filtered by name or by Alias. Most methods limit rows to the inherited BusinessId, but
 * GetProduct and GetProductWithBatch filter by id alone. GetProduct builds its result field by
 * field and fills in default options when none are stored.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;
using FastMapper;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        #region Public methods

        /// <summary>
        /// Finds one product by id, but only when it belongs to the current BusinessId.
        /// SingleOrDefault throws if more than one row matches, and yields null when none does.
        /// That row, or null, is then mapped into a ProductEntity by TypeAdapter.
        /// </summary>
        public ProductEntity GetProductEdit(Guid productId)
        {
            // The disposable returned by InitDataEntity covers the whole query, so mapping happens
            // while DataEntity is still usable.
            using (InitDataEntity())
            {
                // The mapping runs inside the using block, because the row has to be fetched
                // before the scope is disposed.
                return TypeAdapter.Adapt<DAL.GistInvMasterData.ProductEntities.Product, ProductEntity>(DataEntity.Products
                    .Where(
                        w =>
                         w.ProductId == productId && w.BusinessId == BusinessId).SingleOrDefault());
            }
        }

        /// <summary>
        /// Builds a ProductEntity by copying each column by hand, including unit names and options
        /// taken from related rows. Unlike GetProductEdit it does not filter on BusinessId, so a
        /// product of any business is found by its id.
        /// </summary>
        public ProductEntity GetProduct(Guid productId)
        {
            // Related rows (Unit, Unit1, ProductOption) are all read inside this block, before the
            // scope from InitDataEntity ends.
            using (InitDataEntity())
            {
                // SingleOrDefault gives null when no row has this id and throws when the id
                // appears twice.
                var prod = DataEntity.Products.Where(w => w.ProductId == productId).SingleOrDefault();
                // A missing product is reported as null, not as an empty entity, so callers must
                // check the result.
                if (prod == null)
                {
                    // No options object is built for a missing product; the method exits at once.
                    return null;
                }
                // Unit1 supplies the purchase unit name and Unit the sales unit name, and either
                // becomes an empty string when its related row is absent. The business id is set
                // afterwards through the InventoryBaseEntity view of the object, taking the stored
                // row's value rather than the current BusinessId.
                var product = new ProductEntity()
                {
                    CategoryId = prod.CategoryId,
                    Compositions = prod.Compositions,
                    Description = prod.Description,
                    DiscountAccountId = prod.DiscountAccountId,
                    DiscountPercentage = prod.DiscountPercentage,
                    EduCess2Percentage = prod.EduCess2Percentage,
                    EduCessAccountId = prod.EduCessAccountId,
                    EduCessPercentage = prod.EduCessPercentage,
                    ExciseTaxId = prod.ExciseTaxId,
                    ExciseTaxPercentage = prod.ExciseTaxPercentage,
                    GroupId = prod.GroupId,
                    IsActive = prod.IsActive,
                    LedgerAccountId = prod.LedgerAccountId,
                    MantainStock = prod.MantainStock,
                    ManufacturerId = prod.ManufacturerId,
                    MinStock = prod.MinStock,
                    PCodeSerial = prod.PCodeSerial,
                    ProductName = prod.ProductName,
                    ReOrderLevel = prod.ReOrderLevel,
                    SalesTaxId = prod.SalesTaxId,
                    SalesTaxPercentage = prod.SalesTaxPercentage,
                    SalesTaxTypeId = prod.SalesTaxTypeId,
                    SalesUnitId = prod.SalesUnitId,
                    SCTax = prod.SCTax,
                    SCTaxAccountId = prod.SCTaxAccountId,
                    UnitConversionRate = prod.UnitConversionRate,
                    ProductId = prod.ProductId,
                    Alias = prod.Alias,
                    PurchaseUnitId = prod.PurchaseUnitId,
                    PurTaxId = prod.PurTaxId,
                    PurTaxPercentage = prod.PurTaxPercentage,
                    PurTaxTypeId = prod.PurTaxTypeId,
                    PurchaseUnitName = prod.Unit1 != null ? prod.Unit1.UnitName : string.Empty,
                    SalesUnitName = prod.Unit != null ? prod.Unit.UnitName : string.Empty,
                    HSNCode = prod.HSNCode
                };
                ((InventoryBaseEntity)product).BusinessId = prod.BusinessId;

                // When an options row exists, every stored option is copied, and the option is
                // tied to the same ProductId and BusinessId as the product.
                if (prod.ProductOption != null)
                {
                    // The ProductId comes from the product row, not the option row, so the two
                    // entities always share the same key.
                    var productOption = new ProductOptionEntity()
                    {
                        AllowPurchase = prod.ProductOption.AllowPurchase,
                        AllowSales = prod.ProductOption.AllowSales,
                        MaintainBatch = prod.ProductOption.MaintainBatch,
                        MaintainColor = prod.ProductOption.MaintainColor,
                        MaintainSize = prod.ProductOption.MaintainSize,
                        QuantityDecimalPlaces = prod.ProductOption.QuantityDecimalPlaces,
                        QuantityFormat = prod.ProductOption.QuantityFormat,
                        RackWiseStock = prod.ProductOption.RackWiseStock,
                        ShowExpiry = prod.ProductOption.ShowExpiry,
                        ProductId = prod.ProductId,
                        WarrantyTypeId = prod.ProductOption.WarrantyTypeId,
                        EnableSerialNumber = prod.ProductOption.EnableSerialNumber,
                        ProductRateSelectionMethod = prod.ProductOption.ProductRateSelectionMethod
                    };
                    ((InventoryBaseEntity)productOption).BusinessId = prod.BusinessId;
                    // The options object is linked to the product only after its BusinessId has
                    // been assigned.
                    product.ProductOption = productOption;
                }
                else
                {
                    // With no stored options, the product gets defaults: purchase and sales are
                    // both allowed and the rate method is FIRSTGROUPRATE. All other flags keep
                    // their type defaults, and ProductId and BusinessId are not set on this
                    // default object.
                    product.ProductOption = new ProductOptionEntity()
                    {
                        AllowPurchase = true,
                        AllowSales = true,
                        ProductRateSelectionMethod = (short)EnumProductRateSelectionMethod.FIRSTGROUPRATE
                    };
                }
                // Every product returned from here has a non-null ProductOption, whether it was
                // stored or defaulted.
                return product;
            }
        }

        /// <summary>
        /// Returns a product mapped to ProductWithBatchEntity by id. As in GetProduct, there is no
        /// BusinessId filter, and several rows with the same id make SingleOrDefault throw.
        /// </summary>
        public ProductWithBatchEntity GetProductWithBatch(Guid productId)
        {
            // The mapping stays inside this block so the row is fetched before the data scope is
            // disposed.
            using (InitDataEntity())
            {
                // TypeAdapter copies the row, or null when no product matches, into the
                // batch-aware entity type.
                return TypeAdapter.Adapt<DAL.GistInvMasterData.ProductEntities.Product, ProductWithBatchEntity>(DataEntity.Products
                    .Where(
                        w =>
                         w.ProductId == productId).SingleOrDefault());
            }
        }

        /// <summary>
        /// Combines two searches in one method: when searchByProductCode is true it matches the
        /// start of Alias, and otherwise the start of ProductName. Either way, results are limited
        /// to the current BusinessId and sorted by the field that was searched.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetProductNameStartWith(string productName,bool searchByProductCode)
        {
            // Both branches call ToList inside this block, so the rows are loaded before the scope
            // is disposed.
            using (InitDataEntity())
            {
                // The conditional picks only the source list; both branches feed the same list
                // mapping and read-only wrapper. For example, with "AB" and searchByProductCode
                // true, aliases "AB1" and "AB2" match in that order, while a product named "AB"
                // whose alias is "X" does not.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(searchByProductCode ? DataEntity.Products
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.Alias.StartsWith(
                                                                                                     productName)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .OrderBy(o=>o.Alias)
                                                                                            .ToList()  : DataEntity.Products
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.ProductName.StartsWith(
                                                                                                     productName)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .OrderBy(o => o.ProductName)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Returns a ReadOnly collection of ProductEntity by searching all products begins with given name
        /// </summary>
        /// <param name="productName"></param>
        /// <returns></returns>
        public ReadOnlyCollection<ProductEntity> GetProductNameStartsWith(string productName)
        {
            // Products are sorted before they are filtered; Where keeps that order, so the list
            // comes out by ProductName, the same as filtering first.
            using (InitDataEntity())
            {
                // The list is materialized, mapped to ProductEntity and wrapped in a
                // ReadOnlyCollection, so callers cannot add or remove entries.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(DataEntity.Products
                                                                                            .OrderBy(o=>o.ProductName)
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.ProductName.StartsWith(
                                                                                                     productName)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Returns a ReadOnlyCollection of ProductEntity by seaching all products ending with given character
        /// </summary>
        /// <param name="productName"></param>
        /// <returns></returns>
        public ReadOnlyCollection<ProductEntity> GetProductByNameEndsWith(string productName)
        {
            // Matches names by their ending, for the current business only. Because ToList runs
            // inside the block, the rows exist in memory once it ends.
            using (InitDataEntity())
            {
                // Given "ER", names such as "PAPER" and "MARKER" match and are returned in
                // ProductName order, since Where keeps the earlier sort.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(DataEntity.Products
                                                                                            .OrderBy(o=>o.ProductName)
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.ProductName.EndsWith(
                                                                                                     productName)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Finds every product of the current business whose ProductName contains the given text
        /// anywhere, sorted by name.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetProductNameContains(string productName)
        {
            // The query runs inside this scope, so the data context from InitDataEntity is still
            // open when ToList executes.
            using (InitDataEntity())
            {
                // The sort is applied before the Contains filter, and the filtered rows keep that
                // order. They are then mapped one by one into ProductEntity.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(DataEntity.Products
                                                                                            .OrderBy(o=>o.ProductName)
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.ProductName.Contains(
                                                                                                     productName)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Returns the products of the current business whose name equals the given text. The
        /// result is a list, not a single item, so duplicate names each appear in it.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetProductNameEqual(string productName)
        {
            // ToList sits inside this block, so the rows are loaded before the scope from
            // InitDataEntity ends.
            using (InitDataEntity())
            {
                // Equals compares the stored name with the argument. An empty list means no name
                // matched; it is not a null result.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(DataEntity.Products
                                                                                            .OrderBy(o=>o.ProductName)
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.ProductName.Equals(
                                                                                                     productName)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Searches by the start of Alias within the current business, in the same way as the
        /// product-code branch of GetProductNameStartWith.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetProductByProductCodeStartsWith(string alias)
        {
            // The filtered rows are loaded with ToList before the using block disposes what
            // InitDataEntity returned.
            using (InitDataEntity())
            {
                // Here the filter runs before OrderBy, so only the matching rows are sorted by
                // Alias.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(DataEntity.Products
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.Alias.StartsWith(
                                                                                                     alias)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .OrderBy(o=>o.Alias)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Runs the same Alias prefix search as GetProductByProductCodeStartsWith, but maps each
        /// row to ProductWithBatchEntity rather than ProductEntity.
        /// </summary>
        public ReadOnlyCollection<ProductWithBatchEntity> GetProductBatchByProductCodeStartsWith(string alias)
        {
            // The rows are loaded inside this block, before the scope is disposed.
            using (InitDataEntity())
            {
                // TypeAdapter maps the whole list in one call, and the result is wrapped so
                // callers cannot change its contents.
                return
                    new ReadOnlyCollection<ProductWithBatchEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductWithBatchEntity>>(DataEntity.Products
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.Alias.StartsWith(
                                                                                                     alias)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .OrderBy(o => o.Alias)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Matches products of the current business whose Alias ends with the given text, in Alias
        /// order.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetProductByProductCodeEndsWith(string alias)
        {
            // Materializing with ToList inside this block means the rows are loaded before the
            // scope ends.
            using (InitDataEntity())
            {
                // Sorting by Alias happens before the EndsWith filter; Where keeps that order, so
                // the matches stay sorted by code.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(DataEntity.Products
                                                                                            .OrderBy(o=>o.Alias)
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.Alias.EndsWith(
                                                                                                     alias)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Matches products of the current business whose Alias contains the text anywhere, so a
        /// short code can return many products.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetProductByProductCodeContains(string alias)
        {
            // The query and mapping both happen inside this scope.
            using (InitDataEntity())
            {
                // For example, with "10", aliases "A100" and "B210" both match and are returned in
                // Alias order.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(DataEntity.Products
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.Alias.Contains(
                                                                                                     alias)
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .OrderBy(o=>o.Alias)
                                                                                            .ToList()));
            }
        }

        /// <summary>
        /// Returns the products of the current business whose Alias equals the code exactly. It
        /// comes back as a list, so duplicate codes within a business all appear in it.
        /// </summary>
        public ReadOnlyCollection<ProductEntity> GetProductByProductCodeEqual(string alias)
        {
            // The matching rows are loaded with ToList before the using block ends.
            using (InitDataEntity())
            {
                // The Alias filter compares with ==, and because every match has the same Alias,
                // the OrderBy leaves the order of equal codes to the query.
                return
                    new ReadOnlyCollection<ProductEntity>(
                        TypeAdapter.Adapt<
                            List<DAL.GistInvMasterData.ProductEntities.Product>,
                            List<ProductEntity>>(DataEntity.Products
                                                                                            .Where(
                                                                                                w =>
                                                                                                 w.Alias ==
                                                                                                     alias
                                                                                                 && w.BusinessId ==
                                                                                                 BusinessId)
                                                                                            .OrderBy(o=>o.Alias)
                                                                                            .ToList()));
            }
        }

        #endregion
    }
}

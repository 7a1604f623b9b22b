/*
 * Reads the current business's active products, sorted by product name, and returns them as
 * read-only collections: one method gives a summary projection of all of them, the other maps
 * those whose name starts with a given prefix to a batch entity. Each method opens its data
 * context with InitDataEntity and queries DataEntity inside the same using block.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using FastMapper;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        public ReadOnlyCollection<ProductEntity> GetActiveProducts()
        {
            using (InitDataEntity())
            {
                // ToList runs the query while the context from InitDataEntity is still open, so
                // the results survive its disposal.
                var prodList =
                    (from s in DataEntity.Products
                        where s.BusinessId == BusinessId && s.IsActive == true
                        select new ProductEntity
                        {
                            Alias = s.Alias,
                            BusinessId = s.BusinessId,
                            CategoryId = s.CategoryId,
                            GroupId = s.GroupId,
                            ManufacturerId = s.ManufacturerId,
                            PurchaseUnitId = s.PurchaseUnitId,
                            SalesUnitId = s.SalesUnitId,
                            ProductId = s.ProductId,
                            ProductName = s.ProductName
                        }).OrderBy(o => o.ProductName).ToList();
                // The wrapper stops callers from adding or removing items.
                return new ReadOnlyCollection<ProductEntity>(prodList);
            }
        }

        public ReadOnlyCollection<ProductWithBatchEntity> GetActiveProductBatchNameStartWith(string productName)
        {
            using (InitDataEntity())
            {
                var prodList =
                    DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.IsActive == true && w.ProductName.StartsWith(productName))
                        .OrderBy(o => o.ProductName)
                        .ToList();

                // Whole Product rows are loaded, then TypeAdapter copies them into
                // ProductWithBatchEntity objects in the same order.
                return new ReadOnlyCollection<ProductWithBatchEntity>(TypeAdapter.Adapt<List<Product>, List<ProductWithBatchEntity>>(prodList));
            }
        }
    }
}

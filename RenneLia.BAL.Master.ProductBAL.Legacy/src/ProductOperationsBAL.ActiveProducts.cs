/*
 * Reads the active products for the current BusinessId from the DataEntity context and returns
 * them as read-only ProductEntity lists sorted by ProductName. One query returns every active
 * product with a fixed set of columns. The other keeps only names that start with a given prefix
 * and maps whole rows through FastMapper.
 */
using FastMapper;
using RenneLia.DAL.GistData;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.CommonEntities.AccountingCommonEntities;
using RenneLia.DAL.GistData;
using RenneLia.Common.DeleteOperations;
using System.Data.Objects;
using RenneLia.CommonEntities;
using RenneLia.BusinessLayer;

namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : BaseClass
    {
        public ReadOnlyCollection<ProductEntity> GetActiveProducts()
        {

            // The projection runs inside the query, so only the listed columns are read and other
            // ProductEntity properties keep their default values. Sorting still runs before ToList
            // materializes the results.
            var product = DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.IsActive).Select(s => new ProductEntity
                {
                    Alias = s.Alias,
                    BusinessId = s.BusinessId,
                    CategoryId = s.CategoryId,
                    GroupId = s.GroupId,
                    ManufacturerId = s.ManufacturerId,
                    PurchaseUnitId = s.PurchaseUnitId,
                    SalesUnitId = s.SalesUnitId,
                    ProductId = s.ProductId,
                    ProductName = s.ProductName,
                }
                ).OrderBy(o => o.ProductName).ToList();

            // The wrapper stops callers from adding or removing items in the returned list.
            return new ReadOnlyCollection<ProductEntity>(product);

        }


        public ReadOnlyCollection<ProductEntity> GetActiveProductNameStartWith(string productName)
        {

            // Full Product rows are loaded first and then copied to ProductEntity, so every
            // property FastMapper can match is filled, unlike in GetActiveProducts.
            var product = FastMapper.TypeAdapter.Adapt<List<DAL.GistData.Product>, List<ProductEntity>>(DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.IsActive && w.ProductName.StartsWith(productName)).OrderBy(o => o.ProductName).ToList());


            return new ReadOnlyCollection<ProductEntity>(product);

        }


    }
}

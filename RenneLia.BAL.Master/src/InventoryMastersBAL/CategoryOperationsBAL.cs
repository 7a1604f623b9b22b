/*
 * Manages product categories for one business: it adds, renames and deletes them, checks for
 * duplicate names and looks them up by name. Every public method opens its own data scope with
 * InitDataEntity in a using block and works on DataEntity.ProductCategories. TypeAdapter maps
 * between the stored ProductCategory rows and the ProductCategoryEntity objects callers see. Every
 * query on categories is limited to rows whose BusinessId matches the base class's BusinessId.
 * Writes go through the base SaveChanges, which receives the calling method's reflection info.
 * Deletion is refused while a product still references the category, or when the category is
 * system defined.
 */
using System;
using System.Linq;
using System.Reflection;
using FastMapper;
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    public class CategoryOperationsBAL : InvMasterBaseClass, ICRUDMasters<ProductCategoryEntity>
    {
        #region Constructors
        /// <summary>
        /// The three ids go straight to the base class, and the BusinessId that every query below
        /// filters on is read from there.
        /// </summary>
        public CategoryOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }
        #endregion
        #region Public Methods

        /// <summary>
        /// Maps the incoming entity to a stored row, then assigns a fresh Guid, so any CategoryId
        /// the caller set is replaced. The new id is returned only once SaveChanges has completed.
        /// </summary>
        public Guid Add(ProductCategoryEntity entity)
        {
            using (InitDataEntity())
            {
                ProductCategory category = TypeAdapter.Adapt<ProductCategoryEntity, ProductCategory>(entity);
                category.CategoryId = Guid.NewGuid();
                DataEntity.ProductCategories.Add(category);
                base.SaveChanges(MethodInfo.GetCurrentMethod());
                return category.CategoryId;
            }
        }
        /// <summary>
        /// Only CategoryName is copied onto the stored row, and every other field on the entity is
        /// ignored. Returns false, without saving, when no category with that id exists in this
        /// business. SingleOrDefault throws if two rows match.
        /// </summary>
        public bool Update(ProductCategoryEntity entity)
        {
            using (InitDataEntity())
            {
                ProductCategory category = DataEntity.ProductCategories.Where<ProductCategory>(w => w.BusinessId == BusinessId && w.CategoryId == entity.CategoryId).SingleOrDefault();
                if (category != null)
                {
                    category.CategoryName = entity.CategoryName;
                    SaveChanges(MethodInfo.GetCurrentMethod());
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Failures are reported rather than thrown. Any exception in the body, including one from
        /// SaveChanges, becomes a DeleteError result carrying its message, so callers must inspect
        /// DeleteState.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult = null;
            try
            {
                using (InitDataEntity())
                {
                    // A single product pointing at this category is enough to block the delete, so
                    // FirstOrDefault stops at the first one found.
                    Product product = DataEntity.Products.Where<Product>(w => w.CategoryId == id).FirstOrDefault();
                    if (product != null)
                    {
                        List<string> dependedEntityNames = new List<string>();
                        if (product != null) dependedEntityNames.Add("Product");
                        // The fail result carries the list of dependent entity names, so the
                        // caller can report what still uses the category.
                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, dependedEntityNames);
                    }
                    else
                    {
                        ProductCategory category = DataEntity.ProductCategories.Where<ProductCategory>(w => w.BusinessId == BusinessId && w.CategoryId == id).SingleOrDefault();
                        // SystemDefinedId protects built-in categories. For example, a value of 3
                        // blocks the delete, while null or 0 lets removal proceed.
                        if (category.SystemDefinedId.HasValue && category.SystemDefinedId.Value != 0)
                        {
                            deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, "Can't delete system defined category");
                        }
                        else
                        {
                            DataEntity.ProductCategories.Remove(category);
                            SaveChanges(MethodInfo.GetCurrentMethod());
                            // The success result carries the removed category's name, which is
                            // still readable from the in-memory object after SaveChanges.
                            deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, category.CategoryName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, e.Message);
            }
            return deleteResult;
        }
        /// <summary>
        /// Returns true when another category in this business already has exactly this name. The
        /// row whose id is passed is excluded, so renaming a record to its own current name does
        /// not count. Example: category A named "Tools" gives IsDuplicate(A, "Tools") == false
        /// unless a second "Tools" row exists.
        /// </summary>
        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                return DataEntity.ProductCategories.Where<ProductCategory>(w => w.CategoryName == name && w.CategoryId != id && w.BusinessId == BusinessId).FirstOrDefault() != null;
            }
        }
        /// <summary>
        /// Looks up the category by id within this business and maps the result. SingleOrDefault
        /// yields null when the id is absent, and that null is what the mapper receives.
        /// </summary>
        public ProductCategoryEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<ProductCategory, ProductCategoryEntity>(DataEntity.ProductCategories.Where<ProductCategory>(w => w.BusinessId == BusinessId && w.CategoryId == id).SingleOrDefault());
            }
        }
        /// <summary>
        /// Returns all categories of this business, sorted by CategoryName. ToList runs the query
        /// inside the using scope, before it is disposed, and the mapped list is wrapped read-only
        /// so callers cannot add or remove items.
        /// </summary>
        public ReadOnlyCollection<ProductCategoryEntity> List()
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ProductCategoryEntity>(TypeAdapter.Adapt<List<ProductCategory>, List<ProductCategoryEntity>>(DataEntity.ProductCategories
                                                                    .Where<ProductCategory>(w => w.BusinessId == BusinessId)
                                                                    .OrderBy<ProductCategory, string>(o => o.CategoryName).ToList())));
            }
        }
        #region LINQ Support
        /// <summary>
        /// The four name searches below share List's shape: the same business filter, the same
        /// ordering by name and a read-only result. Only the string test on CategoryName differs:
        /// prefix, suffix, substring or exact match.
        /// </summary>
        public ReadOnlyCollection<ProductCategoryEntity> GetListByNameStartsWith(string startWith)
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ProductCategoryEntity>(TypeAdapter.Adapt<List<ProductCategory>, List<ProductCategoryEntity>>(DataEntity.ProductCategories.Where<ProductCategory>(w => w.BusinessId == BusinessId
                                                                                        && w.CategoryName.StartsWith(startWith))
                                                                      .OrderBy<ProductCategory, string>(o => o.CategoryName).ToList())
                                                              ));
            }
        }
        public ReadOnlyCollection<ProductCategoryEntity> GetListByNameEndsWith(string endWith)
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ProductCategoryEntity>(TypeAdapter.Adapt<List<ProductCategory>, List<ProductCategoryEntity>>(DataEntity.ProductCategories.Where<ProductCategory>(w => w.BusinessId == BusinessId
                                                                                        && w.CategoryName.EndsWith(endWith))
                                                                      .OrderBy<ProductCategory, string>(o => o.CategoryName).ToList())
                                                              ));
            }
        }
        public ReadOnlyCollection<ProductCategoryEntity> GetListByNameContains(string containsString)
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ProductCategoryEntity>(TypeAdapter.Adapt<List<ProductCategory>, List<ProductCategoryEntity>>(DataEntity.ProductCategories.Where<ProductCategory>(w => w.BusinessId == BusinessId
                                                                                         && w.CategoryName.Contains(containsString))
                                                                       .OrderBy<ProductCategory, string>(o => o.CategoryName).ToList())
                                                              ));
            }
        }
        /// <summary>
        /// Returns a list rather than one category, because nothing in the query limits the matches
        /// to a single row.
        /// </summary>
        public ReadOnlyCollection<ProductCategoryEntity> GetListByNameEquals(string equal)
        {
            using (InitDataEntity())
            {
                return
                    (new ReadOnlyCollection<ProductCategoryEntity>(TypeAdapter.Adapt<List<ProductCategory>, List<ProductCategoryEntity>>(DataEntity.ProductCategories.Where<ProductCategory>(w => w.BusinessId == BusinessId
                                                                                         && w.CategoryName.Equals(equal))
                                                                     .OrderBy<ProductCategory, string>(o => o.CategoryName).ToList())
                                                              ));
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Reads and writes two kinds of buyer discount for the current business: a single discount per
 * buyer account in BuyerDiscounts, and per-product or per-product-group discounts in
 * BuyerProductDiscounts. Every working method opens its own data context with InitDataEntity
 * inside a using block, queries or edits DataEntity, and, when writing, persists through
 * base.SaveChanges before the block ends. GetBuyerProductDiscounts builds the editing grid that
 * SaveBuyerDiscount writes back, and GetBuyerProductDiscount resolves the effective rate for one
 * product by preferring a product-level discount over a group-level one.
 */
#region USING DIRECTIVES

using RenneLia.Master.InventoryMasterEntities;
using System.Collections.Generic;
using System;
using System.Linq;
using RenneLia.BAL.Master.InventoryMasters;
using System.Reflection;
using RenneLia.Enums;
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Common.DeleteOperations;
using System.Collections.ObjectModel;

using Linq = System.Linq.Expressions;

#endregion

namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    public class BuyerDiscountOperationsBAL : RenneLia.BusinessLayer.InvMasterBaseClass, ICRUDMasters<RenneLia.Master.InventoryMasterEntities.BuyerDiscountEntity>
    {
        /// <summary>
        /// The three ids go to the base class, and BusinessId is used later to scope queries and
        /// stamp new rows.
        /// </summary>
        public BuyerDiscountOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }
        #region Methods
        public Guid Add(RenneLia.Master.InventoryMasterEntities.BuyerDiscountEntity entity)
        {
            using (base.InitDataEntity())
            {
                // Add works as an upsert keyed on AccountId alone. SingleOrDefault throws if more
                // than one row carries the same account.
                var item = DataEntity.BuyerDiscounts.Where(w => w.AccountId == entity.AccountId).SingleOrDefault();
                if (item == null)
                {
                    // A new row takes BusinessId from the current context, not from the entity. An
                    // existing row keeps its stored BusinessId.
                    item = new BuyerDiscount { BusinessId = base.BusinessId };
                    DataEntity.BuyerDiscounts.Add(item);
                }
                item.AccountId = entity.AccountId;
                item.BuyerTypeId = entity.BuyerTypeId;
                item.Discount = entity.Discount;

                // Nothing reaches the database until this call, which must run while the context
                // from InitDataEntity is still open.
                base.SaveChanges(MethodInfo.GetCurrentMethod());


                // The returned id is the upsert key, so it always equals entity.AccountId.
                return item.AccountId;
            }
        }

        public bool Update(RenneLia.Master.InventoryMasterEntities.BuyerDiscountEntity entity)
        {
            throw new NotImplementedException();

        }

        public DeleteResult Delete(Guid id)
        {
            throw new NotImplementedException();
        }


        public bool IsDuplicate(Guid id, string name)
        {
            throw new NotImplementedException();
        }

        public BuyerDiscountEntity Get(Guid accountId)
        {
            using (base.InitDataEntity())
            {
                // Returns null when the account has no row. Unlike List, it does not filter by
                // business, and BusinessId is copied from the row.
                return DataEntity.BuyerDiscounts.Where(w => w.AccountId == accountId).Select(s => new BuyerDiscountEntity
                {
                    AccountId = s.AccountId,
                    AccountName = s.Account.AccountName,
                    BusinessId = s.BusinessId,
                    BuyerTypeId = s.BuyerTypeId,
                    BuyerTypeName = s.BuyerType.BuyerType1,
                    Discount = s.Discount
                }).FirstOrDefault();
            }
        }

        public decimal GetDiscount(Guid accountId)
        {
            // A missing row and a row with a null Discount both give 0. For example, a row with
            // Discount 7.5 returns 7.5, and an account with no row returns 0.
            decimal discount = 0;
            using (base.InitDataEntity())
            {
                var discountItem = DataEntity.BuyerDiscounts.Where(w => w.AccountId == accountId).FirstOrDefault();
                if (discountItem != null)
                {
                    if (discountItem.Discount.HasValue)
                    {
                        discount = discountItem.Discount.Value;
                    }
                }
                return discount;
            }

        }


        /// <summary>
        /// Unlike Get, BusinessId here comes from the current context, not from the row. The rows
        /// are filtered to the current business, and the result is sorted by account name.
        /// </summary>
        public ReadOnlyCollection<BuyerDiscountEntity> List()
        {
            using (base.InitDataEntity())
            {
                // ToList runs the query before the using block disposes the context, so the
                // returned collection does not depend on the closed context.
                var q = DataEntity.BuyerDiscounts.Where(w => w.BusinessId == this.BusinessId).Select(s => new BuyerDiscountEntity
                {
                    AccountName = s.Account.AccountName,
                    AccountId = s.AccountId,
                    BusinessId = this.BusinessId,
                    BuyerTypeId = s.BuyerTypeId,
                    BuyerTypeName = s.BuyerType.BuyerType1,
                    Discount = s.Discount

                }).OrderBy(o => o.AccountName).ToList();

                return new ReadOnlyCollection<BuyerDiscountEntity>(q);
            }

        }
        public ReadOnlyCollection<BuyerDiscountEntity> GetListByNameStartsWith(string startWith)
        {
            throw new NotImplementedException();

        }
        public ReadOnlyCollection<BuyerDiscountEntity> GetListByNameEndsWith(string endWith)
        {
            throw new NotImplementedException();

        }
        public ReadOnlyCollection<BuyerDiscountEntity> GetListByNameContains(string containString)
        {
            throw new NotImplementedException();
        }
        public ReadOnlyCollection<BuyerDiscountEntity> GetListByNameEquals(string equal)
        {
            throw new NotImplementedException();
        }

        public List<BuyerProductDiscountEntity> GetBuyerProductDiscounts(bool bindGroupsOnly, Guid buyerId)
        {
            using (base.InitDataEntity())
            {
                // True returns one grid row per product group, and false returns one grid row per
                // product batch.
                if (bindGroupsOnly)
                {
                    // This is a left join, so a group of the business with no group-level discount
                    // for this buyer still appears, with a null DiscountPercentage.
                    return (from g in this.DataEntity.ProductGroups.Where(w => w.BusinessId == this.BusinessId)
                            join d in this.DataEntity.BuyerProductDiscounts.Where(w => w.DiscountOnGroupLevel && w.BusinessId == this.BusinessId && w.AccountId == buyerId)
                            on g.GroupId equals d.ProductGroupId into d1
                            from d2 in d1.DefaultIfEmpty()
                            select new BuyerProductDiscountEntity
                            {
                                GroupId = g.GroupId,
                                GroupName = g.GroupName,
                                DiscountPercentage = d2.Discount
                            }).OrderBy(o => o.GroupName).ToList();
                }
                else
                {
                    // Only batches of active products are listed. Because the discount joins on
                    // ProductId, every batch of one product shows that product's single discount.
                    return (from p in this.DataEntity.ProductBatches.Where(w => w.Product.BusinessId == this.BusinessId && w.Product.IsActive)
                            join d in this.DataEntity.BuyerProductDiscounts.Where(w => w.DiscountOnGroupLevel == false && w.BusinessId == this.BusinessId && w.AccountId == buyerId)
                            on p.ProductId equals d.ProductId into d1
                            from d2 in d1.DefaultIfEmpty()
                            select new BuyerProductDiscountEntity
                            {
                                GroupId = p.Product.GroupId,
                                BatchNumber = p.BatchNumber,
                                GroupName = p.Product.ProductGroup.GroupName,
                                BulkPurchaseRate = p.BulkPurchaseRate,
                                ProductId = p.ProductId,
                                BulkSalesRate = p.BulkSalesRate,
                                CategoryName = p.Product.ProductCategory != null ? p.Product.ProductCategory.CategoryName : "",
                                MFDName = p.Product.Manufacturer != null ? p.Product.Manufacturer.MFDName : "",
                                ProductCode = p.Product.Alias,
                                ProductName = p.Product.ProductName,
                                PurchaseRate = p.PurchaseRate,
                                SalesRate = p.SalesRate,
                                SalesRateB = p.SalesRateB,
                                SalesRateC = p.SalesRateC,
                                DiscountPercentage = d2.Discount
                            }).OrderBy(o => o.ProductName).ToList();
                }

            }

        }

        /// <summary>
        /// Upserts one BuyerProductDiscount per list item for the buyer, then saves all items in
        /// one SaveChanges call. It returns true once that call completes.
        /// </summary>
        public bool SaveBuyerDiscount(Guid buyerId, bool groupOnly, List<BuyerProductDiscountEntity> lstDiscount)
        {
            using (base.InitDataEntity())
            {
                foreach (var item in lstDiscount)
                {
                    BuyerProductDiscount objBuyerProductDiscount;
                    if (groupOnly)
                    {
                        // In group mode, a row matches only when it is flagged as group-level for
                        // this buyer and group.
                        objBuyerProductDiscount = DataEntity.BuyerProductDiscounts.Where(w => w.AccountId == buyerId && w.ProductGroupId == item.GroupId && w.DiscountOnGroupLevel).FirstOrDefault();
                    }
                    else
                    {
                        // The Local cache is checked first because rows added earlier in this loop
                        // are not in the database until SaveChanges. If the grid sends two batches
                        // of one product, the second item finds the row the first item added and
                        // overwrites its discount, so no second row is created. This lookup does
                        // not filter on DiscountOnGroupLevel.
                        objBuyerProductDiscount = DataEntity.BuyerProductDiscounts.Local.FirstOrDefault(w => w.AccountId == buyerId && w.ProductId == item.ProductId)
                            ?? DataEntity.BuyerProductDiscounts.Where(w => w.AccountId == buyerId && w.ProductId == item.ProductId).FirstOrDefault();
                    }

                    if (objBuyerProductDiscount == null)
                    {
                        // A new row gets a fresh Id and is stamped with the buyer and the current
                        // business.
                        objBuyerProductDiscount = new BuyerProductDiscount
                        {
                            Id = Guid.NewGuid(),
                            AccountId = buyerId,
                            BusinessId = this.BusinessId
                        };

                        DataEntity.BuyerProductDiscounts.Add(objBuyerProductDiscount);
                    }


                    // GroupId is stored in both modes, and product-level rows carry their
                    // product's group.
                    objBuyerProductDiscount.ProductGroupId = item.GroupId;

                    // ProductId is written only for product-level rows. Group-level rows keep
                    // whatever ProductId they already had.
                    if (!groupOnly)
                    {
                        objBuyerProductDiscount.ProductId = item.ProductId;
                    }

                    // The flag always follows the mode of this call, so a row matched by ProductId
                    // becomes product-level.
                    objBuyerProductDiscount.DiscountOnGroupLevel = groupOnly;
                    // A null DiscountPercentage is stored as null. GetBuyerProductDiscount then
                    // skips such a row at product level and reads it as 0 at group level.
                    objBuyerProductDiscount.Discount = item.DiscountPercentage;
                }

                base.SaveChanges(MethodInfo.GetCurrentMethod());
                return true;
            }
        }

        public decimal GetBuyerProductDiscount(Guid buyerId, Guid productId)
        {
            decimal discount = 0;
            using (base.InitDataEntity())
            {

                //verify if a discount exists on product
                var discountItem = DataEntity.BuyerProductDiscounts
                    .FirstOrDefault(w => w.ProductId == productId && w.AccountId == buyerId && w.DiscountOnGroupLevel == false && w.Discount.HasValue && w.Discount.Value > 0);

                if (discountItem != null)
                {
                    if (discountItem.Discount.HasValue)
                    {
                        discount = discountItem.Discount.Value;
                    }
                    return discount;
                }

                //else verify if discount exists on group
                var discountItemInGrp = DataEntity.BuyerProductDiscounts
                    .Where(w => w.AccountId == buyerId && w.DiscountOnGroupLevel)
                    .Join(this.DataEntity.ProductGroups, dg => dg.ProductGroupId, g => g.GroupId, (dg, g) => new { dg, g })
                    .Join(this.DataEntity.Products.Where(w => w.ProductId == productId), h => h.g.GroupId, p => p.GroupId, (h, p) => h.dg)

                    .FirstOrDefault();

                if (discountItemInGrp != null)
                {
                    if (discountItemInGrp.Discount.HasValue)
                    {
                        discount = discountItemInGrp.Discount.Value;
                    }
                }


            }
            // Returns 0 when neither a positive product-level discount nor a valued group-level
            // discount exists.
            return discount;
        }

        #endregion
    }
}

/*
 * Stores, reads and deletes product groups, scoped by the business id held on the base class. New
 * and changed rows are stamped with the current user and time and saved through base.SaveChanges.
 * Reads map store rows to ProductGroupEntity with FastMapper and wrap lists in a read-only
 * collection. Delete returns a DeleteResult for every outcome, including exceptions. Add and
 * Update do not check names themselves, so callers check IsDuplicate first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistData;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.BAL.Master.ProductBAL
{
    /// <summary>
    /// UserId and BusinessId, read throughout, come from the values passed to this constructor and
    /// held by the base class.
    /// </summary>
    public class ProductGroupOperationsBAL : RenneLia.BusinessLayer.BaseClass,  ICRUDMasters<ProductGroupEntity>
    {
        public ProductGroupOperationsBAL(Guid userId, Guid businessId, Guid yearId) :
            base(userId, businessId, yearId)
        {

        }

        public Guid Add(ProductGroupEntity entity)
        {
            // The key is generated here, so any GroupId on the incoming entity is ignored.
            // BusinessId comes from the current context, not from the entity.
            RenneLia.DAL.GistData.ProductGroup productGroup = new RenneLia.DAL.GistData.ProductGroup()
            {  BusinessId = BusinessId, 
               GroupId = Guid.NewGuid(),
               CreatedOn = DateTime.Now,
               CreatedBy = UserId
            };

            productGroup.GroupName = entity.GroupName;
            productGroup.IsSystemDefined = entity.IsSystemDefined;
            productGroup.ParentGroupId = entity.ParentGroupId;
            // The updated fields are filled at creation too, so a new row carries the same user in
            // both created and updated columns.
            productGroup.UpdatedBy = UserId;
            productGroup.UpdatedOn = DateTime.Now;
            DataEntity.ProductGroups.Add(productGroup);
            base.SaveChanges(MethodBase.GetCurrentMethod());
            // The generated id is returned so the caller can refer to the row just saved.
            return productGroup.GroupId;
        }

        public bool Update(ProductGroupEntity entity)
        {
            // SingleOrDefault gives null when the id is not in this business, and throws if more
            // than one row matches.
            var item = DataEntity.ProductGroups.Where(w => w.BusinessId == BusinessId && w.GroupId == entity.GroupId).SingleOrDefault();
            if (item != null)
            {
                // Only the name and parent change here, so IsSystemDefined keeps the value it was
                // given in Add.
                item.GroupName = entity.GroupName;
                item.ParentGroupId = entity.ParentGroupId;
                item.UpdatedBy = UserId;
                item.UpdatedOn = DateTime.Now;
                base.SaveChanges(MethodBase.GetCurrentMethod());
                return true;
            }
            // False means no group with this id exists in the current business and nothing was
            // saved.
            return false;
        }

        public DeleteResult Delete(Guid id)
        {
            DeleteResult result;
            try
            {
                // Any product still assigned to the group blocks the delete. The child list names
                // "Product" so the caller can report what refers to it.
                var product = DataEntity.Products.Where(w => w.GroupId == id).FirstOrDefault();
                if (product != null)
                {
                  List<string>childEntity  = new List <string>();
                  if (product != null) childEntity.Add("Product");
                    result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, childEntity);
                }
                else
                {
                    // If no group matches, group is null and reading IsSystemDefined throws, which
                    // the catch below returns as DeleteError.
                    ProductGroup group = DataEntity.ProductGroups.Where(w => w.BusinessId == BusinessId && w.GroupId == id).SingleOrDefault();
                    if (group.IsSystemDefined)
                    {
                        // System defined groups are kept even when no product uses them.
                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, "Can't delete system defined group");
                    }
                    else
                    {
                        DataEntity.ProductGroups.Remove(group);
                        base.SaveChanges(MethodBase.GetCurrentMethod());
                        // The group name is read from the removed object after SaveChanges and
                        // used as the success message.
                        result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, group.GroupName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the queries or from SaveChanges come back as DeleteError with the
                // exception message instead of propagating.
                result = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return result;
        }

        public bool IsDuplicate(Guid id, string name)
        {
            bool retValue = false;
            // The group's own id is excluded so it does not clash with itself. For example, saving
            // group A with its current name returns false, and renaming A to a name B holds
            // returns true.
            var item = DataEntity.ProductGroups.Where(w => w.GroupName == name && w.GroupId != id && w.BusinessId == BusinessId).FirstOrDefault();
            retValue = (item != null) ? true : false;
            return retValue;
        }

        public ProductGroupEntity Get(Guid id)
        {
            var id1 = DataEntity.ProductGroups.Where(w => w.BusinessId == this.BusinessId && w.GroupId == id).SingleOrDefault();
            return FastMapper.TypeAdapter.Adapt<ProductGroup, ProductGroupEntity>(id1);
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity> List()
        {
           // Sorted by name. The GetListBy methods below apply no ordering.
           return new System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity>(FastMapper.TypeAdapter.Adapt <List<RenneLia.DAL.GistData.ProductGroup>,List<ProductGroupEntity>>(DataEntity.ProductGroups.Where(w=> w.BusinessId == this.BusinessId).OrderBy(o => o.GroupName).ToList()));
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity> GetListByNameStartsWith(string startWith)
        {
            var retList = DataEntity.ProductGroups.Where(w => w.BusinessId == BusinessId && w.GroupName.StartsWith(startWith)).ToList();
            return new System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity>(FastMapper.TypeAdapter.Adapt<List<RenneLia.DAL.GistData.ProductGroup>, List<ProductGroupEntity>>(retList));
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity> GetListByNameEndsWith(string startWith)
        {
            var retList = DataEntity.ProductGroups.Where(w => w.BusinessId == BusinessId && w.GroupName.EndsWith(startWith)).ToList();
            return new System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity>(FastMapper.TypeAdapter.Adapt<List<RenneLia.DAL.GistData.ProductGroup>, List<ProductGroupEntity>>(retList));
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity> GetListByNameContains(string containsString)
        {
            var retList = DataEntity.ProductGroups.Where(w => w.BusinessId == BusinessId && w.GroupName.Contains(containsString)).ToList();
            return new System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity>(FastMapper.TypeAdapter.Adapt<List<RenneLia.DAL.GistData.ProductGroup>, List<ProductGroupEntity>>(retList));
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity> GetListByNameEquals(string groupName)
        {
            // Several rows can come back, because nothing in this class stops two groups sharing a
            // name.
            var retList = DataEntity.ProductGroups.Where(w => w.BusinessId == BusinessId && w.GroupName == groupName).ToList();
            return new System.Collections.ObjectModel.ReadOnlyCollection<ProductGroupEntity>(FastMapper.TypeAdapter.Adapt<List<RenneLia.DAL.GistData.ProductGroup>, List<ProductGroupEntity>>(retList));
        }
    }


}

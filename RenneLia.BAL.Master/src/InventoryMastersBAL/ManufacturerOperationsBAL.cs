using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using FastMapper;
using RenneLia.BusinessLayer;
using DataRepo = RenneLia.DAL.GistInvMasterData.ProductEntities;
using MasterEntity = RenneLia.Master.InventoryMasterEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.BAL.Master.InventoryMasters;


namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    /// <summary>
    /// Business Access implementation of Manufacturer Master
    /// This sends the selections made to the database by invoking 
    /// the data access methods.
    /// </summary>
    /// <remarks>
    /// You need to instantiate this class with userid, business id
    /// same time period id
    /// </remarks>
    public class ManufacturerOperationsBAL : InvMasterBaseClass,
        ICRUDMasters<MasterEntity.ManufacturerEntity>
    {
        #region Constructors

        /// <summary>
        /// Only public constructor
        /// </summary>
        /// <param name="userId">Logged in user id</param>
        /// <param name="businessId">Active business Id</param>
        /// <param name="yearId">Time Period Id</param>
        public ManufacturerOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        #endregion Constructors

        #region ICrudMasters Members

        #region Add

        /// <summary>
        /// Adds a Manufacturer to the database
        /// </summary>
        /// <param name="entity">Manufacturer to be added</param>
        /// <returns>Unique Id of the added Manufacturer</returns>
        public Guid Add(MasterEntity.ManufacturerEntity entity)
        {
            //1. Get the mapped entity for manufacturer
            using (InitDataEntity())
            {
                // Any id carried on the incoming entity is replaced below, so Add always creates a
                // new row and never overwrites an existing one.
                DataRepo.Manufacturer manufacturer = TypeAdapter.Adapt<MasterEntity.ManufacturerEntity,
                DataRepo.Manufacturer>(entity);

                //2. Generate new Unique Id
                manufacturer.MFDId = System.Guid.NewGuid();
                // The row is only queued here and is written by SaveChanges. The new id is
                // returned after that call.
                DataEntity.Manufacturers.Add(manufacturer);

                //3. Save Database Entries
                SaveChanges(MethodBase.GetCurrentMethod());

                //4. Return the added Manufacturer
                return manufacturer.MFDId;
            }
        }

        #endregion Add

        #region Update

        /// <summary>
        /// Update the details of the Manufacturer
        /// </summary>
        /// <param name="entity">Manufacturer to be updated.</param>
        /// <returns>Returns true if the Manufcaturer is updated,
        /// otherwise false.</returns>
        public bool Update(MasterEntity.ManufacturerEntity entity)
        {
            //1. Get the Manufacturer to be updated
            using (InitDataEntity())
            {
                // The BusinessId filter makes an id that belongs to another business behave as not
                // found, so Update returns false for it.
                DataRepo.Manufacturer manufacturer = (from manufac in DataEntity.Manufacturers
                                                      where manufac.MFDId.Equals(entity.MFDId)
                                                      && manufac.BusinessId == this.BusinessId
                                                      select manufac).SingleOrDefault();

                //2. Map the property
                if (manufacturer != null)
                {
                    // Only the name is copied onto the tracked row, and every other stored column
                    // is left as it was. Saving pushes just this change.
                    manufacturer.MFDName = entity.MFDName;

                    //3. Save the mapped entity
                    SaveChanges(MethodBase.GetCurrentMethod());

                    //4. return true as returning successfully updated entity
                    return true;
                }
                //5. return false as entity to be updated is not found.
                else return false;
            }
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// Deletes the entity with unique id if exists
        /// </summary>
        /// <param name="id">Unique Id of the to be deleted entity</param>
        /// <returns>Returns the result of the delete operation</returns>
        public DeleteResult Delete(Guid id)
        {
            // Every path returns a new DeleteResult; the local only holds the value being
            // returned.
            DeleteResult result;
            try
            {
                //1. Get the Manufacturer to be deleted
                using (InitDataEntity())
                {
                    // Any product that still refers to this manufacturer id blocks the delete, so
                    // only the first one is fetched.
                    DataRepo.Product product = (from prod in DataEntity.Products
                                                where prod.ManufacturerId.Equals(id)
                                                select prod)
                                                .FirstOrDefault();

                    if (product!=null)
                    {
                        //To store the data contracts that hold the instance.
                        List<string> dbContract = new List<string>();
                        if (product != null)
                            dbContract.Add("Product");
                        // A Contract result carries the names of the data sets that still hold
                        // this manufacturer, so the caller can tell the user why the delete was
                        // refused.
                        return result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, dbContract);
                    }
                    else
                    {
                        // Only reached when no product refers to the id. The lookup is limited to
                        // the active business, and SingleOrDefault throws if more than one row
                        // matches.
                        DataRepo.Manufacturer manufacturer = (from manufac in DataEntity.Manufacturers
                                                              where manufac.MFDId.Equals(id)
                                                              && manufac.BusinessId == this.BusinessId
                                                              select manufac).SingleOrDefault();

                        //2. Delete the object from the database
                        DataEntity.Manufacturers.Remove(manufacturer);

                        //3. Save the database operation to the database
                        SaveChanges(MethodBase.GetCurrentMethod());

                        //4. Return success because entity was found
                        return result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, manufacturer.MFDName);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception raised while querying, removing or saving comes back as an Error
                // result carrying its message, so Delete reports failures through its result
                // instead of throwing them to the caller.
                return result = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }

        }
        #endregion Delete

        /// <summary>
        /// Duplication checker. Used during 
        /// updation of existing records.
        /// </summary>
        /// <param name="id">Unique Id of Manufacturer to be updated.</param>
        /// <param name="name">new Name for the Manufacturer</param>
        /// <returns>True if any Manufacturer has the name as input parameter.</returns>
        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                // The manufacturer with the given id is excluded, so keeping the same name while
                // updating does not count as a duplicate. Entity Framework runs the name
                // comparison in the database, so whether letter case matters depends on the
                // database collation.
                var mfd = (from manufac in DataEntity.Manufacturers
                                           where manufac.MFDName.Equals(name)
                                           && manufac.MFDId != id
                                           && manufac.BusinessId == this.BusinessId
                                           select manufac).FirstOrDefault();
                // True when another manufacturer in the active business already uses the name.
                return (bool)(mfd != null);
            }
        }

        /// <summary>
        /// Returns the mapped manufacturer with this id in the active business. SingleOrDefault
        /// gives null to the adapter when nothing matches.
        /// </summary>
        public MasterEntity.ManufacturerEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                DataRepo.Manufacturer manufacturer = (from manufac in DataEntity.Manufacturers
                                                      where manufac.BusinessId == this.BusinessId
                                                      && manufac.MFDId == id
                                                      select manufac).SingleOrDefault();

                MasterEntity.ManufacturerEntity entity = TypeAdapter.Adapt<
                DataRepo.Manufacturer,
                MasterEntity.ManufacturerEntity>(manufacturer);

                return entity;
            }
        }

        /// <summary>
        /// Returns every manufacturer of the active business, sorted by name.
        /// </summary>
        public ReadOnlyCollection<MasterEntity.ManufacturerEntity> List()
        {
            using (InitDataEntity())
            {
                // ToList runs the query while the data context opened above is still in use.
                // Mapping is then done on the loaded rows.
                List<DataRepo.Manufacturer> manufacturer = (from manufac in DataEntity.Manufacturers
                                                            where manufac.BusinessId == this.BusinessId
                                                            orderby manufac.MFDName
                                                            select manufac).ToList();

                List<MasterEntity.ManufacturerEntity> entity = TypeAdapter.Adapt<
                List<DataRepo.Manufacturer>,
                List<MasterEntity.ManufacturerEntity>>(manufacturer);

                // The list is wrapped as read-only so callers cannot add or remove items in the
                // returned result.
                return new ReadOnlyCollection<MasterEntity.ManufacturerEntity>(entity);
            }
        }

        #region List query methods

        /// <summary>
        /// Name filters are turned into SQL by Entity Framework. Results are always limited to the
        /// active business and sorted by name.
        /// </summary>
        public ReadOnlyCollection<MasterEntity.ManufacturerEntity> GetListByNameStartsWith(string startWith)
        {
            using (InitDataEntity())
            {
                // StartsWith becomes a LIKE pattern on the name column. For example, "Ac" matches
                // "Acme" but not "Bacon".
                List<DataRepo.Manufacturer> manufacturer = (from manufac in DataEntity.Manufacturers
                                                            where manufac.BusinessId == this.BusinessId
                                                            && manufac.MFDName.StartsWith(startWith)
                                                            orderby manufac.MFDName
                                                            select manufac).ToList();

                List<MasterEntity.ManufacturerEntity> entity = TypeAdapter.Adapt<
                List<DataRepo.Manufacturer>,
                List<MasterEntity.ManufacturerEntity>>(manufacturer);

                return new ReadOnlyCollection<MasterEntity.ManufacturerEntity>(entity);
            }
        }

        public ReadOnlyCollection<MasterEntity.ManufacturerEntity> GetListByNameEndsWith(string endWith)
        {
            using (InitDataEntity())
            {
                // EndsWith matches on the end of the name. For example, "ion" matches "Union" but
                // not "Ionic".
                List<DataRepo.Manufacturer> manufacturer = (from manufac in DataEntity.Manufacturers
                                                            where manufac.BusinessId == this.BusinessId
                                                            && manufac.MFDName.EndsWith(endWith)
                                                            orderby manufac.MFDName
                                                            select manufac).ToList();

                List<MasterEntity.ManufacturerEntity> entity = TypeAdapter.Adapt<
                List<DataRepo.Manufacturer>,
                List<MasterEntity.ManufacturerEntity>>(manufacturer);

                return new ReadOnlyCollection<MasterEntity.ManufacturerEntity>(entity);
            }
        }

        public ReadOnlyCollection<MasterEntity.ManufacturerEntity> GetListByNameContains(string containString)
        {
            using (InitDataEntity())
            {
                // Contains matches the text anywhere in the name. For example, "me" matches both
                // "Acme" and "Meridian" when the collation ignores case.
                List<DataRepo.Manufacturer> manufacturer = (from manufac in DataEntity.Manufacturers
                                                            where manufac.BusinessId == this.BusinessId
                                                            && manufac.MFDName.Contains(containString)
                                                            orderby manufac.MFDName
                                                            select manufac).ToList();

                List<MasterEntity.ManufacturerEntity> entity = TypeAdapter.Adapt<
                List<DataRepo.Manufacturer>,
                List<MasterEntity.ManufacturerEntity>>(manufacturer);

                return new ReadOnlyCollection<MasterEntity.ManufacturerEntity>(entity);
            }
        }

        public ReadOnlyCollection<MasterEntity.ManufacturerEntity> GetListByNameEquals(string equal)
        {
            using (InitDataEntity())
            {
                // An exact name match can still return more than one row, because Add itself does
                // not reject duplicate names.
                List<DataRepo.Manufacturer> manufacturer = (from manufac in DataEntity.Manufacturers
                                                            where manufac.BusinessId == this.BusinessId
                                                            && manufac.MFDName.Equals(equal)
                                                            orderby manufac.MFDName
                                                            select manufac).ToList();

                List<MasterEntity.ManufacturerEntity> entity = TypeAdapter.Adapt<
                List<DataRepo.Manufacturer>,
                List<MasterEntity.ManufacturerEntity>>(manufacturer);

                return new ReadOnlyCollection<MasterEntity.ManufacturerEntity>(entity);
            }
        }

        #endregion List query methods

        #endregion ICrudMasters Members

    }
}

/*
 * Creates, updates, deletes and reads godown records for the current business, with each query on
 * Godowns filtered by the BusinessId from BaseClass. Writes go through DataEntity and are
 * persisted by SaveChanges, which is given the calling method. Reads map Godown rows to
 * GodownEntity objects with FastMapper. The save path does not check names, so
 * IsDuplicateGodownName is the separate check for that.
 */
using RenneLia.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;
using RenneLia.BusinessEntities;
using System.Globalization;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistData;
namespace RenneLia.BAL.BusinessConfigBAL
{
    public class GodownOperationsBAL : BaseClass
    {
        /// <summary>
        /// Hands the ids to BaseClass; the methods below read UserId and BusinessId back from it.
        /// </summary>
        public GodownOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        /// <summary>
        /// An empty godownId means insert: a new id is generated, creation fields are set once, and
        /// that id is returned. Otherwise the godown must exist in this business or an exception is
        /// thrown. Both paths then overwrite every editable field and the update stamp, so callers
        /// must pass all values, not only the changed ones.
        /// </summary>
        public Guid AddUpdateGodown(Guid godownId, string godownName, string address1, string address2, string address3, string city, string state, string zipCode, bool allowPurchaseInGodown)
        {
            Godown godown;
            if (godownId == Guid.Empty)
            {
                godown = new Godown();
                godownId = Guid.NewGuid();
                godown.BusinessId = BusinessId;
                godown.GodownId = godownId;
                godown.CreatedBy = UserId;
                godown.CreatedOn = DateTime.Now;
                // The new entity is added before its fields are filled in; the assignments below
                // still reach the same object before SaveChanges.
                DataEntity.Godowns.Add(godown);
            }
            else
            {
                godown = DataEntity.Godowns.Where(w => w.BusinessId == BusinessId && w.GodownId == godownId).SingleOrDefault();
                if (godown == null)
                {
                    throw new Exception(string.Format(CultureInfo.CurrentCulture, "Record not found", godownName));
                }
            }
            godown.AllowPurchaseInGodown = allowPurchaseInGodown;
            godown.GodownName = godownName;
            godown.Address1 = address1;
            godown.Address2 = address2;
            godown.Address3 = address3;
            godown.City = city;
            godown.State = state;
            godown.PinZipCode = zipCode;
            godown.UpdatedBy = UserId;
            godown.UpdatedOn = DateTime.Now;
            SaveChanges(MethodInfo.GetCurrentMethod());
            return godownId;
        }
        /// <summary>
        /// Reports the outcome as a DeleteResult instead of throwing. It gives DeleteFail when a
        /// product ledger row uses the godown or the godown is system defined, and DeleteSuccess
        /// with the godown name after removal. Any exception becomes DeleteError with its message.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult delRes;
            try
            {
                // A single ledger row with this GodownId is enough to block deletion.
                ProductLedger ledger = DataEntity.ProductLedgers.Where(w => w.GodownId == id).FirstOrDefault();
                if (ledger != null)
                {
                    List<string> refs = new List<string>();
                    if (ledger != null)
                    {
                        refs.Add("Product/Transactions");
                    }
                    delRes = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, refs);
                }
                else
                {
                    // If no godown matches, reading IsSystemDefined throws, and the catch block
                    // reports DeleteError.
                    Godown godown = DataEntity.Godowns.Where(w => w.BusinessId == BusinessId && w.GodownId == id).SingleOrDefault();
                    if (godown.IsSystemDefined)
                    {
                        delRes = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, "Can't delete system defined godown");
                    }
                    else
                    {
                        DataEntity.Godowns.Remove(godown);
                        SaveChanges(MethodInfo.GetCurrentMethod());
                        delRes = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, godown.GodownName);
                    }
                }
            }
            catch (Exception ex)
            {
                delRes = new DeleteResult(id, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
            return delRes;
        }
        public GodownEntity Get(Guid godownId)
        {
            // SingleOrDefault throws if more than one row matches this id within the business.
            return FastMapper.TypeAdapter.Adapt<DAL.GistData.Godown, GodownEntity>(DataEntity.Godowns.Where(w => w.BusinessId == BusinessId && w.GodownId == godownId).SingleOrDefault());
        }
        public ReadOnlyCollection<GodownEntity> List()
        {
            // Sorted by name so callers get a stable display order.
            return new ReadOnlyCollection<GodownEntity>(FastMapper.TypeAdapter.Adapt<List<Godown>, List<GodownEntity>>(DataEntity.Godowns.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.GodownName).ToList()));
        }
        /// <summary>
        /// Prefers the godown flagged DefaultGodown. If there is none, it falls back to the
        /// business's first godown, and with no OrderBy that first row is whichever the query
        /// returns first.
        /// </summary>
        public GodownEntity GetDefaultGodown()
        {
            GodownEntity godown = FastMapper.TypeAdapter.Adapt<DAL.GistData.Godown, GodownEntity>(DataEntity.Godowns.Where(w => w.BusinessId == BusinessId && w.DefaultGodown).FirstOrDefault());
            if (godown == null)
            {
                godown = FastMapper.TypeAdapter.Adapt<DAL.GistData.Godown, GodownEntity>(DataEntity.Godowns.Where(w => w.BusinessId == BusinessId).FirstOrDefault());
            }
            return godown;
        }

        /// <summary>
        /// Excluding godownId lets an edit keep its own name. Passing Guid.Empty for a new godown
        /// makes any existing match count as a duplicate.
        /// </summary>
        public bool IsDuplicateGodownName(Guid godownId, string godownName)
        {
            bool isDup = false;
            Godown item = DataEntity.Godowns.Where(w => w.GodownName == godownName && w.GodownId != godownId && w.BusinessId == BusinessId).FirstOrDefault();
            isDup = item == null ? false : true;
            return isDup;
        }
    }
}

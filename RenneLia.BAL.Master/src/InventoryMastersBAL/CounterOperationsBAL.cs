/*
 * Stores and queries the counters of one business, turning stored Counter rows into CounterEntity
 * objects for callers. Every method opens its own data scope with InitDataEntity, works through
 * DataEntity, and disposes the scope on return, so no tracked state carries from one call to the
 * next. Writes go through SaveChanges with the calling method's MethodBase. Apart from
 * UpdateCounterOtherDetails, every read and write is limited to the BusinessId given at
 * construction. Login details also tie a machine name to at most one counter, which
 * GetByMachineName relies on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

using FastMapper;
using RenneLia.BAL.Master.InventoryMasters;
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Common.DeleteOperations;


namespace RenneLia.BAL.Master.InventoryMastersBAL
{
    /// <summary>
    /// Contains CRUD operations for Counter Operations
    /// </summary>
    public class CounterOperationsBAL : InvMasterBaseClass, ICRUDMasters<CounterEntity>
    {
        #region 01. CounterOperationsBAL methods...

        #region 01. CounterOperationsBAL(Guid userId, Guid businessId, Guid yearId)
        /// <summary>
        /// The user, business and year ids are passed to the base class, and BusinessId from there
        /// scopes every query below.
        /// </summary>
        public CounterOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }
        #endregion

        #endregion

        #region 02. ICRUDMasters Members

        #region 01. Guid Add(CounterEntity entity)
        /// <summary>
        /// The caller's CounterId is ignored: a fresh Guid is created here and returned once the
        /// save has run, so callers must use the return value to refer to the new counter.
        /// </summary>
        public Guid Add(CounterEntity entity)
        {
            using (InitDataEntity())
            {
                // BusinessId comes from this instance, not from the entity, so a counter is always
                // created under the current business.
                Counter counterEntity = new Counter()
                                            {
                                                CounterId = Guid.NewGuid(),
                                                BusinessId = BusinessId
                                            };
                counterEntity.AllowCashCollection = entity.AllowCashCollection;
                counterEntity.CounterName = entity.CounterName;
                DataEntity.Counters.Add(counterEntity);
                SaveChanges(MethodBase.GetCurrentMethod());
                return counterEntity.CounterId;
            }
        }
        #endregion

        #region 02. DeleteResult Delete(Guid id)
        /// <summary>
        /// Any exception thrown while finding, removing or saving the counter is caught and
        /// returned as DeleteFail with the exception message, so callers must check the result
        /// state rather than expect an exception.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult result;
            try
            {
                using (InitDataEntity())
                {
                    // The lookup is by CounterId, filtered by BusinessId.
                    Counter counterEntity = DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.CounterId == id).SingleOrDefault();
                    // If no counter matches, counterEntity is null here, and the exception that
                    // follows is reported through the catch block below.
                    DataEntity.Counters.Remove(counterEntity);
                    SaveChanges(MethodBase.GetCurrentMethod());
                    // On success the result carries the counter's name, read from the entity that
                    // was just removed.
                    result = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, counterEntity.CounterName);
                }
            }
            catch (Exception e)
            {
                result = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, e.Message);
            }
            return result;
        }
        #endregion

        #region 03. CounterEntity Get(Guid id)
        /// <summary>
        /// A counter owned by another business is not found, even when the id is correct.
        /// </summary>
        public CounterEntity Get(Guid id)
        {
            using (InitDataEntity())
            {
                Counter counterData = DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.CounterId == id).SingleOrDefault();                
                return TypeAdapter.Adapt<Counter, CounterEntity>(counterData);
            }
        }
        #endregion

        #region 04. bool IsDuplicate(Guid id, string name)
        /// <summary>
        /// The counter's own id is excluded, so saving a counter under its current name is not a
        /// duplicate; for example, if counter X is named "Front", IsDuplicate(X, "Front") is false
        /// and IsDuplicate(Y, "Front") is true.
        /// </summary>
        public bool IsDuplicate(Guid id, string name)
        {
            using (InitDataEntity())
            {
                Counter counterData = DataEntity.Counters.Where(w => w.CounterName == name && w.CounterId != id && w.BusinessId == BusinessId).FirstOrDefault();
                return counterData == null ? false : true;
            }
        }
        #endregion

        #region 05. bool Update(CounterEntity entity)
        /// <summary>
        /// Only AllowCashCollection and CounterName are copied; machine and login fields stay as
        /// they are and are set only by UpdateCounterOtherDetails.
        /// </summary>
        public bool Update(CounterEntity entity)
        {
            using (InitDataEntity())
            {
                Counter counterEntity = DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.CounterId == entity.CounterId).SingleOrDefault();
                counterEntity.AllowCashCollection = entity.AllowCashCollection;
                counterEntity.CounterName = entity.CounterName;
                SaveChanges(MethodBase.GetCurrentMethod());
                return true;
            }
        }
        #endregion

        #region 06. void UpdateCounterOtherDetails(Guid counterId, DateTime lastLoggedInTime, Guid lastLoggedInUser, string machineIP, string machineName)
        /// <summary>
        /// Records which user logged in at which machine and when, and moves the machine name onto
        /// the given counter.
        /// </summary>
        public void UpdateCounterOtherDetails(Guid counterId, DateTime lastLoggedInTime, Guid lastLoggedInUser, string machineIP, string machineName)
        {
            using (InitDataEntity())
            {
                // This search is not filtered by BusinessId, so the machine name is removed from
                // matching counters in every business.
                var counterEntities = DataEntity.Counters.Where(w => w.MachineName == machineName).ToList();
                foreach (var item in counterEntities)
                {
                    // Each counter found above has its MachineName cleared, which keeps one
                    // machine name on at most one counter after the save.
                    DataEntity.Counters.Where(w => w.CounterId == item.CounterId).FirstOrDefault().MachineName = string.Empty;
                }
                // If counterId was among the counters just cleared, the assignment below sets its
                // name back, and a single SaveChanges writes both the clearing and the new values.
                Counter counterEntity = DataEntity.Counters.Where(w => w.CounterId == counterId).SingleOrDefault();
                counterEntity.LastLoggedInTime = lastLoggedInTime;
                counterEntity.LastLoggedInUser = lastLoggedInUser;
                counterEntity.MachineIP = machineIP;
                counterEntity.MachineName = machineName;
                SaveChanges(MethodBase.GetCurrentMethod());
            }
        }
        #endregion

        #region 07. ReadOnlyCollection<CounterEntity> List()
        /// <summary>
        /// All counters of the business, sorted by name.
        /// </summary>
        public ReadOnlyCollection<CounterEntity> List()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<CounterEntity>(
                    TypeAdapter.Adapt<List<Counter>, List<CounterEntity>>(DataEntity.Counters.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.CounterName).ToList()));
            }
        }
        #endregion

        #region 08. List<CounterEntity> ListCashCounter()
        /// <summary>
        /// Returns a plain List, unlike the other list methods, and only includes counters with
        /// AllowCashCollection set.
        /// </summary>
        public List<CounterEntity> ListCashCounter()
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<List<Counter>, List<CounterEntity>>(DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.AllowCashCollection == true).OrderBy(o => o.CounterName).ToList());
            }
        }
        #endregion

        #region 09. ReadOnlyCollection<CounterEntity> GetActiveCounters()
        /// <summary>
        /// The filter is only BusinessId with name order, so the result is the same set as List.
        /// </summary>
        public ReadOnlyCollection<CounterEntity> GetActiveCounters()
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<CounterEntity>(
                    TypeAdapter.Adapt<List<Counter>, List<CounterEntity>>(DataEntity.Counters.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.CounterName).ToList()));
            }
        }
        #endregion

        #region 10. ReadOnlyCollection<CounterEntity> GetListByNameStartsWith(string startWith)
        /// <summary>
        /// The four name searches differ only in how CounterName is matched; each keeps the
        /// BusinessId filter and sorts by name.
        /// </summary>
        public ReadOnlyCollection<CounterEntity> GetListByNameStartsWith(string startWith)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<CounterEntity>(
                    TypeAdapter.Adapt<List<Counter>, List<CounterEntity>>(DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.CounterName.StartsWith(startWith)).OrderBy(o => o.CounterName).ToList()));
            }
        }
        #endregion

        #region 11. ReadOnlyCollection<CounterEntity> GetListByNameEndsWith(string endWith)
        public ReadOnlyCollection<CounterEntity> GetListByNameEndsWith(string endWith)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<CounterEntity>(
                    TypeAdapter.Adapt<List<Counter>, List<CounterEntity>>(DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.CounterName.EndsWith(endWith)).OrderBy(o => o.CounterName).ToList()));
            }
        }
        #endregion

        #region 12. ReadOnlyCollection<CounterEntity> GetListByNameContains(string containString)
        public ReadOnlyCollection<CounterEntity> GetListByNameContains(string containString)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<CounterEntity>(
                    TypeAdapter.Adapt<List<Counter>, List<CounterEntity>>(DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.CounterName.Contains(containString)).OrderBy(o => o.CounterName).ToList()));
            }
        }
        #endregion

        #region 13. ReadOnlyCollection<CounterEntity> GetListByNameEquals(string equal)
        public ReadOnlyCollection<CounterEntity> GetListByNameEquals(string equal)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<CounterEntity>(
                    TypeAdapter.Adapt<List<Counter>, List<CounterEntity>>(DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.CounterName.Equals(equal)).OrderBy(o => o.CounterName).ToList()));
            }
        }
        #endregion

        #region 14. CounterEntity GetByMachineName(string machineName)
        /// <summary>
        /// FirstOrDefault returns the first match; UpdateCounterOtherDetails keeps at most one
        /// counter per machine name, so normally there is only one.
        /// </summary>
        public CounterEntity GetByMachineName(string machineName)
        {
            using (InitDataEntity())
            {
                return TypeAdapter.Adapt<Counter, CounterEntity>(DataEntity.Counters.Where(w => w.BusinessId == BusinessId && w.MachineName == machineName).FirstOrDefault());
            }
        }
        #endregion

        #endregion
    }
}

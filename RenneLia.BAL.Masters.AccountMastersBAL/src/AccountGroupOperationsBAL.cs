/*
 * Reads and edits the account group tree of one business. Each group points to its parent through
 * ParentGroupid, and a group with no parent, or with itself as parent, is a top group. Every read
 * goes through LoadGroups, which pulls all groups of BusinessId into plain objects in one query;
 * the tree walks, sorting and name filters then run in memory on that list. AddSubGroups is the
 * shared depth first walk down the tree, while GetHeadSystemDefinedIdForGroup climbs up to the
 * top. IsDuplicate, Add, Update and Delete each open their own data context and save at once.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.Common.DeleteOperations;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    /// <summary>
    /// Account group tree of one business. Groups nest through ParentGroupid; the top groups are
    /// the heads (SystemDefinedId 1 to 4, AccountHeadSystemIdEnum).
    /// </summary>
    public class AccountGroupOperationsBAL : AccMasterBaseClass
    {
        #region Constructors

        public AccountGroupOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Shares the caller's data context.
        /// </summary>
        public AccountGroupOperationsBAL(GistDBAccMasterEntities gistEntities, Guid userId, Guid businessId, Guid yearId)
            : base(gistEntities, userId, businessId, yearId)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The groups with the given system ids, each followed by all of its sub groups (depth
        /// first, siblings by name).
        /// </summary>
        public ReadOnlyCollection<AccountGroupEntity> GetRecursiveAccountGroups(List<AccountGroupSystemIdEnum> systemDefinedIds)
        {
            // The whole group list is loaded once and handed to every AddSubGroups call, so the
            // walk makes no further queries.
            List<AccountGroupEntity> groups = LoadGroups();
            // A null list is treated as empty, which gives an empty result instead of an
            // exception.
            List<short> ids = systemDefinedIds == null ? new List<short>() : systemDefinedIds.Select(s => (short)s).ToList();
            var result = new List<AccountGroupEntity>();
            // Only groups carrying one of the requested system ids start a branch. Roots come in
            // name order, and each root's whole subtree is appended before the next root.
            foreach (AccountGroupEntity group in groups.Where(w => w.SystemDefinedId.HasValue && ids.Contains(w.SystemDefinedId.Value)).OrderBy(o => o.GroupName))
            {
                result.Add(group);
                AddSubGroups(groups, group.GroupId, result);
            }
            return new ReadOnlyCollection<AccountGroupEntity>(result);
        }

        /// <summary>
        /// Same as GetRecursiveAccountGroups.
        /// </summary>
        public ReadOnlyCollection<AccountGroupEntity> GetAccountGroups(List<AccountGroupSystemIdEnum> systemDefinedIds)
        {
            return GetRecursiveAccountGroups(systemDefinedIds);
        }

        /// <summary>
        /// Every group of the business, by name.
        /// </summary>
        public ReadOnlyCollection<AccountGroupEntity> GetAccountGroups()
        {
            // This is a flat list in name order, not tree order; ParentGroupName is already filled
            // by LoadGroups.
            return new ReadOnlyCollection<AccountGroupEntity>(LoadGroups().OrderBy(o => o.GroupName).ToList());
        }

        public AccountGroupEntity GetAccountGroup(Guid groupId)
        {
            // Returns null for an id that is not in this business, since LoadGroups holds only
            // BusinessId's groups. The full list is loaded even when one group is wanted.
            return LoadGroups().Where(w => w.GroupId == groupId).FirstOrDefault();
        }

        public AccountGroupEntity GetAccountGroupBySystemDefinedId(AccountGroupSystemIdEnum systemDefinedId)
        {
            // If several groups share the system id, the first in load order is returned; if none
            // has it, the result is null.
            return LoadGroups().Where(w => w.SystemDefinedId == (short)systemDefinedId).FirstOrDefault();
        }

        public ReadOnlyCollection<AccountGroupEntity> GetAccountGroupsEqual(string name)
        {
            // Equals is ordinal and case sensitive, so "Cash" does not match "cash"; a null name
            // matches nothing.
            return GetAccountGroupsWhere(w => w.GroupName.Equals(name));
        }

        /// <summary>
        /// StartsWith, EndsWith and Contains throw ArgumentNullException for a null name once the
        /// filter runs; StartsWith and EndsWith compare by the current culture.
        /// </summary>
        public ReadOnlyCollection<AccountGroupEntity> GetAccountGroupsStartWith(string name)
        {
            return GetAccountGroupsWhere(w => w.GroupName.StartsWith(name));
        }

        public ReadOnlyCollection<AccountGroupEntity> GetAccountGroupsEndWith(string name)
        {
            return GetAccountGroupsWhere(w => w.GroupName.EndsWith(name));
        }

        public ReadOnlyCollection<AccountGroupEntity> GetAccountGroupsContains(string name)
        {
            return GetAccountGroupsWhere(w => w.GroupName.Contains(name));
        }

        /// <summary>
        /// All groups under the given heads (AccountHeadSystemIdEnum values), heads included.
        /// </summary>
        public ReadOnlyCollection<AccountGroupEntity> GetAccountGroupsForHeads(List<short> heads)
        {
            List<AccountGroupEntity> groups = LoadGroups();
            var result = new List<AccountGroupEntity>();
            // Unlike GetAccountHeads, only groups whose ParentGroupid is null count as heads here.
            // heads must not be null, because Contains is called on it for each group.
            foreach (AccountGroupEntity head in groups.Where(w => w.ParentGroupid == null && w.SystemDefinedId.HasValue && heads.Contains(w.SystemDefinedId.Value)).OrderBy(o => o.GroupName))
            {
                result.Add(head);
                AddSubGroups(groups, head.GroupId, result);
            }
            return new ReadOnlyCollection<AccountGroupEntity>(result);
        }

        /// <summary>
        /// The group itself followed by all of its sub groups.
        /// </summary>
        public ReadOnlyCollection<AccountGroupEntity> GetAccountGroupsIncludingParentGroupId(Guid groupId)
        {
            List<AccountGroupEntity> groups = LoadGroups();
            // The list starts with the group itself, or is empty when the id is unknown;
            // AddSubGroups still appends any groups that name the id as their parent.
            var result = groups.Where(w => w.GroupId == groupId).ToList();
            AddSubGroups(groups, groupId, result);
            return new ReadOnlyCollection<AccountGroupEntity>(result);
        }

        /// <summary>
        /// The top groups, each with its sub groups filled in AccountGroups1 down the tree.
        /// </summary>
        public ReadOnlyCollection<AccountGroupEntity> GetAccountHeads()
        {
            List<AccountGroupEntity> groups = LoadGroups();
            foreach (AccountGroupEntity group in groups)
            {
                // Every group gets its children list, not only the top ones, so the returned heads
                // carry the whole tree through nested AccountGroups1. The self check keeps a
                // self-parented group out of its own children.
                group.AccountGroups1 = groups.Where(w => w.ParentGroupid == group.GroupId && w.GroupId != group.GroupId).OrderBy(o => o.GroupName).ToList();
            }
            // Ordering by the nullable SystemDefinedId puts top groups without a system id first,
            // because LINQ to Objects sorts null before any value.
            return new ReadOnlyCollection<AccountGroupEntity>(groups.Where(w => w.ParentGroupid == null || w.ParentGroupid == w.GroupId).OrderBy(o => o.SystemDefinedId).ToList());
        }

        public List<Guid> GetDebtorsCreditorsAccountGroupIds()
        {
            // The ids come in the walk order of GetRecursiveAccountGroups: each group followed by
            // its sub groups.
            return GetRecursiveAccountGroups(new List<AccountGroupSystemIdEnum> { AccountGroupSystemIdEnum.SundryDebtors, AccountGroupSystemIdEnum.SundryCreditors })
                .Select(s => s.GroupId).ToList();
        }

        public List<Guid> GetDebtorsCreditorsCashAccountGroupIds()
        {
            // This is the same as the debtors and creditors list with the Cash branch added.
            return GetRecursiveAccountGroups(new List<AccountGroupSystemIdEnum> { AccountGroupSystemIdEnum.SundryDebtors, AccountGroupSystemIdEnum.SundryCreditors, AccountGroupSystemIdEnum.Cash })
                .Select(s => s.GroupId).ToList();
        }

        /// <summary>
        /// Walks up from the group: BankAccounts or BankOdAccounts when the bank or bank overdraft
        /// group is on the way, otherwise the head (top group) the group belongs to.
        /// </summary>
        public AccountHeadSystemIdEnum GetHeadSystemDefinedIdForGroup(Guid groupId)
        {
            List<AccountGroupEntity> groups = LoadGroups();
            AccountGroupEntity group = groups.Where(w => w.GroupId == groupId).FirstOrDefault();
            // visited ends the climb when the parent chain loops back, for example A under B and B
            // under A. The second visit of A stops the loop, and 0 is returned.
            var visited = new HashSet<Guid>();
            while (group != null && visited.Add(group.GroupId))
            {
                // The bank checks run on every step before the top check. For a group three levels
                // under the bank group, the climb returns BankAccounts on reaching that group and
                // never reaches the head above it.
                if (group.SystemDefinedId == (short)AccountGroupSystemIdEnum.BankAccounts)
                {
                    return AccountHeadSystemIdEnum.BankAccounts;
                }
                if (group.SystemDefinedId == (short)AccountGroupSystemIdEnum.BankOverDraft)
                {
                    return AccountHeadSystemIdEnum.BankOdAccounts;
                }
                if (group.ParentGroupid == null || group.ParentGroupid == group.GroupId)
                {
                    // A top group without a system id gives 0 through GetValueOrDefault.
                    return (AccountHeadSystemIdEnum)group.SystemDefinedId.GetValueOrDefault();
                }
                // A parent id matching no loaded group yields null here, which ends the loop with
                // 0.
                group = groups.Where(w => w.GroupId == group.ParentGroupid).FirstOrDefault();
            }
            // 0 is also the result for a groupId that is not in this business.
            return 0;
        }

        #endregion

        #region Private methods

        private ReadOnlyCollection<AccountGroupEntity> GetAccountGroupsWhere(Func<AccountGroupEntity, bool> filter)
        {
            // Groups with a null name are dropped first, so the string filter never runs on null.
            // filter is a delegate, so matching runs in memory and not in the database.
            return new ReadOnlyCollection<AccountGroupEntity>(LoadGroups().Where(w => w.GroupName != null).Where(filter).OrderBy(o => o.GroupName).ToList());
        }

        /// <summary>
        /// Every group of the business with its parent's name.
        /// </summary>
        private List<AccountGroupEntity> LoadGroups()
        {
            // The data context is disposed when the method returns, so callers get detached
            // projected objects; editing them changes nothing stored.
            using (InitDataEntity())
            {
                // Projected in the query so that no child collection is loaded row by row.
                List<AccountGroupEntity> groups = DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId)
                    .Select(s => new AccountGroupEntity
                    {
                        GroupId = s.GroupId,
                        BusinessId = s.BusinessId,
                        GroupName = s.GroupName,
                        ParentGroupid = s.ParentGroupid,
                        ParentBusinessId = s.ParentBusinessId,
                        IsMainHead = s.IsMainHead,
                        SystemDefinedId = s.SystemDefinedId,
                        AllowSubGroup = s.AllowSubGroup,
                        CreatedOn = s.CreatedOn,
                        UpdatedOn = s.UpdatedOn,
                        CreatedBy = s.CreatedBy,
                        UpdatedBy = s.UpdatedBy
                    }).ToList();
                foreach (AccountGroupEntity group in groups)
                {
                    // Parent names are looked up in the same list, and a top group gets null. Each
                    // lookup scans the whole list, so the cost grows with the square of the group
                    // count.
                    group.ParentGroupName = groups.Where(w => w.GroupId == group.ParentGroupid).Select(s => s.GroupName).FirstOrDefault();
                }
                return groups;
            }
        }

        private static void AddSubGroups(List<AccountGroupEntity> groups, Guid parentId, List<AccountGroupEntity> result)
        {
            // The self check stops a group that is its own parent from recursing into itself. The
            // Contains check skips a child already listed, so a parent loop that reaches a listed
            // root ends instead of recursing forever.
            foreach (AccountGroupEntity child in groups.Where(w => w.ParentGroupid == parentId && w.GroupId != parentId).OrderBy(o => o.GroupName))
            {
                if (result.Contains(child))
                {
                    continue;
                }
                result.Add(child);
                AddSubGroups(groups, child.GroupId, result);
            }
        }

        #endregion
    

        /// <summary>
        /// True when another group of this business already has the name.
        /// </summary>
        public bool IsDuplicate(Guid groupId, string groupName)
        {
            using (InitDataEntity())
            {
                // The name compare runs in the database, so case rules follow its collation. Pass
                // the group's own id when renaming so the group does not count against itself.
                return DataEntity.AccountGroups.Any(w => w.BusinessId == BusinessId && w.GroupId != groupId && w.GroupName == groupName);
            }
        }

        /// <summary>
        /// Adds a user group under the given parent; returns its new id.
        /// </summary>
        public Guid Add(AccountGroupEntity entity)
        {
            using (InitDataEntity())
            {
                // The id is created here, so it is known without reading it back after the save.
                // IsMainHead false and no SystemDefinedId let Delete accept this group later.
                // AllowSubGroup defaults to true when the caller leaves it null.
                var group = new AccountGroup
                {
                    GroupId = Guid.NewGuid(),
                    BusinessId = BusinessId,
                    GroupName = entity.GroupName,
                    ParentGroupid = entity.ParentGroupid,
                    IsMainHead = false,
                    AllowSubGroup = entity.AllowSubGroup ?? true,
                    CreatedBy = UserId,
                    CreatedOn = DateTime.Now,
                    UpdatedBy = UserId,
                    UpdatedOn = DateTime.Now
                };
                DataEntity.AccountGroups.Add(group);
                SaveChanges(MethodBase.GetCurrentMethod());
                return group.GroupId;
            }
        }

        /// <summary>
        /// Renames a group and moves it under another parent. System groups keep their parent.
        /// </summary>
        public bool Update(AccountGroupEntity entity)
        {
            using (InitDataEntity())
            {
                // Only a group of BusinessId is found; any other id returns false and nothing is
                // saved.
                var group = DataEntity.AccountGroups.Where(w => w.GroupId == entity.GroupId && w.BusinessId == BusinessId).FirstOrDefault();
                if (group == null)
                    return false;
                group.GroupName = entity.GroupName;
                // The parent changes only for groups without a system id, and never to the group
                // itself.
                if (!group.SystemDefinedId.HasValue && entity.ParentGroupid != group.GroupId)
                    group.ParentGroupid = entity.ParentGroupid;
                // A null AllowSubGroup keeps the stored value.
                group.AllowSubGroup = entity.AllowSubGroup ?? group.AllowSubGroup;
                group.UpdatedBy = UserId;
                group.UpdatedOn = DateTime.Now;
                SaveChanges(MethodBase.GetCurrentMethod());
                return true;
            }
        }

        /// <summary>
        /// Deletes a user group; system groups and groups that still hold accounts or sub groups
        /// are refused with a Fail result.
        /// </summary>
        public DeleteResult Delete(Guid groupId)
        {
            // Any exception, including one from SaveChanges, is returned as a DeleteError result
            // carrying its message instead of propagating.
            try
            {
                using (InitDataEntity())
                {
                    var group = DataEntity.AccountGroups.Where(w => w.GroupId == groupId && w.BusinessId == BusinessId).FirstOrDefault();
                    if (group == null)
                        return new DeleteResult(groupId, DeleteResult.DeleteState.DeleteFail, "group not found");
                    // A group is refused if it has a system id or is marked as a main head, either
                    // one alone.
                    if (group.SystemDefinedId.HasValue || group.IsMainHead)
                        return new DeleteResult(groupId, DeleteResult.DeleteState.DeleteFail, group.GroupName + ": system group");
                    // Both checks run in the database before removal. A group holding any account
                    // or any child group fails, so a branch can only be deleted from the bottom
                    // up.
                    if (DataEntity.Accounts.Any(w => w.GroupId == groupId) || DataEntity.AccountGroups.Any(w => w.ParentGroupid == groupId))
                        return new DeleteResult(groupId, DeleteResult.DeleteState.DeleteFail, group.GroupName + ": group is in use");
                    DataEntity.AccountGroups.Remove(group);
                    SaveChanges(MethodBase.GetCurrentMethod());
                    return new DeleteResult(groupId, DeleteResult.DeleteState.DeleteSuccess, group.GroupName);
                }
            }
            catch (Exception ex)
            {
                return new DeleteResult(groupId, DeleteResult.DeleteState.DeleteError, ex.Message);
            }
        }
}
}

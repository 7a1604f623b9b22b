/*
 * Groups one tenant with its businesses, years, users, accounts, balances and sales. It has no
 * JSON attributes, so keys keep the property names, and any list may be null.
 */
using System.Collections.Generic;

namespace RenneLia.QuickPaySyncBAL
{
    public class QuickPayExportEntity
    {
        public TenantSyncEntity Tenant { get; set; }
        public List<BusinessSyncEntity> Businesses { get; set; }
        public List<YearSyncEntity> Years { get; set; }
        public List<UserSyncEntity> Users { get; set; }
        public List<AccountSyncEntity> Accounts { get; set; }
        public List<AccountBalanceSyncEntity> AccountBalances { get; set; }
        public List<SalesSyncEntity> Sales { get; set; }
    }
}

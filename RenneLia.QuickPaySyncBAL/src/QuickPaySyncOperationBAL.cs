/*
 * Builds the data sent to the QuickPay server for one business and year from the QuickPay database
 * context. The constructors hand the business and year to the base class and keep a tenant id.
 * GetTenantId and Get each open the context with InitDataEntity and finish their queries before it
 * is disposed. Get runs one query per section, filtered by BusinessId, or by BusinessId and YearId
 * for balances and sales, and copies each row into a sync entity. The year's balance rows are
 * loaded once and feed both the balance list and each account's balance fields, where
 * GetBalanceType and GetBalance turn a debit and credit pair into a side and an amount.
 */
using System;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.SyncPayData.QuickPayDBEntities;

namespace RenneLia.QuickPaySyncBAL
{
    public class QuickPaySyncOperationBAL : QuickPayBaseClass
    {
        #region Private Variables
        /// <summary>
        /// Set only by the two constructors that take it; with the parameterless constructor it
        /// keeps its default value. Get sends it as TenantId on the tenant and on every business,
        /// and uses it to look up the tenant's details.
        /// </summary>
        private Guid tenantId;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Sets neither tenantId nor the base business and year, so it only suits calls that do not
        /// depend on them, such as GetTenantId.
        /// </summary>
        public QuickPaySyncOperationBAL()
        {
        }
        public QuickPaySyncOperationBAL(System.Guid businessId, System.Guid yearId, System.Guid tenantId) : base(businessId, yearId)
        {
            this.tenantId = tenantId;
        }
        /// <summary>
        /// Like the constructor above, but passes an existing QuickPayDBEntities to the base class
        /// instead of leaving the base to supply one.
        /// </summary>
        public QuickPaySyncOperationBAL(QuickPayDBEntities dataEntity, Guid businessId, Guid yearId, Guid tenantId)
            : base(dataEntity, businessId, yearId)
        {
            this.tenantId = tenantId;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The BusinessId of the earliest-created business configuration, despite the method's
        /// name.
        /// </summary>
        public Guid GetTenantId()
        {
            // The context exists only for the query, so it must finish before disposal.
            using (InitDataEntity())
            {
               // Returns Guid.Empty when there are no configurations.
               return DataEntity.BusinessConfigurations.OrderBy(o => o.CreatedOn).Select(o => o.BusinessId).FirstOrDefault();
            }
        }

        /// <summary>
        /// Everything the QuickPay server is sent for the selected business and year: the tenant
        /// (the first business), the business, its years and users, its accounts with their
        /// balances for the year, and the year's sales invoices.
        /// </summary>
        public QuickPayExportEntity Get()
        {
            // Every section below calls ToList inside this block, so each query has run before the
            // context is disposed when Get returns.
            using (InitDataEntity())
            {
                QuickPayExportEntity exportEntity = new QuickPayExportEntity();

                // When no configuration matches tenantId, the tenant is still exported with its
                // id, and its name, phone and email are null.
                BusinessConfiguration tenant = DataEntity.BusinessConfigurations.Where(w => w.BusinessId == tenantId).FirstOrDefault();
                exportEntity.Tenant = new TenantSyncEntity()
                {
                    TenantId = tenantId,
                    TenantName = tenant == null ? null : tenant.BusinessName,
                    MobileNumber = tenant == null ? null : tenant.Phone1,
                    EmailId = tenant == null ? null : tenant.EmailId
                };

                // ToList comes before Select, so the mapping into the sync entity runs on loaded
                // objects, not inside the query. The same pattern is used for every section below.
                exportEntity.Businesses = DataEntity.BusinessConfigurations.Where(w => w.BusinessId == BusinessId).ToList().Select(s => new BusinessSyncEntity()
                {
                    BusinessId = s.BusinessId,
                    BusinessName = s.BusinessName,
                    TenantId = tenantId,
                    BusinessTypeId = s.BusinessTypeId,
                    Address1 = s.Address1,
                    Address2 = s.Address2,
                    City = s.City,
                    PinZipCode = s.PinZipCode,
                    CountryId = s.CountryId,
                    StateId = s.StateId,
                    Phone1 = s.Phone1,
                    Phone2 = s.Phone2,
                    EmailId = s.EmailId,
                    Website = s.Website,
                    IsSelected = s.IsSelected
                }).ToList();

                exportEntity.Years = DataEntity.FinancialYears.Where(w => w.BusinessId == BusinessId).ToList().Select(s => new YearSyncEntity()
                {
                    YearId = s.YearId,
                    BusinessId = s.BusinessId,
                    YearStart = s.YearStart,
                    YearEnd = s.YearEnd,
                    BookStart = s.BookStart,
                    IsClosed = s.IsClosed,
                    IsSelected = s.IsSelected,
                    PreviousYearId = s.PreviousYearId,
                    NewYearId = s.NewYearId
                }).ToList();

                exportEntity.Users = DataEntity.Users.Where(w => w.BusinessId == BusinessId).ToList().Select(s => new UserSyncEntity()
                {
                    UId = s.UId,
                    BusinessId = s.BusinessId,
                    LoginId = s.LoginId,
                    FirstName = s.FirstName,
                    LastName = s.LastName,
                    Password = s.Password,
                    EmailId = s.EmailId,
                    DOB = s.DOB,
                    IsActive = s.IsActive,
                    IsSystemDefined = s.IsSystemDefined
                }).ToList();

                // Loaded once and kept in memory, because both AccountBalances and the per-account
                // lookup in the Accounts projection read from this list.
                var balances = DataEntity.AccountFinancialYearMappings.Where(w => w.BusinessId == BusinessId && w.YearId == YearId).ToList();

                exportEntity.AccountBalances = balances.Select(s => new AccountBalanceSyncEntity()
                {
                    AccountId = s.AccountId,
                    YearId = s.YearId,
                    OpeningType = GetBalanceType(s.OpeningBalanceDebit, s.OpeningBalanceCredit),
                    OpeningBalance = GetBalance(s.OpeningBalanceDebit, s.OpeningBalanceCredit),
                    ClosingType = GetBalanceType(s.ClosingBalanceDebit, s.ClosingBalanceCredit),
                    ClosingBalance = GetBalance(s.ClosingBalanceDebit, s.ClosingBalanceCredit)
                }).ToList();

                // Include loads each account's mailing address and option in the same query, so
                // the projection reads them from the loaded accounts.
                exportEntity.Accounts = DataEntity.Accounts.Include("AccountMailingAddress").Include("AccountOption").Where(w => w.BusinessId == BusinessId).ToList().Select(s =>
                {
                    // An account with no mapping row for the selected year gets a null balance
                    // here, which is handled in the fields below.
                    AccountFinancialYearMapping balance = balances.Where(w => w.AccountId == s.AccountId).FirstOrDefault();
                    AccountMailingAddress address = s.AccountMailingAddress;
                    AccountOption option = s.AccountOption;
                    // Without a balance row, OpeningType and ClosingType are null and
                    // ClosingBalance is null, but OpeningBalance is 0. Accounts without an address
                    // or option get null for those fields.
                    return new AccountSyncEntity()
                    {
                        AccountId = s.AccountId,
                        BusinessId = s.BusinessId,
                        GroupId = s.GroupId,
                        AccountTypeId = s.AccountTypeId,
                        Alias = s.Alias,
                        AccountName = s.AccountName,
                        Address1 = address == null ? null : address.Address1,
                        Address2 = address == null ? null : address.Address2,
                        City = address == null ? null : address.City,
                        StateId = address == null ? null : address.StateId,
                        CountryId = address == null ? null : address.CountryId,
                        Phone1 = address == null ? null : address.Phone1,
                        Phone2 = address == null ? null : address.Phone2,
                        Email = address == null ? null : address.Email,
                        PinCode = address == null ? null : address.PinCode,
                        PanITNumber = address == null ? null : address.PanITNumber,
                        CreditLimit = option == null ? null : option.CreditLimit,
                        CreditDays = option == null ? null : option.CreditDays,
                        ChargesAfterDue = option == null ? null : option.ChargesAfterDue,
                        DealerTypeId = option == null ? null : option.DealerTypeId,
                        CSTNo = option == null ? null : option.CSTNo,
                        LstVATNo = option == null ? null : option.LstVATNo,
                        OpeningType = balance == null ? null : GetBalanceType(balance.OpeningBalanceDebit, balance.OpeningBalanceCredit),
                        OpeningBalance = balance == null ? 0 : GetBalance(balance.OpeningBalanceDebit, balance.OpeningBalanceCredit),
                        ClosingType = balance == null ? null : GetBalanceType(balance.ClosingBalanceDebit, balance.ClosingBalanceCredit),
                        ClosingBalance = balance == null ? (decimal?)null : GetBalance(balance.ClosingBalanceDebit, balance.ClosingBalanceCredit),
                        IsActive = s.IsActive
                    };
                }).ToList();

                // IsInterstate inverts IsIntrastateSales, and a null there counts as intrastate.
                // For example, null gives false, true gives false and false gives true. IsPaid is
                // copied from QuickPay_IsPaid.
                exportEntity.Sales = DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.YearId == YearId).ToList().Select(s => new SalesSyncEntity()
                {
                    SalesId = s.SalesId,
                    BusinessId = s.BusinessId,
                    YearId = s.YearId,
                    VoucherId = s.VoucherId,
                    VoucherTypeId = s.VoucherTypeId,
                    SequenceNumber = s.SequenceNumber,
                    VoucherNumber = s.VoucherNumber,
                    InvoiceNumber = s.InvoiceNumber,
                    OrderNumber = s.OrderNumber,
                    ChallanNumber = s.ChallanNumber,
                    InvoiceDate = s.InvoiceDate,
                    OrderDate = s.OrderDate,
                    ChallanDate = s.ChallanDate,
                    CustomerId = s.CustomerId,
                    SalesAccountId = s.SalesAccountId,
                    DiscountAccountId = s.DiscountAccountId,
                    RoundOffAccountId = s.RoundOffAccountId,
                    Narration = s.Narration,
                    IsInterstate = !(s.IsIntrastateSales ?? true),
                    FormulaType = s.FormulaType,
                    FixChargeTotalAmount = s.FixChargeTotalAmount,
                    ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                    ExpensesTotal = s.ExpensesTotal,
                    ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                    ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                    ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                    TaxRoundOffValue = s.TaxRoundOffValue,
                    IGSTTotal = s.IGSTTotal,
                    CGSTTotal = s.CGSTTotal,
                    SGSTTotal = s.SGSTTotal,
                    LineItemTotal = s.LineItemTotal,
                    BillDiscount = s.BillDiscount,
                    RoundOffAmount = s.RoundOffAmount,
                    GrandTotal = s.GrandTotal,
                    DiscountPercent = s.DiscountPercent,
                    DueDate = s.DueDate,
                    IsPaid = s.QuickPay_IsPaid
                }).ToList();

                // All sections are already materialized lists, so the result stays usable after
                // the context is disposed.
                return exportEntity;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// "Dr" when the debit side is at least the credit side, else "Cr"; null when neither is
        /// set.
        /// </summary>
        private static string GetBalanceType(decimal? debit, decimal? credit)
        {
            if (!debit.HasValue && !credit.HasValue)
            {
                return null;
            }
            // A missing side counts as 0. For example, debit 500 and credit 200 give "Dr", debit
            // null and credit 300 give "Cr", and debit 100 and credit 100 give "Dr", because ties
            // go to debit.
            return (debit ?? 0) >= (credit ?? 0) ? "Dr" : "Cr";
        }

        /// <summary>
        /// The amount that goes with GetBalanceType: it is never negative, so the side is carried
        /// only by the type.
        /// </summary>
        private static decimal GetBalance(decimal? debit, decimal? credit)
        {
            // A missing side counts as 0. For example, debit 200 and credit 500 give 300, paired
            // with "Cr", and both null give 0, while the type is null.
            return Math.Abs((debit ?? 0) - (credit ?? 0));
        }
        #endregion
    }
}

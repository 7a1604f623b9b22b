/*
 * Builds a day book for one business year and one date range from the account ledgers and product
 * ledgers, filtered by the YearId and BusinessId held by the instance. It first resolves group ids
 * for cash, for bank and overdraft, and for sundry debtors and creditors through
 * AccountGroupOperationsBAL, and these ids then serve as filters. From the ledgers it derives
 * opening cash and bank balances, per-date cash and bank totals, per-account sales and purchase
 * totals, every voucher line in the range, per-product opening and movement quantities, and
 * per-party opening and period balances. All queries run inside the scope opened by
 * InitDataEntity, and their results are gathered into one DayBookReportEntity.
 */
using RenneLia.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Enums;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.DAL.ReportData;
using RenneLia.Reports.Entities;
using FastMapper;

namespace RenneLia.BAL.Reports
{
    /// <summary>
    /// Contains all the methods for getting day book report.
    /// </summary>
    public partial class DayBookReportBAL : ReportBaseClass
    {
        /// <summary>
        /// It returns the day book report entity fetched from data store. It accepts
        /// begin date and end date as parameters. It will return transaction for the entire business
        /// only in the current year.
        /// </summary>
        /// <param name="startDate">Beginning date for day book</param>
        /// <param name="endDate">End date for day book</param>
        /// <returns>Returns the day book report entity fetched from data store.</returns>
        public DayBookReportEntity GetDayBookRecords(DateTime startDate, DateTime endDate)
        {
            try
            {
                // The object InitDataEntity returns is disposed when this block exits. Every
                // section below is therefore turned into a list or a sum before the method
                // returns.
                using (InitDataEntity())
                {
                    // Each section fills its own part of this entity. All sections read the
                    // ledgers with the same YearId, and the period sections use the same inclusive
                    // date bounds.
                    DayBookReportEntity result = new DayBookReportEntity();

                    // The four group-id lists start empty, so a null reply from a group lookup
                    // leaves its filter empty. An empty filter makes the joins below match no
                    // rows, which gives a zero balance and an empty section.
                    List<Guid> listOfCashBankAccounts = new List<Guid>();
                    List<Guid> bankODAccountGroups = new List<Guid>();
                    List<Guid> sundryDebtorsGroupsList = new List<Guid>();
                    List<Guid> sundryCreditorsGroupsList = new List<Guid>();
                    // The helper is built with the same user, business and year as this report. It
                    // is disposed once the four group lookups finish, before any ledger query
                    // runs.
                    using (AccountGroupOperationsBAL obalClient = new AccountGroupOperationsBAL(UserId, BusinessId, YearId))
                    {
                        var cashAssetGroups = new List<AccountGroupSystemIdEnum>() {
                        AccountGroupSystemIdEnum.Cash                      
                    };

                        // Only the GroupId of each returned group is kept. Ledger rows are later
                        // matched on their account's GroupId against these ids.
                        var cashAssetGroupObects = obalClient.GetRecursiveAccountGroups(cashAssetGroups);
                        if (cashAssetGroupObects != null) listOfCashBankAccounts = cashAssetGroupObects.Select(x => x.GroupId).ToList();

                        // Bank accounts and bank overdraft are requested in one call. Both
                        // therefore feed a single bank section, with no split between them.
                        var bankOdAccountssGroups = new List<AccountGroupSystemIdEnum>() {
                        AccountGroupSystemIdEnum.BankAccounts,
                        AccountGroupSystemIdEnum.BankOverDraft                       
                    };

                        var bankODAccountssGroupObects = obalClient.GetRecursiveAccountGroups(bankOdAccountssGroups);
                        if (bankODAccountssGroupObects != null) bankODAccountGroups = bankODAccountssGroupObects.Select(x => x.GroupId).ToList();

                        var sundryDebotorsGroups = new List<AccountGroupSystemIdEnum>() {
                        AccountGroupSystemIdEnum.SundryDebtors                      
                    };

                        // Debtor and creditor group ids are gathered separately here and are
                        // merged into one party filter further down.
                        var sundryDebtorsAccountsGroupsObects = obalClient.GetRecursiveAccountGroups(sundryDebotorsGroups);
                        if (sundryDebtorsAccountsGroupsObects != null) sundryDebtorsGroupsList = sundryDebtorsAccountsGroupsObects.Select(x => x.GroupId).ToList();

                        var sundryCreditorsGroups = new List<AccountGroupSystemIdEnum>() {
                        AccountGroupSystemIdEnum.SundryCreditors                      
                    };

                        var sundryCreditorsAccountsGroupsObects = obalClient.GetRecursiveAccountGroups(sundryCreditorsGroups);
                        if (sundryCreditorsAccountsGroupsObects != null) sundryCreditorsGroupsList = sundryCreditorsAccountsGroupsObects.Select(x => x.GroupId).ToList();



                    }

                    // Both sets are used as queries rather than lists, so nothing is read from
                    // them until a query below runs.
                    var accountLedgers = DataEntity.AccountLedgers;

                    // The accounts set serves two purposes: picking the party accounts of this
                    // business, and looking up each party's name at the end.
                    var accounts1 = DataEntity.Accounts;

                    // Each ledger row of the year dated strictly before startDate, whose account's
                    // group is a cash group, contributes debit minus credit. For example, rows of
                    // 1000 debit and 300 credit give an opening cash balance of 700.
                    var aggregateOpeningCredit = (from w in accountLedgers
                                                  where w.YearId == YearId && w.TransactionDate < startDate
                                                  select w
                       ).Join(listOfCashBankAccounts, p => p.Account.GroupId, g => g, (p, g) => p.DebitAmount - p.CreditAmount);

                    // Any is checked first, so that no matching rows yields 0 instead of a sum
                    // over an empty set.
                    result.PreviousCashBalance = aggregateOpeningCredit.Any() ? aggregateOpeningCredit.Sum() : 0;

                    var cashAccounts = listOfCashBankAccounts;

                    // Period rows run from startDate to endDate inclusive, compared with the time
                    // of day. If endDate carries a midnight time, later rows on that day fall
                    // outside. Rows are grouped on the exact TransactionDate value, so two times
                    // on one day form two groups. BalanceAmount is the net for that date alone,
                    // not a running total: debits of 500 and 200 with a credit of 100 give 700,
                    // 100 and 600.
                    var transactions = (from w in accountLedgers
                                        where w.YearId == YearId && w.TransactionDate >= startDate && w.TransactionDate <= endDate
                                        select w
                        ).Join(cashAccounts, p => p.Account.GroupId, g => g, (p, g) => new { Dated = p.TransactionDate, p.DebitAmount, p.CreditAmount })
                        .GroupBy(g => g.Dated)
                        .Select(s => new DayBookCashBankReportEntity
                        {
                            Dated = s.Key,
                            DebitAmount = s.Sum(m => m.DebitAmount),
                            CreditAmount = s.Sum(m => m.CreditAmount),
                            BalanceAmount = s.Sum(m => m.DebitAmount) - s.Sum(m => m.CreditAmount)
                        });



                    // Dates are sorted only after grouping, so each TransactionDate value appears
                    // once in the list.
                    result.AllCashTransactions = transactions.OrderBy(o => o.Dated).ToList();

                    /*****************************
                     * BANK Transactions
                     * **************************/
                    var bankAccounts = bankODAccountGroups;

                    var aggregateOpeningCredit1 = (from w in accountLedgers
                                                   where w.YearId == YearId && w.TransactionDate < startDate
                                                   select w
                       ).Join(bankAccounts, p => p.Account.GroupId, g => g, (p, g) => p.DebitAmount - p.CreditAmount);

                    // Opening bank balance is counted over the bank account and BankOverDraft groups. The
                    // same debit minus credit rule as cash applies, and no rows gives 0.
                    result.PreviousBankBalance = aggregateOpeningCredit1.Any() ? aggregateOpeningCredit1.Sum() : 0;

                    // This uses the same date grouping as the cash section, but over the bank and
                    // overdraft group ids. One date row therefore merges the debits and credits of
                    // all those accounts.
                    var transactions1 = (from w in accountLedgers
                                         where w.YearId == YearId && w.TransactionDate >= startDate && w.TransactionDate <= endDate
                                         select w
                        ).Join(bankAccounts, p => p.Account.GroupId, g => g, (p, g) => new { Dated = p.TransactionDate, p.DebitAmount, p.CreditAmount })
                        .GroupBy(g => g.Dated)
                        .Select(s => new DayBookCashBankReportEntity
                        {
                            Dated = s.Key,
                            DebitAmount = s.Sum(m => m.DebitAmount),
                            CreditAmount = s.Sum(m => m.CreditAmount),
                            BalanceAmount = s.Sum(m => m.DebitAmount) - s.Sum(m => m.CreditAmount)
                        });

                    

                    result.AllBankTransactions = transactions1.OrderBy(o => o.Dated).ToList();


                    /*****************************
                    * SALES Transactions
                    * **************************/
                    short voucherTypeSales = 2;
                    short voucherTypeSalesReturn = 6;

                    // Sales and sales returns are chosen by the voucher type's ParentVoucherTypeId
                    // (the 2 and 6 set above), not by the row's own VoucherTypeId. Only accounts
                    // whose type is BgivenAccounts, BtakenAccounts or Normal are counted.
                    var transactions2 = (from w in accountLedgers
                                         where w.YearId == YearId && w.TransactionDate >= startDate && w.TransactionDate <= endDate &&
                                         (w.VoucherType.ParentVoucherTypeId == voucherTypeSales || w.VoucherType.ParentVoucherTypeId == voucherTypeSalesReturn) &&
                                         (w.Account.AccountTypeId == (int)AccountSystemTypeEnum.BgivenAccounts ||
                                         w.Account.AccountTypeId == (int)AccountSystemTypeEnum.BtakenAccounts ||
                                         w.Account.AccountTypeId == (int)AccountSystemTypeEnum.Normal
                                         )
                                         select w
                        ).Select(s => new
                        {
                            // Rows are grouped by date, voucher type id, voucher type name and
                            // account. The voucher type is not carried into the result, so one
                            // account can show two rows with the same date and account, for
                            // example one under sales and one under sales return.
                            s.AccountId,
                            s.Account.AccountName,
                            s.CreditAmount,
                            s.TransactionDate,
                            s.DebitAmount,
                            s.VoucherTypeId,
                            voucherType = s.VoucherType.VoucherTypeName
                        })
                        .GroupBy(g => new { g.TransactionDate, g.VoucherTypeId, g.voucherType, g.AccountId, g.AccountName })
                        .Select(s => new DayBookSalesReportEntity
                        {
                            AccountId = s.Key.AccountId,
                            AccountName = s.Key.AccountName,
                            SalesAmount = s.Sum(m => m.DebitAmount),
                            Dated = s.Key.TransactionDate
                        });

                    // SalesAmount sums only the debit side of each group, and credits in the group
                    // are ignored. For example, debits of 400 and 100 with a credit of 50 give
                    // 500. The rows are then sorted by date.
                    result.AllSalesTransactions = transactions2.OrderBy(o => o.Dated).ToList();




                    /*****************************
                    * PURCHASE Transactions
                    * **************************/
                    short voucherTypePurchase = 1;
                    short voucherTypePurchaseReturn = 5;

                    // Purchases use the same account-type filter and grouping as sales, but with
                    // parent voucher types 1 and 5.
                    var transactions3 = (from w in accountLedgers
                                         where w.YearId == YearId && w.TransactionDate >= startDate && w.TransactionDate <= endDate &&
                                         (w.VoucherType.ParentVoucherTypeId == voucherTypePurchase || w.VoucherType.ParentVoucherTypeId == voucherTypePurchaseReturn) &&
                                         (w.Account.AccountTypeId == (int)AccountSystemTypeEnum.BgivenAccounts ||
                                         w.Account.AccountTypeId == (int)AccountSystemTypeEnum.BtakenAccounts ||
                                         w.Account.AccountTypeId == (int)AccountSystemTypeEnum.Normal
                                         )
                                         select w
                    ).Select(s => new
                    {
                        s.AccountId,
                        s.Account.AccountName,
                        s.CreditAmount,
                        s.TransactionDate,
                        s.DebitAmount,
                        s.VoucherTypeId,
                        voucherType = s.VoucherType.VoucherTypeName
                    })
                        .GroupBy(g => new { g.TransactionDate, g.VoucherTypeId, g.voucherType, g.AccountId, g.AccountName })
                        .Select(s => new DayBookPurchaseReportEntity
                        {
                            AccountId = s.Key.AccountId,
                            AccountName = s.Key.AccountName,
                            PurchaseAmount = s.Sum(m => m.CreditAmount),
                            Dated = s.Key.TransactionDate
                        });

                    // PurchaseAmount sums only the credit side of each group. For example, credits
                    // of 800 and 200 for one account, on one date, under one voucher type give a
                    // single row of 1000.
                    result.AllPurchaseTransactions = transactions3.OrderBy(o => o.Dated).ToList();

                    /*****************************
                    * VOUCHER Transactions
                    * **************************/
                    var transactions4 = (from w in accountLedgers
                                         where w.YearId == YearId && w.TransactionDate >= startDate && w.TransactionDate <= endDate &&
                                         (w.DebitAmount > 0 || w.CreditAmount > 0)
                                         select w
                    )
                        .Select(s => new LedgerReportDetailEntity
                        {
                            // Every ledger line in the range with a positive debit or credit
                            // becomes one voucher entry, with no group filter and no grouping.
                            // Lines where both amounts are zero or below are left out. Particulars
                            // is the name of the row's Account1, or an empty string when that is
                            // absent. StateName also falls back to an empty string when the
                            // account has no mailing address or no state.
                            AccountId = s.AccountId,
                            AccountName = s.Account.AccountName,
                            AccountType = s.Account.AccountTypeId,
                            BankChequeDate = s.ChequeDate,
                            BankChequeNumber = s.ChequeNumber,
                            BankName = s.BankName,
                            CreditAmount = s.CreditAmount,
                            Dated = s.TransactionDate,
                            DebitAmount = s.DebitAmount,
                            LedgerId = s.LedgerId,
                            Narration = s.Narration,
                            Particulars = s.Account1 != null ? s.Account1.AccountName : "",
                            SerialNumber = s.SerialNumber,
                            StateName = (s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null) ? s.Account.AccountMailingAddress.State.StateName : "",
                            ManualNumber = s.ReferenceNumber,
                            TransactionId = s.TransactionId,
                            VoucherTypeId = s.VoucherTypeId,
                            VoucherTypeName = s.VoucherType.VoucherTypeName
                        });

                    result.AllVoucherTransactions = transactions4.OrderBy(o => o.Dated).ToList();






                    /*****************************
                    * PRODUCTS Transactions
                    * **************************/
                    var productList = new List<DayBookProductReportEntity>();
                    var productBeforeTransactionLedger = DataEntity.ProductLedgers;
                    // Opening stock takes every product ledger row of the year dated before
                    // startDate, whatever its voucher type. Each row gives inward minus outward as
                    // OpeningQuantity and leaves the inward and outward fields unset.
                    var startingQuantityOfProduct = (from w in productBeforeTransactionLedger
                                                     where w.YearId == YearId && w.ReferenceDated < startDate
                                                     select new DayBookProductReportEntity
                                                     {
                                                         GroupName = w.ProductBatch.Product.ProductGroup.GroupName,
                                                         OpeningQuantity = w.InwardQuantity - w.OutwardQuantity,
                                                         MFGName = w.ProductBatch.Product.Manufacturer != null ? w.ProductBatch.Product.Manufacturer.MFDName : "",
                                                         ProductId = w.ProductBatch.ProductId,
                                                         ProductName = w.ProductBatch.Product.ProductName
                                                     }).ToList();
                    // Opening rows and period rows go into one in-memory list so that they can be
                    // summed per product below.
                    productList.AddRange(startingQuantityOfProduct);


                    var productTransactionLedger = DataEntity.ProductLedgers;
                    // Unlike the opening rows, period rows are limited to the purchase,
                    // purchase-return, sales and sales-return parent voucher types. Other stock
                    // movements in the range show as neither inward nor outward here, though they
                    // count in the opening of a report that starts later.
                    var transactions5 = (from w in productTransactionLedger
                                         where w.YearId == YearId && w.ReferenceDated >= startDate && w.ReferenceDated <= endDate &&
                                         (
                                         (w.VoucherType.ParentVoucherTypeId == voucherTypePurchase || w.VoucherType.ParentVoucherTypeId == voucherTypePurchaseReturn) ||
                                         ((w.VoucherType.ParentVoucherTypeId == voucherTypeSales || w.VoucherType.ParentVoucherTypeId == voucherTypeSalesReturn))
                                         )
                                         select w
                        ).Select(s => new DayBookProductReportEntity
                        {
                            GroupName = s.ProductBatch.Product.ProductGroup.GroupName,
                            MFGName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                            ProductId = s.ProductBatch.ProductId,
                            ProductName = s.ProductBatch.Product.ProductName,
                            InwardQuantity = s.InwardQuantity,
                            OutwardQuantity = s.OutwardQuantity
                        }).ToList();
                    productList.AddRange(transactions5);
                    // Rows are merged on product id, name, group name and manufacturer name. For
                    // example, opening rows of 10 in and 4 out, plus period rows of 3 in and 2
                    // out, give opening 6, inward 3 and outward 2. A product is dropped when none
                    // of its three totals is above zero, so a negative opening with no movement is
                    // left out. The rest are sorted by product name.
                    result.AllProductTransactions = productList.GroupBy(g => new { g.ProductId, g.ProductName, g.GroupName, g.MFGName }).Select(s =>
                    new DayBookProductReportEntity
                    {
                        GroupName = s.Key.GroupName,
                        MFGName = s.Key.MFGName,
                        ProductId = s.Key.ProductId,
                        ProductName = s.Key.ProductName,
                        InwardQuantity = s.Sum(m => m.InwardQuantity),
                        OutwardQuantity = s.Sum(m => m.OutwardQuantity),
                        OpeningQuantity = s.Sum(m => m.OpeningQuantity)
                    }).Where(x => x.OpeningQuantity > 0 || x.InwardQuantity > 0 || x.OutwardQuantity > 0).OrderBy(x => x.ProductName).ToList();



                    /*****************************
                    * CONTRAGENTS Transactions
                    * **************************/
                    var partiesGroups = new List<Guid>();
                    // Parties are the accounts in the sundry debtor and sundry creditor groups,
                    // collected into one list of group ids.
                    if (sundryDebtorsGroupsList != null) partiesGroups.AddRange(sundryDebtorsGroupsList);
                    if (sundryCreditorsGroupsList != null) partiesGroups.AddRange(sundryCreditorsGroupsList);
                    // Only accounts of this business are read, and only their ids are kept. ToList
                    // runs the query here, so the two ledger joins below match against an
                    // in-memory id list.
                    var allParties = (from a in accounts1
                                      where a.BusinessId == BusinessId
                                      select a).Join(partiesGroups, a => a.GroupId, g => g, (a, g) => a.AccountId).ToList();
                    // Holds opening entries and period entries for the party accounts side by side
                    // until they are merged per account at the end.
                    var resultParty = new List<DayBookDebtorsCreditorsReportEntity>();

                    /*****************************
                    * OPENING CONTRAGENTS Transactions
                    * **************************/
                    // Joined in memory, as below: a join with the list in the query nests one UNION
                    // ALL per party, deeper than the database's parser takes.
                    var previousPartiesTransactions = (from w in accountLedgers
                                                       where w.YearId == YearId && w.TransactionDate < startDate
                                                       select w
                        ).ToList().Join(allParties, p => p.AccountId, g => g, (p, g) => new
                        {
                            // ToList above loads every ledger row of the year before startDate,
                            // for all accounts, before this join narrows them to parties. Each
                            // remaining row adds debit minus credit to its account's
                            // OpeningBalance, and the period fields of these entries stay unset.
                            p.AccountId,
                            openingBalance = p.DebitAmount - p.CreditAmount
                        })
                        .GroupBy(x => new { x.AccountId })
                        .Select(s => new DayBookDebtorsCreditorsReportEntity
                        {
                            OpeningBalance = s.Sum(m => m.openingBalance),
                            AccountId = s.Key.AccountId
                        }).ToList();

                    resultParty.AddRange(previousPartiesTransactions);
                    // Period rows are loaded and joined in memory the same way. Each party gets
                    // its debit and credit totals, with their difference as BalanceAmount, and
                    // OpeningBalance stays unset.
                    var partiesTransactions = (from w in accountLedgers
                                               where w.YearId == YearId && w.TransactionDate >= startDate && w.TransactionDate <= endDate
                                               select w).ToList()
                        .Join(allParties, p => p.AccountId, g => g, (p, g) => new
                        {
                            p.AccountId,
                            p.DebitAmount,
                            p.CreditAmount
                        })
                        .GroupBy(x => new { x.AccountId })
                        .Select(s => new DayBookDebtorsCreditorsReportEntity
                        {
                            DebitAmount = s.Sum(m => m.DebitAmount),
                            CreditAmount = s.Sum(m => m.CreditAmount),
                            AccountId = s.Key.AccountId,
                            BalanceAmount = s.Sum(m => m.DebitAmount) - s.Sum(m => m.CreditAmount)

                        });
                    // The party query above is deferred and only runs here, when AddRange
                    // enumerates it.
                    resultParty.AddRange(partiesTransactions);

                    // Opening and period entries are merged per account, and because each kind
                    // fills only its own fields, the sums combine them. For example, an opening of
                    // 500 with period debit 200 and credit 200 gives OpeningBalance 500 and
                    // BalanceAmount 0, and the row is kept. With no opening and equal debits and
                    // credits, the row is dropped even though it had activity. BalanceAmount stays
                    // the period net and excludes the opening. Each name comes from a separate
                    // lookup on the accounts set.
                    var resultD = resultParty.GroupBy(g => new { g.AccountId })
                        .Select(s => new DayBookDebtorsCreditorsReportEntity
                        {
                            AccountId = s.Key.AccountId,
                            AccountName = accounts1.FirstOrDefault(x => x.AccountId == s.Key.AccountId).AccountName,
                            BalanceAmount = s.Sum(m => m.BalanceAmount),
                            CreditAmount = s.Sum(m => m.CreditAmount),
                            DebitAmount = s.Sum(m => m.DebitAmount),
                            OpeningBalance = s.Sum(m => m.OpeningBalance)
                        }).Where(x => x.OpeningBalance != 0 || x.BalanceAmount != 0).OrderBy(x => x.AccountName)
                        .ToList();

                    result.AllPartiesTransactions = resultD;
                    return result;
                }
            }
            catch
            {
                // The catch only rethrows, which keeps the original exception and its stack. The
                // using blocks have already disposed their objects by the time control reaches it.
                throw;
            }
        }
    }
}

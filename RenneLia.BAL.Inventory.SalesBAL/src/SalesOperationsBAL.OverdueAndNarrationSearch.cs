/*
 * Two read-only sales queries, each in its own data context opened by InitDataEntity and disposed
 * on return. GetOverdueAmount sums what is still owed on an account's unpaid bills once they are
 * due. It subtracts part-payments grouped per bill and derives a missing due date from the
 * account's credit days. GetVoucherEqualNarration projects every sale into a SaleEntity carrying
 * the account name. It keeps those of the current business and year whose narration is exactly the
 * given text, newest first. Neither method writes anything.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using RenneLia.DAL.GistSalesData.SalesEntities;
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Vouchers.AccountEntities;


namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : SalesBaseClass
    {
        /// <summary>
        /// Returns Overdue BalanceAmount till Given DueDate
        /// </summary>
        public decimal GetOverdueAmount(Guid accountId, DateTime tillDate)
        {
            // The context stays open to the end because listQuery is built lazily. The Count and
            // Sum at the bottom run only inside this block.
            using (InitDataEntity())
            {
                // This is replaced only when some bill matches. An account without an
                // AccountOptions row whose BillAdjustment is true drops out of the inner join and
                // always gives 0, whatever it owes.
                decimal overDue = 0;

                // The pending bills are loaded into a list first, so every join, the grouping and
                // the filtering below run in memory rather than in the database. Each joined table
                // is read in full for this, inside the open context. Only unpaid bills of the
                // given account are kept.
                var query = from pb in (from w in DataEntity.PendingBills
                                        where w.IsPaid == false && w.AccountId == accountId
                                        select w).ToList()
                            join vt in (from w in DataEntity.VoucherTypes
                                        where w.BusinessId == BusinessId
                                        select w) on pb.VoucherTypeId equals vt.VoucherTypeId
                            select new { pb, vt } into d
                            join a in DataEntity.Accounts on d.pb.AccountId equals a.AccountId
                            select new { d, a } into a
                            join o in (from w in DataEntity.AccountOptions
                                       where w.BillAdjustment != null && w.BillAdjustment.Value
                                       select w) on a.a.AccountId equals o.AccountId
                            select new { a, o };

                // Part-payments are grouped by bill, giving at most one summed row per
                // PendingBillId. This keeps the left join below from repeating a bill.
                var billAdjQuery = from g in (from w in DataEntity.VoucherBillAdjustments
                                              where w.BusinessId == BusinessId
                                              select w)
                                   group g by new { g.PendingBillId } into s
                                   select new
                                   {
                                       // The key is the nullable PendingBillId. That is why the
                                       // join below casts each bill's id to Guid?, so both sides
                                       // have the same type.
                                       s.Key.PendingBillId,
                                       AdjustedAmount = s.Sum(sa => sa.AdjustedAmount)
                                   };

                // This is a left join, so bills with no adjustment are still kept.
                var listQuery = from row in query
                                join vb in billAdjQuery on (Guid?)row.a.d.pb.PendingBillId equals vb.PendingBillId into adjustments
                                from adj in adjustments.DefaultIfEmpty()
                                select new
                                {
                                    // BalanceAmount is the bill amount less its summed
                                    // adjustments. A bill of 1000 with part-payments of 300 and
                                    // 200 gives 1000 - 500 = 500, and a bill with none keeps its
                                    // full amount. The Count check keeps adj, which is null for a
                                    // bill with no adjustments, from being read. A bill with no
                                    // stored due date falls due CreditDays after its own date, or
                                    // on that date when CreditDays is null. A bill due exactly on
                                    // tillDate counts.
                                    row.a.a.AccountId,
                                    row.a.a.AccountName,
                                    BalanceAmount = row.a.d.pb.Amount - (adjustments.Count() > 0 ? adj.AdjustedAmount : 0),
                                    row.a.d.pb.BillNumber,
                                    row.a.d.pb.Dated,
                                    BusinessId,
                                    YearId,
                                    row.a.d.pb.IsOpening,
                                    row.a.d.pb.IsDebit,
                                    row.a.d.pb.PendingBillId,
                                    row.a.d.pb.RefUniqueId,
                                    row.a.d.vt.VoucherTypeId,
                                    DueDate = row.a.d.pb.DueDate == null ? row.a.d.pb.Dated.AddDays(row.o.CreditDays == null ? 0 : row.o.CreditDays.Value) : row.a.d.pb.DueDate //match with Dated + CreditDays for void null due dates
                                } into w
                                where w.DueDate != null && w.DueDate <= tillDate && w.BalanceAmount != 0
                                select w;

                // When nothing matches, overDue stays 0.
                if (listQuery != null && listQuery.Count() > 0)
                    overDue = listQuery.Sum(s => s.BalanceAmount);
                // The sum covers only rows that passed the due-date and non-zero balance filter. A
                // fully adjusted bill adds nothing, and a negative balance, where more was
                // adjusted than billed, lowers the total.
                return overDue;
            }
        }

        /// <summary>
        /// Return Sales Transaction(s) with Narration equal to the given one
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualNarration(string narration)
        {
            // The context is disposed when this block ends, so results must be materialised with
            // ToList before returning.
            using (InitDataEntity())
            {
                // Every copied field is named one by one, so a SaleEntity property not listed here
                // keeps its default in the result, and showing a new column to callers means
                // adding a line to this list. Of the nested account, only AccountName is filled.
                var query1 = from s in DataEntity.Sales
                             select new SaleEntity
                              {
                                  AdditionalDescription = s.AdditionalDescription,
                                  BillDiscount = s.BillDiscount,
                                  BrokerId = s.BrokerId,
                                  BusinessId = s.BusinessId,
                                  ChallanDate = s.ChallanDate,
                                  ChallanNumber = s.ChallanNumber,
                                  ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                                  CounterId = s.CounterId,
                                  CreatedBy = s.CreatedBy,
                                  CreatedOn = s.CreatedOn,
                                  CustomerId = s.CustomerId,
                                  DiscountAccountId = s.DiscountAccountId,
                                  DoctorName = s.DoctorName,
                                  ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                                  ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                                  ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                                  ExpensesTotal = s.ExpensesTotal,
                                  FixChargeTotalAmount = s.FixChargeTotalAmount,
                                  FormulaType = s.FormulaType,
                                  GrandTotal = s.GrandTotal,
                                  InvoiceDate = s.InvoiceDate,
                                  InvoiceNumber = s.InvoiceNumber,
                                  IsIntrastateSales = s.IsIntrastateSales,
                                  LineItemTotal = s.LineItemTotal,
                                  Narration = s.Narration,
                                  OrderDate = s.OrderDate,
                                  OrderNumber = s.OrderNumber,
                                  RoundOffAccountId = s.RoundOffAccountId,
                                  RoundOffAmount = s.RoundOffAmount,
                                  SalesAccountId = s.SalesAccountId,
                                  SalesId = s.SalesId,
                                  SalesManId = s.SalesManId,
                                  SequenceNumber = s.SequenceNumber,
                                  TaxAccountId = s.TaxAccountId,
                                  SalesModeId = s.SalesModeId,
                                  TaxAmount = s.TaxAmount,
                                  TaxPercentage = s.TaxPercentage,
                                  TaxRoundOffValue = s.TaxRoundOffValue,
                                  VoucherId = s.VoucherId,
                                  VoucherNumber = s.VoucherNumber,
                                  VoucherTypeId = s.VoucherTypeId,
                                  UpdatedBy = s.UpdatedBy,
                                  UpdatedOn = s.UpdatedOn,
                                  YearId = s.YearId,
                                  DiscountPercent = s.DiscountPercent,
                                  Account = new RenneLia.Master.AccountMasterEntities.AccountEntity
                                  {
                                      AccountName = s.Account.AccountName,
                                  }

                              };

                // Only sales of the current business and year with exactly this narration are
                // returned, newest invoice first.
                return new ReadOnlyCollection<SaleEntity>(query1.Where(w => w.Narration.Equals(narration) && w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderByDescending(o => o.InvoiceDate).ToList());
            }
        }

    }
}

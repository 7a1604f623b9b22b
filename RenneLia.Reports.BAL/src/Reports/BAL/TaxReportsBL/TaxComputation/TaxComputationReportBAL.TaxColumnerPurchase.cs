/*
 * Builds a tax-columnar purchase register for the current year between two dates. The result has
 * one row per voucher, with its taxable value and tax split into up to eight columns, one per
 * distinct tax rate. Three queries supply per-voucher, per-rate totals: from purchase line items,
 * from expense entries joined to purchases, and from purchase return line items with their sums
 * negated. Their results are merged into one list, and the distinct rates found in it fix the
 * column order. Each voucher is then filled column by column by summing the merged rows that match
 * its date, number, voucher type and rate. The rows and the sorted rate list are returned together
 * so columns can be labelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.TaxEntity;

namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        #region GetTaxColumner

        /// <summary>
        /// Both dates are inclusive. Every query keeps records whose invoice or return date is at
        /// or after startDate and at or before endDate, and only those whose YearId equals the
        /// class's YearId. When endDate holds midnight and stored dates carry a time of day,
        /// records later on that last day fall outside the range.
        /// </summary>
        public TaxColumnerTopEntity GetTaxColumnerPurchaseReport(DateTime startDate, DateTime endDate)
        {
            // The queries read DataEntity inside this using block, and each one is turned into a
            // list with ToList before the block ends, so no query is left to run against the data
            // source afterwards.
            using (InitDataEntity())
            {
                // Holds the per-voucher rows and the rate list that says which rate each numbered
                // column stands for; both stay empty when nothing in the range matches.
                var topEntity = new TaxColumnerTopEntity();
                // One entry per voucher, added in the date-then-number order worked out below.
                var taxcolumnEntityList = new List<TaxColumnerEntity>();
                // Filled with the distinct tax rates found across all three sources, in ascending
                // order. A rate's position decides its column: index 0 feeds Tax1Amount and
                // Assess1, index 1 feeds Tax2Amount and Assess2, and so on.
                var taxpercentageList = new List<decimal>();

                // Purchase line items, reduced to one row per purchase and tax rate. A null line
                // tax or tax amount counts as 0, so such lines land in the 0 rate column.
                // IsInterstate takes the value of IsIntrastatePurchase, reading null as false.
                // StateName is empty when the purchase has no address or the address has no state.
                // The key holds the rate plus header fields shared by all lines of one purchase,
                // so a purchase is split only by rate; two 5% lines with taxable values 100 and 60
                // give one row with AssessValue 160.
                var purchases = DataEntity.PurchaseLineItems.Where(
                    w =>
                        w.Purchase.YearId == YearId
                        && w.Purchase.InvoiceDate >= startDate && w.Purchase.InvoiceDate <= endDate)
                   .Select(sl => new
                                     {
                                         sl.Purchase.InvoiceDate,
                                         sl.Purchase.InvoiceNumber,
                                         sl.Purchase.Account.AccountName,

                                         IsInterstate =
                                             (sl.Purchase.IsIntrastatePurchase != null)
                                                 ? sl.Purchase.IsIntrastatePurchase.Value
                                                 : false,
                                         StateName =
                                             (sl.Purchase.PurchaseAccountAddress != null)
                                                 ? ((sl.Purchase.PurchaseAccountAddress.State != null)
                                                        ? sl.Purchase.PurchaseAccountAddress.State.StateName
                                                        : "")
                                                 : "",
                                         AccountId = sl.Purchase.SupplierId,
                                         sl.Purchase.PurchaseId,
                                         NetAmount = sl.Purchase.GrandTotal,
                                         Discount = sl.Purchase.BillDiscount,
                                         sl.Purchase.VoucherTypeId,
                                         ParentVoucherTypeId = sl.Purchase.VoucherType.ParentVoucherTypeId,
                                         VoucherType = sl.Purchase.VoucherType.VoucherTypeName,
                                         Tax = (sl.Tax.HasValue) ? sl.Tax.Value : 0,
                                         AssessValue = sl.TaxableValue,
                                         TaxAmount = (sl.TaxAmount.HasValue) ? sl.TaxAmount.Value : 0,
                                         LineItemAmount = sl.TotalAmount
                                     })
                   .GroupBy(g => new
                                     {
                                         g.Tax,
                                         g.InvoiceDate,
                                         g.InvoiceNumber,
                                         g.AccountName,
                                         g.IsInterstate,
                                         g.StateName,
                                         g.AccountId,
                                         g.PurchaseId,
                                         g.NetAmount,
                                         g.Discount,
                                         g.VoucherTypeId,
                                         g.ParentVoucherTypeId,
                                         g.VoucherType
                                     })
                   .Select(s => new
                                    {
                                        s.Key.Tax,
                                        s.Key.InvoiceDate,
                                        s.Key.InvoiceNumber,
                                        s.Key.AccountName,
                                        s.Key.IsInterstate,
                                        s.Key.StateName,
                                        s.Key.AccountId,
                                        s.Key.PurchaseId,
                                        s.Key.VoucherTypeId,
                                        s.Key.ParentVoucherTypeId,
                                        s.Key.VoucherType,
                                        s.Key.NetAmount,
                                        s.Key.Discount,
                                        AssessValue = s.Sum(m => m.AssessValue),
                                        TaxAmount = s.Sum(m => m.TaxAmount),
                                        LineItemAmount = s.Sum(m => m.LineItemAmount)
                                    })
                   .ToList();

                // Expense entries of purchases in the range, joined where the entry's
                // TransactionId equals the PurchaseId and limited to entries of the current
                // BusinessId. An entry's TaxPercentage becomes its rate, its Amount the taxable
                // value, and Amount plus TaxAmount the line amount; an entry of 50 at 18% with tax
                // 9 gives 50, 9 and 59. Entries of one purchase at one rate are summed into a
                // single row. Because the join is inner, a purchase with no matching entry yields
                // no row here.
                var purchaseexpence =
                    DataEntity.Purchases.Where(
                        w =>
                            w.YearId == YearId && w.InvoiceDate >= startDate &&
                            w.InvoiceDate <= endDate)
                              .Join(
                                  DataEntity.PurchaseSalesExpences.Where(w => w.BusinessId == BusinessId),
                                  sl => sl.PurchaseId,
                                  exp => exp.TransactionId,
                                  (sl, exp) => new
                                                   {
                                                       sl.InvoiceDate,
                                                       sl.InvoiceNumber,
                                                       sl.Account.AccountName,
                                                       IsInterstate = (sl.IsIntrastatePurchase != null)
                                                                          ? sl.IsIntrastatePurchase.Value
                                                                          : false,
                                                       StateName =
                                                           (sl.PurchaseAccountAddress != null)
                                                               ? ((sl.PurchaseAccountAddress.State != null)
                                                                      ? sl.PurchaseAccountAddress.State.StateName
                                                                      : "")
                                                               : "",
                                                       AccountId = sl.SupplierId,
                                                       sl.PurchaseId,
                                                       NetAmount = sl.GrandTotal,
                                                       Discount = sl.BillDiscount,
                                                       sl.VoucherTypeId,
                                                       ParentVoucherTypeId = sl.VoucherType.ParentVoucherTypeId,
                                                       VoucherType = sl.VoucherType.VoucherTypeName,
                                                       Tax = exp.TaxPercentage,
                                                       AssessValue = exp.Amount,
                                                       exp.TaxAmount,
                                                       LineItemAmount = exp.Amount + exp.TaxAmount
                                                   })
                              .GroupBy(g => new
                                                {
                                                    g.Tax,
                                                    g.InvoiceDate,
                                                    g.InvoiceNumber,
                                                    g.AccountName,
                                                    g.IsInterstate,
                                                    g.StateName,
                                                    g.AccountId,
                                                    g.PurchaseId,
                                                    g.NetAmount,
                                                    g.Discount,
                                                    g.VoucherTypeId,
                                                    g.ParentVoucherTypeId,
                                                    g.VoucherType
                                                })
                              .Select(s => new
                                               {
                                                   s.Key.Tax,
                                                   s.Key.InvoiceDate,
                                                   s.Key.InvoiceNumber,
                                                   s.Key.AccountName,
                                                   s.Key.IsInterstate,
                                                   s.Key.StateName,
                                                   s.Key.AccountId,
                                                   s.Key.PurchaseId,
                                                   s.Key.VoucherTypeId,
                                                   s.Key.ParentVoucherTypeId,
                                                   s.Key.VoucherType,
                                                   s.Key.NetAmount,
                                                   s.Key.Discount,
                                                   AssessValue = s.Sum(m => m.AssessValue),
                                                   TaxAmount = s.Sum(m => m.TaxAmount),
                                                   LineItemAmount = s.Sum(m => m.LineItemAmount)
                                               })
                              .ToList();

                // Purchase return line items, filtered by ReturnDate. ReturnNumber fills
                // InvoiceNumber and PurchaseRetId fills PurchaseId, so the rows take the same
                // shape as the purchase rows. The summed taxable value, tax and line amount are
                // multiplied by -1, so a return lowers the columns it lands in: a 12% return line
                // with taxable 200 and tax 24 gives -200 and -24. The rate itself stays positive
                // and shares a column with purchases at that rate. NetAmount and Discount are
                // copied as they are, not negated.
                var purchasereturns = DataEntity.PurchaseReturnLineItems.Where(
                    w =>
                        w.PurchaseReturn.YearId == YearId
                        && w.PurchaseReturn.ReturnDate >= startDate && w.PurchaseReturn.ReturnDate <= endDate)
                    .Select(sl => new
                                      {
                                          InvoiceDate = sl.PurchaseReturn.ReturnDate,
                                          InvoiceNumber = sl.PurchaseReturn.ReturnNumber,
                                          sl.PurchaseReturn.Account.AccountName,
                                          IsInterstate = (sl.PurchaseReturn.IsInterstate != null)
                                                             ? sl.PurchaseReturn.IsInterstate.Value
                                                             :

                                                             false,
                                          StateName = (sl.PurchaseReturn.PurchaseReturnAccountAddress != null)
                                                          ? ((sl.PurchaseReturn.PurchaseReturnAccountAddress.State !=
                                                              null)
                                                                 ? sl.PurchaseReturn.PurchaseReturnAccountAddress.State.
                                                                       StateName
                                                                 : "")
                                                          : "",
                                          AccountId = sl.PurchaseReturn.SupplierId,
                                          PurchaseId = sl.PurchaseReturn.PurchaseRetId,
                                          NetAmount = sl.PurchaseReturn.GrandTotal,
                                          Discount = sl.PurchaseReturn.BillDiscount,
                                          sl.PurchaseReturn.VoucherTypeId,
                                          ParentVoucherTypeId = sl.PurchaseReturn.VoucherType.ParentVoucherTypeId,
                                          VoucherType = sl.PurchaseReturn.VoucherType.VoucherTypeName,
                                          Tax = (sl.Tax.HasValue) ? sl.Tax.Value : 0,
                                          AssessValue = sl.TaxableValue,
                                          TaxAmount = (sl.TaxAmount.HasValue) ? sl.TaxAmount.Value : 0,
                                          sl.LineItemAmount
                                      })
                    .GroupBy(g => new
                                      {
                                          g.Tax,
                                          g.InvoiceDate,
                                          g.InvoiceNumber,
                                          g.AccountName,
                                          g.IsInterstate,
                                          g.StateName,
                                          g.AccountId,
                                          g.PurchaseId,
                                          g.NetAmount,
                                          g.Discount,
                                          g.VoucherTypeId,
                                          g.ParentVoucherTypeId,
                                          g.VoucherType
                                      })
                    .Select(s => new
                                     {
                                         s.Key.Tax,
                                         s.Key.InvoiceDate,
                                         s.Key.InvoiceNumber,
                                         s.Key.AccountName,
                                         s.Key.IsInterstate,
                                         s.Key.StateName,
                                         s.Key.AccountId,
                                         s.Key.PurchaseId,
                                         s.Key.VoucherTypeId,
                                         s.Key.ParentVoucherTypeId,
                                         s.Key.VoucherType,
                                         s.Key.NetAmount,
                                         s.Key.Discount,
                                         AssessValue = -1 * s.Sum(m => m.AssessValue),
                                         TaxAmount = -1 * s.Sum(m => m.TaxAmount),
                                         LineItemAmount = -1 * s.Sum(m => m.LineItemAmount)
                                     })
                    .ToList();

                // The three projections must keep the same property names, types and order.
                // AddRange only accepts them because the compiler gives all three one anonymous
                // type, so a field added, renamed or moved in one query has to be mirrored in the
                // other two.
                if (purchases != null)
                {
                    // Returns go in after the purchase rows. The later sort by date and number is
                    // stable, so vouchers that tie on both keep this list order, with purchases
                    // ahead of returns.
                    purchases.AddRange(purchasereturns);
                    // An expense row carries the same header fields as its purchase. In the
                    // voucher grouping below it therefore joins that purchase's entry, or forms
                    // one when the purchase has no line items in the list.
                    purchases.AddRange(purchaseexpence);
                }
                else
                {
                    purchases = purchasereturns;
                }

                if (purchases != null)
                {
                    // Distinct rates across purchases, returns and expenses, sorted ascending;
                    // rows at 5, 0, 12 and 5 yield 0, 5, 12.
                    var divides =
                        purchases.Select(g => g.Tax).ToList().GroupBy(g => g).Select(s => s.Key).OrderBy(o => o);
                    // These rates are fixed for the whole report, so column k means the same rate
                    // in every row.
                    taxpercentageList.AddRange(divides);
                    // Drops the rate and the amounts, then groups the remaining header fields,
                    // leaving one entry per voucher sorted by date and then number. The key still
                    // holds PurchaseId and AccountName, so a purchase and a return with equal date
                    // and number stay separate entries.
                    foreach (var pur in
                        purchases.Select(
                            g =>
                            new
                                {
                                    g.InvoiceDate,
                                    g.InvoiceNumber,
                                    g.AccountName,
                                    g.IsInterstate,
                                    g.StateName,
                                    g.AccountId,
                                    g.PurchaseId,
                                    g.VoucherTypeId,
                                    g.ParentVoucherTypeId,
                                    g.VoucherType,
                                    g.NetAmount,
                                    g.Discount
                                }).ToList().GroupBy(
                                    g =>
                                    new
                                        {
                                            g.InvoiceDate,
                                            g.InvoiceNumber,
                                            g.AccountName,
                                            g.IsInterstate,
                                            g.StateName,
                                            g.AccountId,
                                            g.PurchaseId,
                                            g.VoucherTypeId,
                                            g.ParentVoucherTypeId,
                                            g.VoucherType,
                                            g.NetAmount,
                                            g.Discount
                                        }).Select(
                                            s =>
                                            new
                                                {
                                                    s.Key.InvoiceDate,
                                                    s.Key.InvoiceNumber,
                                                    s.Key.AccountName,
                                                    s.Key.IsInterstate,
                                                    s.Key.StateName,
                                                    s.Key.AccountId,
                                                    s.Key.PurchaseId,
                                                    s.Key.VoucherTypeId,
                                                    s.Key.ParentVoucherTypeId,
                                                    s.Key.VoucherType,
                                                    s.Key.NetAmount,
                                                    s.Key.Discount
                                                }).OrderBy(o => o.InvoiceDate).ThenBy(o => o.InvoiceNumber).ToList())
                    {
                        // Header values are copied once per voucher. PurchaseId, or PurchaseRetId
                        // for a return, goes to VoucherId, and a null discount becomes 0.
                        var taxcolumnEntity = new TaxColumnerEntity
                                                  {
                                                      AccountId = pur.AccountId,
                                                      AccountName = pur.AccountName,
                                                      InvoiceDate = pur.InvoiceDate,
                                                      InvoiceNumber = pur.InvoiceNumber,
                                                      IsInterstate = pur.IsInterstate,
                                                      VoucherId = pur.PurchaseId,
                                                      StateName = pur.StateName,
                                                      VoucherTypeId = pur.VoucherTypeId,
                                                      ParentVoucherTypeId = pur.ParentVoucherTypeId,
                                                      VoucherType = pur.VoucherType,
                                                      NetAmount = pur.NetAmount,
                                                      DiscountAmount = (pur.Discount ?? 0)
                                                  };
                        // column counts rates from 1 in the order of the sorted list.
                        var column = 0;
                        // Both totals collect only what lands in a numbered column.
                        decimal totalTaxAmount = 0;
                        decimal totalAssessAmount =0;
                        // Re-sorting keeps the same ascending order the list was filled in. Only
                        // the first eight rates have a branch. For a ninth or later rate the loop
                        // still runs, but its amounts go into no column and are left out of both
                        // totals.
                        foreach (var taxPercentage in taxpercentageList.OrderBy(o => o))
                        {
                            column += 1;

                            // Picks the merged rows for this voucher at this rate, matched by
                            // date, number and voucher type rather than by PurchaseId. Rows from
                            // any source that agree on these three fields are therefore summed
                            // together. The query is deferred, so it runs again for each Sum
                            // below.
                            var sales = purchases.Where(g => g.Tax == taxPercentage && g.InvoiceDate == pur.InvoiceDate &&
                                                           g.InvoiceNumber == pur.InvoiceNumber &&
                                                           g.VoucherTypeId == pur.VoucherTypeId);

                            // Each branch writes one numbered pair, and a voucher with no row at
                            // that rate sums an empty set and gets 0. With rates 0, 5, 12, take a
                            // purchase with 5% lines worth 100 taxable and 5 tax plus a 12% line
                            // worth 200 and 24. Columns 1, 2 and 3 get 0/0, 100/5 and 200/24, and
                            // the totals become 300 and 29.
                            if (column ==1)
                            {
                                if (sales != null)
                                {
                                    taxcolumnEntity.Tax1Amount = sales.Sum(s=>s.TaxAmount);
                                    taxcolumnEntity.Assess1 = sales.Sum(s => s.AssessValue);
                                    // The totals are built from the column values just written, so
                                    // they always equal the sum of the filled columns.
                                    totalTaxAmount += taxcolumnEntity.Tax1Amount;
                                    totalAssessAmount += taxcolumnEntity.Assess1;
                                }
                            }
                            else if (column == 2)
                            {
                                if (sales != null)
                                {
                                    taxcolumnEntity.Tax2Amount = sales.Sum(s => s.TaxAmount);
                                    taxcolumnEntity.Assess2 = sales.Sum(s => s.AssessValue);
                                    totalTaxAmount += taxcolumnEntity.Tax2Amount;
                                    totalAssessAmount += taxcolumnEntity.Assess2;
                                }
                            }
                            else if (column == 3)
                            {
                                if (sales != null)
                                {
                                    taxcolumnEntity.Tax3Amount = sales.Sum(s => s.TaxAmount);
                                    taxcolumnEntity.Assess3 = sales.Sum(s => s.AssessValue);
                                    totalTaxAmount += taxcolumnEntity.Tax3Amount;
                                    totalAssessAmount += taxcolumnEntity.Assess3;
                                }
                            }
                            else if (column == 4)
                            {
                                if (sales != null)
                                {
                                    taxcolumnEntity.Tax4Amount = sales.Sum(s => s.TaxAmount);
                                    taxcolumnEntity.Assess4 = sales.Sum(s => s.AssessValue);
                                    totalTaxAmount += taxcolumnEntity.Tax4Amount;
                                    totalAssessAmount += taxcolumnEntity.Assess4;
                                }
                            }
                            else if (column == 5)
                            {
                                if (sales != null)
                                {
                                    taxcolumnEntity.Tax5Amount = sales.Sum(s => s.TaxAmount);
                                    taxcolumnEntity.Assess5 = sales.Sum(s => s.AssessValue);
                                    totalTaxAmount += taxcolumnEntity.Tax5Amount;
                                    totalAssessAmount += taxcolumnEntity.Assess5;
                                }
                            }
                            else if (column == 6)
                            {
                                if (sales != null)
                                {
                                    taxcolumnEntity.Tax6Amount = sales.Sum(s => s.TaxAmount);
                                    taxcolumnEntity.Assess6 = sales.Sum(s => s.AssessValue);
                                    totalTaxAmount += taxcolumnEntity.Tax6Amount;
                                    totalAssessAmount += taxcolumnEntity.Assess6;
                                }
                            }
                            else if (column == 7)
                            {
                                if (sales != null)
                                {
                                    taxcolumnEntity.Tax7Amount = sales.Sum(s => s.TaxAmount);
                                    taxcolumnEntity.Assess7 = sales.Sum(s => s.AssessValue);
                                    totalTaxAmount += taxcolumnEntity.Tax7Amount;
                                    totalAssessAmount += taxcolumnEntity.Assess7;
                                }
                            }
                            else if (column == 8)
                            {
                                if (sales != null)
                                {
                                    taxcolumnEntity.Tax8Amount = sales.Sum(s => s.TaxAmount);
                                    taxcolumnEntity.Assess8 = sales.Sum(s => s.AssessValue);
                                    totalTaxAmount += taxcolumnEntity.Tax8Amount;
                                    totalAssessAmount += taxcolumnEntity.Assess8;
                                }
                            }
                        }
                        // AssessTotal and TaxTotalAmount are the sums over columns 1 to 8, so for
                        // a return row they come out negative.
                        taxcolumnEntity.AssessTotal = totalAssessAmount;
                        taxcolumnEntity.TaxTotalAmount = totalTaxAmount;
                        taxcolumnEntityList.Add(taxcolumnEntity);
                    }
                }

                // The rate list goes out with the rows so a caller can label column k with the
                // k-th rate. With rates 0, 5 and 12, the fields for columns 4 to 8 are never set
                // on any row.
                topEntity.TaxColumnerEntities = taxcolumnEntityList;
                topEntity.TaxPercentage = taxpercentageList;
                return topEntity;
            }
        }

        #endregion
    }
}

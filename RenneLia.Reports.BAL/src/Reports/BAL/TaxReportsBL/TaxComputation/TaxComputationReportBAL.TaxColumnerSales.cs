/*
 * Builds a tax-wise sales register for a date range, with one row per invoice and its taxable
 * value and tax split into up to eight columns, one per distinct tax rate. Three database queries
 * feed it: sales line items, expense rows joined to their sales, and sales return line items. Each
 * query sums its amounts per invoice and rate, and the return query negates its sums. The three
 * lists are merged in memory, and the merged list yields both the sorted set of rates and the
 * per-invoice rows. The rows and the rate list are returned together, so column n matches the n-th
 * rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    using RenneLia.BusinessLayer;
    using RenneLia.Reports.Entities.TaxEntity;
    using RenneLia.DAL.ReportData.ReportEntities;

    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Returns one row per invoice in TaxColumnerEntities, ordered by invoice date and then
        /// number, and the distinct rates in ascending order in TaxPercentage. Both bounds of the
        /// date range are inclusive, and sales and returns are filtered by the instance's YearId.
        /// When nothing matches, both lists come back empty rather than null.
        /// </summary>
        public TaxColumnerTopEntity GetTaxColumnerSalesReport(DateTime startDate, DateTime endDate)
        {
            // The object returned by InitDataEntity is disposed when this block ends. Every query
            // below is materialized with ToList inside the block, so the returned entity holds
            // only in-memory lists.
            using (InitDataEntity())
            {
                TaxColumnerTopEntity taxColumnerTopEntity = new TaxColumnerTopEntity();
                // Collects one TaxColumnerEntity per invoice and is returned as it stands, so it
                // is empty when no invoice falls in the range.
                List<TaxColumnerEntity> taxColumnerEntities = new List<TaxColumnerEntity>();
                // Holds the distinct tax rates seen across sales, expenses and returns, sorted
                // ascending. A rate's position in this list decides which numbered column it fills
                // on every row.
                List<decimal> taxPercentage = new List<decimal>();

                // Reads sales line items of the year whose invoice date lies in the range and
                // collapses them to one row per invoice and tax rate, summing taxable value, tax
                // and line amount. A null Tax or TaxAmount is read as 0, so untaxed lines land in
                // a zero-rate row instead of being dropped.
                var salesLineitems = (from w in DataEntity.SalesLineItems
                                      where w.Sale.YearId == this.YearId &&
                                       w.Sale.InvoiceDate >= startDate && w.Sale.InvoiceDate <= endDate
                                      select new
                                      {
                                          // IsInterstate is filled from IsIntrastateSales, with
                                          // null read as false. StateName falls back to an empty
                                          // string when the sale has no address or the address has
                                          // no state, so such sales still group together.
                                          w.Sale.InvoiceDate,
                                          w.Sale.InvoiceNumber,
                                          w.Sale.Account.AccountName,
                                          IsInterstate = w.Sale.IsIntrastateSales.HasValue ? w.Sale.IsIntrastateSales.Value : false,
                                          StateName = w.Sale.SalesAccountAddress != null ? (w.Sale.SalesAccountAddress.State != null ? w.Sale.SalesAccountAddress.State.StateName : "") : "",
                                          AccountId = w.Sale.CustomerId,
                                          w.Sale.SalesId,
                                          NetAmount = w.Sale.GrandTotal,
                                          Discount = w.Sale.BillDiscount,
                                          w.Sale.VoucherTypeId,
                                          w.Sale.VoucherType.ParentVoucherTypeId,
                                          VoucherType = w.Sale.VoucherType.VoucherTypeName,
                                          Tax = w.Tax.HasValue ? w.Tax.Value : 0,
                                          AssessValue = w.TaxableValue,
                                          TaxAmount = w.TaxAmount.HasValue ? w.TaxAmount.Value : 0,
                                          w.LineItemAmount
                                      } into g
                                      group g by new
                                      {
                                          // Every invoice header field sits in the key alongside
                                          // Tax, so only the three line amounts are aggregated.
                                          // NetAmount and Discount come from the invoice header
                                          // and are carried once per group rather than summed.
                                          Tax = g.Tax,
                                          InvoiceDate = g.InvoiceDate,
                                          InvoiceNumber = g.InvoiceNumber,
                                          AccountName = g.AccountName,
                                          IsInterstate = g.IsInterstate,
                                          StateName = g.StateName,
                                          AccountId = g.AccountId,
                                          SalesId = g.SalesId,
                                          NetAmount = g.NetAmount,
                                          Discount = g.Discount,
                                          VoucherTypeId = g.VoucherTypeId,
                                          ParentVoucherTypeId = g.ParentVoucherTypeId,
                                          VoucherType = g.VoucherType
                                      } into s

                                      select new
                                      {
                                          // The property names, order and types of this projection
                                          // must match the expense and return projections exactly.
                                          // The three anonymous-type lists are merged with
                                          // AddRange, which does not compile if the shapes differ.
                                          Tax = s.Key.Tax,
                                          InvoiceDate = s.Key.InvoiceDate,
                                          InvoiceNumber = s.Key.InvoiceNumber,
                                          AccountName = s.Key.AccountName,
                                          IsInterstate = s.Key.IsInterstate,
                                          StateName = s.Key.StateName,
                                          AccountId = s.Key.AccountId,
                                          SalesId = s.Key.SalesId,
                                          VoucherTypeId = s.Key.VoucherTypeId,
                                          ParentVoucherTypeId = s.Key.ParentVoucherTypeId,
                                          VoucherType = s.Key.VoucherType,
                                          NetAmount = s.Key.NetAmount,
                                          Discount = s.Key.Discount,
                                          AssessValue = s.Sum(m => m.AssessValue),
                                          TaxAmount = s.Sum(m => m.TaxAmount),
                                          LineItemAmount = s.Sum(m => m.LineItemAmount),
                                      }).ToList();
                // Limits expense rows to the instance's BusinessId. This query is not run on its
                // own but is composed into the join below and runs as part of it.
                IQueryable<PurchaseSalesExpence> transactionExpences = from w in DataEntity.PurchaseSalesExpences
                                                                       where w.BusinessId == this.BusinessId
                                                                       select w;
                // Turns each expense row linked to a sale in the range into a line-item-shaped
                // row. Its TaxPercentage becomes the rate, its Amount the taxable value, and
                // Amount plus TaxAmount the line amount, so it fills the same rate columns as
                // ordinary line items.
                var salesTransactionExpences =
                    (from sl in DataEntity.Sales
                     join exp in transactionExpences on sl.SalesId equals exp.TransactionId

                     where sl.YearId == this.YearId && sl.InvoiceDate >= startDate && sl.InvoiceDate <= endDate
                     select new
                     {
                         // Reads the header fields exactly as the line-item query does, so an
                         // expense row and the line items of the same sale produce equal invoice
                         // keys and merge into one report row later.
                         InvoiceDate = sl.InvoiceDate,
                         InvoiceNumber = sl.InvoiceNumber,
                         AccountName = sl.Account.AccountName,
                         IsInterstate = sl.IsIntrastateSales.HasValue ? sl.IsIntrastateSales.Value : false,
                         StateName = sl.SalesAccountAddress != null ? (sl.SalesAccountAddress.State != null ? sl.SalesAccountAddress.State.StateName : "") : "",
                         AccountId = sl.CustomerId,
                         SalesId = sl.SalesId,
                         NetAmount = sl.GrandTotal,
                         Discount = sl.BillDiscount,
                         VoucherTypeId = sl.VoucherTypeId,
                         ParentVoucherTypeId = sl.VoucherType.ParentVoucherTypeId,
                         VoucherType = sl.VoucherType.VoucherTypeName,
                         Tax = exp.TaxPercentage,
                         AssessValue = exp.Amount,
                         TaxAmount = exp.TaxAmount,
                         LineItemAmount = exp.Amount + exp.TaxAmount,
                     } into g
                     group g by new
                     {
                         // Several expense rows of one sale at the same rate collapse into one row
                         // with their amounts summed, just as line items do.
                         Tax = g.Tax,
                         InvoiceDate = g.InvoiceDate,
                         InvoiceNumber = g.InvoiceNumber,
                         AccountName = g.AccountName,
                         IsInterstate = g.IsInterstate,
                         StateName = g.StateName,
                         AccountId = g.AccountId,
                         SalesId = g.SalesId,
                         NetAmount = g.NetAmount,
                         Discount = g.Discount,
                         VoucherTypeId = g.VoucherTypeId,
                         ParentVoucherTypeId = g.ParentVoucherTypeId,
                         VoucherType = g.VoucherType
                     } into s
                     select new
                     {
                         // Uses the same shape and order as the line-item projection, which the
                         // AddRange merge below requires.
                         Tax = s.Key.Tax,
                         InvoiceDate = s.Key.InvoiceDate,
                         InvoiceNumber = s.Key.InvoiceNumber,
                         AccountName = s.Key.AccountName,
                         IsInterstate = s.Key.IsInterstate,
                         StateName = s.Key.StateName,
                         AccountId = s.Key.AccountId,
                         SalesId = s.Key.SalesId,
                         VoucherTypeId = s.Key.VoucherTypeId,
                         ParentVoucherTypeId = s.Key.ParentVoucherTypeId,
                         VoucherType = s.Key.VoucherType,
                         NetAmount = s.Key.NetAmount,
                         Discount = s.Key.Discount,
                         AssessValue = s.Sum(m => m.AssessValue),
                         TaxAmount = s.Sum(m => m.TaxAmount),
                         LineItemAmount = s.Sum(m => m.LineItemAmount),
                     }).ToList();

                // Reads sales return line items of the year and range and groups them the same
                // way. SalesReturnId fills the SalesId slot, and the return's own address,
                // IsInterstate flag and voucher type fill the header fields.
                var salesReturnLineitems = (from w in DataEntity.SalesReturnLineItems
                                            where w.SalesReturn.YearId == this.YearId && w.SalesReturn.InvoiceDate >= startDate && w.SalesReturn.InvoiceDate <= endDate
                                            select new
                                            {
                                                w.SalesReturn.InvoiceDate,
                                                w.SalesReturn.InvoiceNumber,
                                                w.SalesReturn.Account.AccountName,
                                                IsInterstate = w.SalesReturn.IsInterstate.HasValue ? w.SalesReturn.IsInterstate.Value : false,
                                                StateName = w.SalesReturn.SalesReturnAccountAddress != null ? (w.SalesReturn.SalesReturnAccountAddress.State != null ? w.SalesReturn.SalesReturnAccountAddress.State.StateName : "") : "",
                                                AccountId = w.SalesReturn.CustomerId,
                                                SalesId = w.SalesReturn.SalesReturnId,
                                                NetAmount = w.SalesReturn.GrandTotal,
                                                Discount = w.SalesReturn.BillDiscount,
                                                VoucherTypeId = w.SalesReturn.VoucherTypeId,
                                                ParentVoucherTypeId = w.SalesReturn.VoucherType.ParentVoucherTypeId,
                                                VoucherType = w.SalesReturn.VoucherType.VoucherTypeName,
                                                Tax = w.Tax.HasValue ? w.Tax.Value : 0,
                                                AssessValue = w.TaxableValue,
                                                TaxAmount = w.TaxAmount.HasValue ? w.TaxAmount.Value : 0,
                                                w.LineItemAmount
                                            } into g
                                            group g by new
                                            {
                                                // Null Tax and TaxAmount were read as 0 above, so
                                                // untaxed return lines also join the zero-rate
                                                // column.
                                                Tax = g.Tax,
                                                InvoiceDate = g.InvoiceDate,
                                                InvoiceNumber = g.InvoiceNumber,
                                                AccountName = g.AccountName,
                                                IsInterstate = g.IsInterstate,
                                                StateName = g.StateName,
                                                AccountId = g.AccountId,
                                                SalesId = g.SalesId,
                                                NetAmount = g.NetAmount,
                                                Discount = g.Discount,
                                                VoucherTypeId = g.VoucherTypeId,
                                                ParentVoucherTypeId = g.ParentVoucherTypeId,
                                                VoucherType = g.VoucherType
                                            } into s
                                            select new
                                            {
                                                // Only the three summed amounts are negated, so a
                                                // return reduces the rate columns and totals on its
                                                // own row. NetAmount and Discount keep the sign
                                                // stored on the return. For example, a 5% return
                                                // line with taxable value 100 and tax 5 yields
                                                // AssessValue -100 and TaxAmount -5.
                                                Tax = s.Key.Tax,
                                                InvoiceDate = s.Key.InvoiceDate,
                                                InvoiceNumber = s.Key.InvoiceNumber,
                                                AccountName = s.Key.AccountName,
                                                IsInterstate = s.Key.IsInterstate,
                                                StateName = s.Key.StateName,
                                                AccountId = s.Key.AccountId,
                                                SalesId = s.Key.SalesId,
                                                VoucherTypeId = s.Key.VoucherTypeId,
                                                ParentVoucherTypeId = s.Key.ParentVoucherTypeId,
                                                VoucherType = s.Key.VoucherType,
                                                NetAmount = s.Key.NetAmount,
                                                Discount = s.Key.Discount,
                                                AssessValue = -1 * s.Sum(m => m.AssessValue),
                                                TaxAmount = -1 * s.Sum(m => m.TaxAmount),
                                                LineItemAmount = -1 * s.Sum(m => m.LineItemAmount),
                                            }).ToList();

                if (salesLineitems != null)
                {
                    // Sales rows come first, then returns, then expense rows. The per-invoice
                    // grouping below emits groups in order of their first row, and its stable sort
                    // keeps that order among invoices with equal date and number.
                    salesLineitems.AddRange(salesReturnLineitems);
                    salesLineitems.AddRange(salesTransactionExpences);
                }
                else
                    salesLineitems = salesReturnLineitems;

                if (salesLineitems != null)
                {
                    // Takes the distinct rates across all three sources, sorted ascending. Because
                    // null rates were mapped to 0, 0 appears whenever an untaxed line or a
                    // zero-rate expense exists. For example, rows at 12, 0, 18 and 5 give 0, 5,
                    // 12, 18, so 0 fills column 1 and 18 fills column 4.
                    var taxPresentage = salesLineitems.GroupBy(g => g.Tax).Select(s => s.Key).ToList().OrderBy(o => o);
                    // This same list is returned as TaxPercentage, which lets a caller label
                    // column n with its n-th entry.
                    taxPercentage.AddRange(taxPresentage);

                    // Regroups the merged rows by invoice header alone, dropping Tax, so each
                    // invoice yields exactly one report row however many rates or sources it has.
                    // The rows are then ordered by invoice date and then invoice number.
                    foreach (var sale in (from s in salesLineitems
                                          group s by new
                                          {
                                              InvoiceDate = s.InvoiceDate,
                                              InvoiceNumber = s.InvoiceNumber,
                                              AccountName = s.AccountName,
                                              IsInterstate = s.IsInterstate,
                                              StateName = s.StateName,
                                              AccountId = s.AccountId,
                                              SalesId = s.SalesId,
                                              VoucherTypeId = s.VoucherTypeId,
                                              ParentVoucherTypeId = s.ParentVoucherTypeId,
                                              VoucherType = s.VoucherType,
                                              NetAmount = s.NetAmount,
                                              Discount = s.Discount
                                          } into s
                                          select new
                                          {
                                              InvoiceDate = s.Key.InvoiceDate,
                                              InvoiceNumber = s.Key.InvoiceNumber,
                                              AccountName = s.Key.AccountName,
                                              IsInterstate = s.Key.IsInterstate,
                                              StateName = s.Key.StateName,
                                              AccountId = s.Key.AccountId,
                                              SalesId = s.Key.SalesId,
                                              VoucherTypeId = s.Key.VoucherTypeId,
                                              ParentVoucherTypeId = s.Key.ParentVoucherTypeId,
                                              VoucherType = s.Key.VoucherType,
                                              NetAmount = s.Key.NetAmount,
                                              Discount = s.Key.Discount
                                          } into g
                                          orderby g.InvoiceDate, g.InvoiceNumber
                                          select g).ToList())
                    {
                        // Copies the header fields straight across, storing SalesId as VoucherId.
                        // A null Discount becomes zero.
                        TaxColumnerEntity taxColumnerEntity = new TaxColumnerEntity
                        {
                            AccountId = sale.AccountId,
                            AccountName = sale.AccountName,
                            InvoiceDate = sale.InvoiceDate,
                            InvoiceNumber = sale.InvoiceNumber,
                            IsInterstate = sale.IsInterstate,
                            VoucherId = sale.SalesId,
                            StateName = sale.StateName,
                            VoucherTypeId = sale.VoucherTypeId,
                            ParentVoucherTypeId = sale.ParentVoucherTypeId,
                            VoucherType = sale.VoucherType,
                            NetAmount = sale.NetAmount,
                            DiscountAmount = sale.Discount ?? decimal.Zero
                        };
                        // i is the 1-based position of the current rate in ascending order, and it
                        // picks the numbered column that rate fills.
                        int i = 0;
                        // Running totals across the filled columns, written to the row once the
                        // rate loop ends.
                        decimal taxTotal = 0;
                        decimal assessTotal = 0;
                        // Repeats the ascending order the caller sees in TaxPercentage, so column
                        // numbers line up with that list.
                        foreach (var taxPercentage1 in taxPercentage.OrderBy(o => o))
                        {
                            // Incremented before the branch test, so the lowest rate goes to
                            // column 1.
                            i++;
                            // Scans the merged in-memory list for rows of this invoice at this
                            // rate, matched on invoice number, date and SalesId. A sale's
                            // line-item row and expense row at the same rate both match and are
                            // added together by the sums below.
                            var invoiceTaxpercentage = salesLineitems.Where(w => w.InvoiceNumber == sale.InvoiceNumber
                                && w.InvoiceDate == sale.InvoiceDate
                                && w.SalesId == sale.SalesId
                                && w.Tax == taxPercentage1);
                            // Only eight columns exist. A ninth or later rate matches none of
                            // these branches, so its amounts reach neither a column nor the
                            // totals, though it is still listed in TaxPercentage.
                            if (i == 1)
                            {
                                if (invoiceTaxpercentage != null)
                                {
                                    // Sum over no matching rows is 0, so an invoice without a
                                    // given rate shows zero in that column. Take rates 0, 5, 12,
                                    // 18 and an invoice with a 12% sale of taxable 1000 and tax
                                    // 120 plus an 18% expense of 200 and tax 36. It gets Assess3
                                    // 1000, Tax3Amount 120, Assess4 200, Tax4Amount 36, and zeros
                                    // in columns 1 and 2.
                                    taxColumnerEntity.Tax1Amount = invoiceTaxpercentage.Sum(s => s.TaxAmount);
                                    taxColumnerEntity.Assess1 = invoiceTaxpercentage.Sum(s => s.AssessValue);
                                    // Each filled column adds to both totals immediately, so the
                                    // totals reflect only columns one through eight.
                                    taxTotal += taxColumnerEntity.Tax1Amount;
                                    assessTotal += taxColumnerEntity.Assess1;
                                }
                            }
                            else if (i == 2)
                            {
                                if (invoiceTaxpercentage != null)
                                {
                                    // Column 2 takes the second-lowest rate and is filled the same
                                    // way as column 1.
                                    taxColumnerEntity.Tax2Amount = invoiceTaxpercentage.Sum(s => s.TaxAmount);
                                    taxColumnerEntity.Assess2 = invoiceTaxpercentage.Sum(s => s.AssessValue);
                                    taxTotal += taxColumnerEntity.Tax2Amount;
                                    assessTotal += taxColumnerEntity.Assess2;
                                }
                            }
                            else if (i == 3)
                            {
                                if (invoiceTaxpercentage != null)
                                {
                                    // Column 3 takes the third-lowest rate, following the same
                                    // pattern.
                                    taxColumnerEntity.Tax3Amount = invoiceTaxpercentage.Sum(s => s.TaxAmount);
                                    taxColumnerEntity.Assess3 = invoiceTaxpercentage.Sum(s => s.AssessValue);
                                    taxTotal += taxColumnerEntity.Tax3Amount;
                                    assessTotal += taxColumnerEntity.Assess3;
                                }
                            }
                            else if (i == 4)
                            {
                                if (invoiceTaxpercentage != null)
                                {
                                    taxColumnerEntity.Tax4Amount = invoiceTaxpercentage.Sum(s => s.TaxAmount);
                                    taxColumnerEntity.Assess4 = invoiceTaxpercentage.Sum(s => s.AssessValue);
                                    taxTotal += taxColumnerEntity.Tax4Amount;
                                    assessTotal += taxColumnerEntity.Assess4;
                                }
                            }
                            else if (i == 5)
                            {
                                if (invoiceTaxpercentage != null)
                                {
                                    taxColumnerEntity.Tax5Amount = invoiceTaxpercentage.Sum(s => s.TaxAmount);
                                    taxColumnerEntity.Assess5 = invoiceTaxpercentage.Sum(s => s.AssessValue);
                                    taxTotal += taxColumnerEntity.Tax5Amount;
                                    assessTotal += taxColumnerEntity.Assess5;
                                }
                            }
                            else if (i == 6)
                            {
                                if (invoiceTaxpercentage != null)
                                {
                                    taxColumnerEntity.Tax6Amount = invoiceTaxpercentage.Sum(s => s.TaxAmount);
                                    taxColumnerEntity.Assess6 = invoiceTaxpercentage.Sum(s => s.AssessValue);
                                    taxTotal += taxColumnerEntity.Tax6Amount;
                                    assessTotal += taxColumnerEntity.Assess6;
                                }
                            }
                            else if (i == 7)
                            {
                                if (invoiceTaxpercentage != null)
                                {
                                    taxColumnerEntity.Tax7Amount = invoiceTaxpercentage.Sum(s => s.TaxAmount);
                                    taxColumnerEntity.Assess7 = invoiceTaxpercentage.Sum(s => s.AssessValue);
                                    taxTotal += taxColumnerEntity.Tax7Amount;
                                    assessTotal += taxColumnerEntity.Assess7;
                                }
                            }
                            else if (i == 8)
                            {
                                if (invoiceTaxpercentage != null)
                                {
                                    // Column 8 is the last one, so the eighth-lowest rate is the
                                    // highest whose amounts reach a column.
                                    taxColumnerEntity.Tax8Amount = invoiceTaxpercentage.Sum(s => s.TaxAmount);
                                    taxColumnerEntity.Assess8 = invoiceTaxpercentage.Sum(s => s.AssessValue);
                                    taxTotal += taxColumnerEntity.Tax8Amount;
                                    assessTotal += taxColumnerEntity.Assess8;
                                }
                            }
                        }
                        // Continuing the example above, AssessTotal is 1200 and TaxTotalAmount is
                        // 156. On a return row both totals are negative, since its amounts were
                        // negated.
                        taxColumnerEntity.AssessTotal = assessTotal;
                        taxColumnerEntity.TaxTotalAmount = taxTotal;
                        taxColumnerEntities.Add(taxColumnerEntity);
                    }

                }
                // The rows were added in sorted order, so TaxColumnerEntities keeps the
                // date-then-number order.
                taxColumnerTopEntity.TaxColumnerEntities = taxColumnerEntities;
                // Returns the rate list, which is already ascending and so matches the column
                // numbering used on every row.
                taxColumnerTopEntity.TaxPercentage = taxPercentage;
                // Returns data built entirely from the lists materialized above, before the block
                // disposes its object.
                return taxColumnerTopEntity;
            }

        }




    }
}

/*
 * Lists tax figures per voucher and tax rate for the current business and year, from sales, sales
 * returns, purchases and purchase returns. Each source is read into TaxVoucherLine objects with a
 * Sign of 1 or -1, and the lines are optionally filtered by rate. They are then grouped in memory
 * by voucher and rate, and the sign is applied only when summing. Account name, state and tax
 * number come from one extra query on the distinct account ids of the remaining lines, and rows
 * are ordered by invoice date and then invoice number.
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
        /// <summary>
        /// One row per invoice and tax rate of the sales, sales returns, purchases and purchase
        /// returns dated from startDate to endDate inclusive; returns are negated so they net
        /// against their side. The tax goes to IGST for interstate invoices and to CGST and SGST
        /// otherwise, as stored on the lines or else split from the line tax.
        /// </summary>
        public List<TaxComputationVoucherEntity> GetTaxComputationVoucherDetails(DateTime startDate, DateTime endDate)
        {
            // Passing null keeps lines of every rate.
            return GetTaxComputationVoucherDetails(startDate, endDate, null);
        }

        /// <summary>
        /// As above, only for lines taxed at taxPercentage (a line with no rate counts as 0).
        /// </summary>
        public List<TaxComputationVoucherEntity> GetTaxComputationVoucherDetails(DateTime startDate, DateTime endDate, decimal? taxPercentage)
        {
            // All five queries finish inside this block, since the data context is disposed when
            // it ends.
            using (InitDataEntity())
            {
                // Each source is materialised with ToList before it is added, so filtering and
                // grouping run in memory.
                var lines = new List<TaxVoucherLine>();
                // Sales use CustomerId and LineItemAmount. When no split is stored, TaxAmount goes
                // whole to IGST if IsIntrastateSales is true and is halved into CGST and SGST
                // otherwise. A null TaxAmount leaves that fallback null, which counts as 0 when
                // summed.
                lines.AddRange(DataEntity.SalesLineItems.Where(w => w.Sale.BusinessId == BusinessId && w.Sale.YearId == YearId
                    && w.Sale.InvoiceDate >= startDate && w.Sale.InvoiceDate <= endDate)
                    .Select(s => new TaxVoucherLine
                    {
                        VoucherId = s.Sale.VoucherId, VoucherType = s.Sale.VoucherType.VoucherTypeName, ParentVoucherTypeId = s.Sale.VoucherType.ParentVoucherTypeId,
                        InvoiceDate = s.Sale.InvoiceDate, InvoiceNumber = s.Sale.InvoiceNumber, AccountId = s.Sale.CustomerId,
                        IsInterstate = s.Sale.IsIntrastateSales == true, Tax = s.Tax, AssessValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.Sale.IsIntrastateSales == true ? s.TaxAmount : 0), CGST = s.CGSTAmount ?? (s.Sale.IsIntrastateSales == true ? 0 : s.TaxAmount / 2), SGST = s.SGSTAmount ?? (s.Sale.IsIntrastateSales == true ? 0 : s.TaxAmount / 2), Amount = s.LineItemAmount, Sign = 1
                    }).ToList());
                // Return amounts stay positive here and carry Sign -1, so they subtract only in
                // the final sums; the split follows the return's IsInterstate flag.
                lines.AddRange(DataEntity.SalesReturnLineItems.Where(w => w.SalesReturn.BusinessId == BusinessId && w.SalesReturn.YearId == YearId
                    && w.SalesReturn.InvoiceDate >= startDate && w.SalesReturn.InvoiceDate <= endDate)
                    .Select(s => new TaxVoucherLine
                    {
                        VoucherId = s.SalesReturn.VoucherId, VoucherType = s.SalesReturn.VoucherType.VoucherTypeName, ParentVoucherTypeId = s.SalesReturn.VoucherType.ParentVoucherTypeId,
                        InvoiceDate = s.SalesReturn.InvoiceDate, InvoiceNumber = s.SalesReturn.InvoiceNumber, AccountId = s.SalesReturn.CustomerId,
                        IsInterstate = s.SalesReturn.IsInterstate == true, Tax = s.Tax, AssessValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.SalesReturn.IsInterstate == true ? s.TaxAmount : 0), CGST = s.CGSTAmount ?? (s.SalesReturn.IsInterstate == true ? 0 : s.TaxAmount / 2), SGST = s.SGSTAmount ?? (s.SalesReturn.IsInterstate == true ? 0 : s.TaxAmount / 2), Amount = s.LineItemAmount, Sign = -1
                    }).ToList());
                // Purchases use SupplierId as the account and TotalAmount, not LineItemAmount, as
                // the amount.
                lines.AddRange(DataEntity.PurchaseLineItems.Where(w => w.Purchase.BusinessId == BusinessId && w.Purchase.YearId == YearId
                    && w.Purchase.InvoiceDate >= startDate && w.Purchase.InvoiceDate <= endDate)
                    .Select(s => new TaxVoucherLine
                    {
                        VoucherId = s.Purchase.VoucherId, VoucherType = s.Purchase.VoucherType.VoucherTypeName, ParentVoucherTypeId = s.Purchase.VoucherType.ParentVoucherTypeId,
                        InvoiceDate = s.Purchase.InvoiceDate, InvoiceNumber = s.Purchase.InvoiceNumber, AccountId = s.Purchase.SupplierId,
                        IsInterstate = s.Purchase.IsIntrastatePurchase == true, Tax = s.Tax, AssessValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.Purchase.IsIntrastatePurchase == true ? s.TaxAmount : 0), CGST = s.CGSTAmount ?? (s.Purchase.IsIntrastatePurchase == true ? 0 : s.TaxAmount / 2), SGST = s.SGSTAmount ?? (s.Purchase.IsIntrastatePurchase == true ? 0 : s.TaxAmount / 2), Amount = s.TotalAmount, Sign = 1
                    }).ToList());
                // Purchase returns are selected by ReturnDate and fill InvoiceDate and
                // InvoiceNumber from the return date and return number, so they sort alongside
                // invoices.
                lines.AddRange(DataEntity.PurchaseReturnLineItems.Where(w => w.PurchaseReturn.BusinessId == BusinessId && w.PurchaseReturn.YearId == YearId
                    && w.PurchaseReturn.ReturnDate >= startDate && w.PurchaseReturn.ReturnDate <= endDate)
                    .Select(s => new TaxVoucherLine
                    {
                        VoucherId = s.PurchaseReturn.VoucherId, VoucherType = s.PurchaseReturn.VoucherType.VoucherTypeName, ParentVoucherTypeId = s.PurchaseReturn.VoucherType.ParentVoucherTypeId,
                        InvoiceDate = s.PurchaseReturn.ReturnDate, InvoiceNumber = s.PurchaseReturn.ReturnNumber, AccountId = s.PurchaseReturn.SupplierId,
                        IsInterstate = s.PurchaseReturn.IsInterstate == true, Tax = s.Tax, AssessValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.PurchaseReturn.IsInterstate == true ? s.TaxAmount : 0), CGST = s.CGSTAmount ?? (s.PurchaseReturn.IsInterstate == true ? 0 : s.TaxAmount / 2), SGST = s.SGSTAmount ?? (s.PurchaseReturn.IsInterstate == true ? 0 : s.TaxAmount / 2), Amount = s.LineItemAmount, Sign = -1
                    }).ToList());

                // A missing rate matches 0, so taxPercentage 0 keeps lines with rate 0 and lines
                // with no rate.
                if (taxPercentage.HasValue)
                {
                    lines = lines.Where(w => (w.Tax ?? 0) == taxPercentage.Value).ToList();
                }

                // Only accounts that still have lines after the filter are looked up, each id
                // once.
                var accountIds = lines.Select(s => s.AccountId).Distinct().ToList();
                // One query fetches all listed accounts. State and tax number are null when the
                // account has no mailing address, state or option.
                var accounts = DataEntity.Accounts.Where(w => accountIds.Contains(w.AccountId)).Select(s => new
                {
                    s.AccountId,
                    s.AccountName,
                    StateName = s.AccountMailingAddress != null && s.AccountMailingAddress.State != null ? s.AccountMailingAddress.State.StateName : null,
                    TaxNumber = s.AccountOption != null ? s.AccountOption.LstVATNo : null
                }).ToList().ToDictionary(k => k.AccountId);

                // A voucher with lines at 5 and 18 gives two rows, and lines with no rate join its
                // 0 row.
                return lines.GroupBy(g => new { g.VoucherId, Tax = g.Tax ?? 0 }).Select(s =>
                {
                    // Header fields such as date, number and type come from the group's first
                    // line.
                    var first = s.First();
                    // An id with no matching account gives null name, state and tax number rather
                    // than an error.
                    var account = accounts.ContainsKey(first.AccountId) ? accounts[first.AccountId] : null;
                    // Every sum multiplies by Sign, so a return line of taxable value 100 gives
                    // AssessValue -100, and null tax parts count as 0. Invoice numbers sort as
                    // strings, so "10" comes before "9".
                    return new TaxComputationVoucherEntity
                    {
                        VoucherId = s.Key.VoucherId,
                        VoucherType = first.VoucherType,
                        ParentVoucherTypeId = first.ParentVoucherTypeId,
                        InvoiceDate = first.InvoiceDate,
                        InvoiceNumber = first.InvoiceNumber,
                        AccountName = account != null ? account.AccountName : null,
                        StateName = account != null ? account.StateName : null,
                        GSTINTaxNumber = account != null ? account.TaxNumber : null,
                        IsInterstate = first.IsInterstate,
                        TaxPercentage = s.Key.Tax,
                        AssessValue = s.Sum(m => m.Sign * m.AssessValue),
                        IGGST = s.Sum(m => m.Sign * (m.IGST ?? 0)),
                        CGST = s.Sum(m => m.Sign * (m.CGST ?? 0)),
                        SGST = s.Sum(m => m.Sign * (m.SGST ?? 0)),
                        NetAmount = s.Sum(m => m.Sign * m.Amount)
                    };
                }).OrderBy(o => o.InvoiceDate).ThenBy(t => t.InvoiceNumber).ToList();
            }
        }

        /// <summary>
        /// One taxed line of any of the four invoice kinds, read before grouping.
        /// </summary>
        internal class TaxVoucherLine
        {
            public Guid VoucherId { get; set; }
            public string VoucherType { get; set; }
            public short ParentVoucherTypeId { get; set; }
            public DateTime InvoiceDate { get; set; }
            public string InvoiceNumber { get; set; }
            /// <summary>
            /// The customer for sales and sales returns, the supplier for purchases and purchase
            /// returns; used as the key into the account dictionary.
            /// </summary>
            public Guid AccountId { get; set; }
            /// <summary>
            /// True only when the source's flag is true; null counts as false.
            /// </summary>
            public bool IsInterstate { get; set; }
            /// <summary>
            /// The line's rate; null is treated as 0 when filtering and grouping.
            /// </summary>
            public decimal? Tax { get; set; }
            public decimal AssessValue { get; set; }
            /// <summary>
            /// Null when neither a stored amount nor a fallback exists; read as 0 when summed.
            /// </summary>
            public decimal? IGST { get; set; }
            public decimal? CGST { get; set; }
            public decimal? SGST { get; set; }
            /// <summary>
            /// LineItemAmount for sales and both kinds of return, TotalAmount for purchases; kept
            /// unsigned until the grouping applies Sign.
            /// </summary>
            public decimal Amount { get; set; }
            /// <summary>
            /// 1 for sales and purchases, -1 for their returns; multiplied into every amount when
            /// rows are summed.
            /// </summary>
            public int Sign { get; set; }
        }
    }
}

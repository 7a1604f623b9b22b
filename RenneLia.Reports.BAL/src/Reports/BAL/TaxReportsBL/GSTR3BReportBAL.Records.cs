/*
 * Computes the GSTR-3B outward, inward and exempt figures for one business, year and date range.
 * It reads every sales, sales return, purchase and purchase return line into the common GSTLine
 * shape, then sums filtered subsets of those lines. GetGSTR3BRecords stores the dates and the
 * business country in fields before building any section, because the line readers and IsForeign
 * read those fields rather than parameters. Each reader opens its own data context and loads its
 * lines into memory, so every section makes fresh queries. Return lines carry negated amounts, so
 * a plain sum nets them against the originals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Enums;
using RenneLia.Reports.Entities.TaxEntity;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    /// <summary>
    /// The GSTR-3B figures of a period, read from the sales, sales return, purchase and purchase
    /// return lines of the current business and year. Sales returns reduce the outward figures,
    /// purchase returns the inward ones.
    /// </summary>
    public partial class GSTR3BReportBAL
    {
        /// <summary>
        /// Until GetGSTR3BRecords sets them, these bounds admit every date, and their values
        /// persist between calls on the same instance.
        /// </summary>
        private DateTime periodStart = DateTime.MinValue;
        private DateTime periodEnd = DateTime.MaxValue;
        /// <summary>
        /// Zero means no business country is set, and IsForeign then treats every line as domestic.
        /// </summary>
        private short businessCountryId;

        /// <summary>
        /// One invoice line in the form shared by all four sources. Amounts on return lines are
        /// already negated, so a section can add lines from both sides without checking a sign.
        /// </summary>
        private class GSTLine
        {
            public bool IsInterstate { get; set; }
            /// <summary>
            /// Set only from purchases, so only purchase lines can reach row 3.1(d).
            /// </summary>
            public bool IsReverseCharge { get; set; }
            public short? DealerTypeId { get; set; }
            /// <summary>
            /// Taken from the account's mailing address, never from the address on the invoice, so
            /// an account without a mailing address makes the line domestic.
            /// </summary>
            public short? CountryId { get; set; }
            /// <summary>
            /// Filled only for sales and sales returns, with an empty string when no state is
            /// found; purchase lines leave it null.
            /// </summary>
            public string StateName { get; set; }
            public decimal? Tax { get; set; }
            public decimal TaxableValue { get; set; }
            public decimal IGST { get; set; }
            public decimal CGST { get; set; }
            public decimal SGST { get; set; }
            public decimal Cess { get; set; }
        }

        /// <summary>
        /// Builds sections 3.1, 3.2, 4 and 5 for the dates given. A party in a country other than
        /// the business's counts as export (zero rated) or import.
        /// </summary>
        public GSTR3B_Entity GetGSTR3BRecords(DateTime startDate, DateTime endDate, short countryId)
        {
            periodStart = startDate;
            periodEnd = endDate;
            businessCountryId = countryId;

            var result = new GSTR3B_Entity
            {
                GSTR3B_31_Outward = GetGSTR3B31InformationGroup(new GSTR3B_31_Entity()),
                GSTR3B_32_Outward = GetGSTR3B32InformationGroup(new GSTR3B_32_Entity()),
                GSTR3B_4_Inward = GetGSTR3B4InformationGroup(new GSTR3B_4_Entity())
            };

            // Section 5 reads the purchase lines again. It keeps domestic lines whose rate is zero
            // or missing, and also lines from a composition or lump-sum dealer whatever their
            // rate; matching returns reduce the totals.
            var exempt = GetPurchaseLines().Where(w => !IsForeign(w) && ((w.Tax ?? 0) == 0
                || w.DealerTypeId == (short)DealerTaxTypeEnum.CompositionTaxableDealer || w.DealerTypeId == (short)DealerTaxTypeEnum.LumpsumDealer)).ToList();
            // Each line goes to exactly one column by its IsInterstate flag. For example, exempt
            // lines of 500 with the flag set and 200 without give InterstateAmount 500 and
            // WithinStateAmount 200.
            result.GSTR3B_5_Inward.Add(new GSTR3B_5_Entity
            {
                Particulars = "From a supplier under composition scheme, Exempt  and Nil rated supply",
                InterstateAmount = exempt.Where(w => w.IsInterstate).Sum(m => m.TaxableValue),
                WithinStateAmount = exempt.Where(w => !w.IsInterstate).Sum(m => m.TaxableValue)
            });
            return result;
        }

        /// <summary>
        /// For example, with business country 1, a line with country 2 is foreign, while a line
        /// with no country is never foreign.
        /// </summary>
        private bool IsForeign(GSTLine line)
        {
            return businessCountryId != 0 && line.CountryId.HasValue && line.CountryId.Value != businessCountryId;
        }

        private List<GSTLine> GetSalesLines()
        {
            // The context is disposed when this block ends, so both queries are materialised with
            // ToList inside it.
            using (InitDataEntity())
            {
                // IsInterstate copies the sale's IsIntrastateSales flag, with null read as false,
                // and DealerTypeId and StateName prefer the address on the sale over the account.
                // Stored IGST, CGST and SGST amounts win; otherwise TaxAmount goes whole to IGST
                // when the flag is true and is halved otherwise. For example, TaxAmount 18 with
                // the flag false gives CGST 9, SGST 9 and IGST 0.
                var sales = DataEntity.SalesLineItems.Where(w => w.Sale.BusinessId == BusinessId && w.Sale.YearId == YearId
                        && w.Sale.InvoiceDate >= periodStart && w.Sale.InvoiceDate <= periodEnd)
                    .Select(s => new GSTLine
                    {
                        IsInterstate = s.Sale.IsIntrastateSales.HasValue && s.Sale.IsIntrastateSales.Value,
                        DealerTypeId = s.Sale.SalesAccountAddress != null ? s.Sale.SalesAccountAddress.DealerTypeId : s.Sale.Account.AccountOption != null ? s.Sale.Account.AccountOption.DealerTypeId : null,
                        CountryId = s.Sale.Account.AccountMailingAddress != null ? s.Sale.Account.AccountMailingAddress.CountryId : null,
                        StateName = s.Sale.SalesAccountAddress != null && s.Sale.SalesAccountAddress.State != null ? s.Sale.SalesAccountAddress.State.StateName
                            : s.Sale.Account.AccountMailingAddress != null && s.Sale.Account.AccountMailingAddress.State != null ? s.Sale.Account.AccountMailingAddress.State.StateName : "",
                        Tax = s.Tax,
                        TaxableValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.Sale.IsIntrastateSales == true ? s.TaxAmount ?? 0 : 0),
                        CGST = s.CGSTAmount ?? (s.Sale.IsIntrastateSales == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        SGST = s.SGSTAmount ?? (s.Sale.IsIntrastateSales == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        Cess = s.Tax2Amount ?? 0
                    }).ToList();
                // Returns use the same fallbacks, keyed on the return's IsInterstate flag, and
                // every amount is negated: a return of taxable value 100 adds -100 to any section
                // it falls in.
                var returns = DataEntity.SalesReturnLineItems.Where(w => w.SalesReturn.BusinessId == BusinessId && w.SalesReturn.YearId == YearId
                        && w.SalesReturn.InvoiceDate >= periodStart && w.SalesReturn.InvoiceDate <= periodEnd)
                    .Select(s => new GSTLine
                    {
                        IsInterstate = s.SalesReturn.IsInterstate.HasValue && s.SalesReturn.IsInterstate.Value,
                        DealerTypeId = s.SalesReturn.SalesReturnAccountAddress != null ? s.SalesReturn.SalesReturnAccountAddress.DealerTypeId : s.SalesReturn.Account.AccountOption != null ? s.SalesReturn.Account.AccountOption.DealerTypeId : null,
                        CountryId = s.SalesReturn.Account.AccountMailingAddress != null ? s.SalesReturn.Account.AccountMailingAddress.CountryId : null,
                        StateName = s.SalesReturn.SalesReturnAccountAddress != null && s.SalesReturn.SalesReturnAccountAddress.State != null ? s.SalesReturn.SalesReturnAccountAddress.State.StateName
                            : s.SalesReturn.Account.AccountMailingAddress != null && s.SalesReturn.Account.AccountMailingAddress.State != null ? s.SalesReturn.Account.AccountMailingAddress.State.StateName : "",
                        Tax = s.Tax,
                        TaxableValue = -s.TaxableValue,
                        IGST = -(s.IGSTTaxAmount ?? (s.SalesReturn.IsInterstate == true ? s.TaxAmount ?? 0 : 0)),
                        CGST = -(s.CGSTAmount ?? (s.SalesReturn.IsInterstate == true ? 0 : (s.TaxAmount ?? 0) / 2)),
                        SGST = -(s.SGSTAmount ?? (s.SalesReturn.IsInterstate == true ? 0 : (s.TaxAmount ?? 0) / 2))
                    }).ToList();
                return sales.Concat(returns).ToList();
            }
        }

        private List<GSTLine> GetPurchaseLines()
        {
            using (InitDataEntity())
            {
                // The tax split follows the sales rule, keyed on IsIntrastatePurchase.
                var purchases = DataEntity.PurchaseLineItems.Where(w => w.Purchase.BusinessId == BusinessId && w.Purchase.YearId == YearId
                        && w.Purchase.InvoiceDate >= periodStart && w.Purchase.InvoiceDate <= periodEnd)
                    .Select(s => new GSTLine
                    {
                        IsInterstate = s.Purchase.IsIntrastatePurchase.HasValue && s.Purchase.IsIntrastatePurchase.Value,
                        IsReverseCharge = s.Purchase.IsReverseChargable.HasValue && s.Purchase.IsReverseChargable.Value,
                        DealerTypeId = s.Purchase.PurchaseAccountAddress != null ? s.Purchase.PurchaseAccountAddress.DealerTypeId : s.Purchase.Account.AccountOption != null ? s.Purchase.Account.AccountOption.DealerTypeId : null,
                        CountryId = s.Purchase.Account.AccountMailingAddress != null ? s.Purchase.Account.AccountMailingAddress.CountryId : null,
                        Tax = s.Tax,
                        TaxableValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.Purchase.IsIntrastatePurchase == true ? s.TaxAmount ?? 0 : 0),
                        CGST = s.CGSTAmount ?? (s.Purchase.IsIntrastatePurchase == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        SGST = s.SGSTAmount ?? (s.Purchase.IsIntrastatePurchase == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        Cess = s.Tax2Amount ?? 0
                    }).ToList();
                // Purchase returns are selected by ReturnDate rather than an invoice date.
                var returns = DataEntity.PurchaseReturnLineItems.Where(w => w.PurchaseReturn.BusinessId == BusinessId && w.PurchaseReturn.YearId == YearId
                        && w.PurchaseReturn.ReturnDate >= periodStart && w.PurchaseReturn.ReturnDate <= periodEnd)
                    .Select(s => new GSTLine
                    {
                        IsInterstate = s.PurchaseReturn.IsInterstate.HasValue && s.PurchaseReturn.IsInterstate.Value,
                        DealerTypeId = s.PurchaseReturn.PurchaseReturnAccountAddress != null ? s.PurchaseReturn.PurchaseReturnAccountAddress.DealerTypeId : s.PurchaseReturn.Account.AccountOption != null ? s.PurchaseReturn.Account.AccountOption.DealerTypeId : null,
                        CountryId = s.PurchaseReturn.Account.AccountMailingAddress != null ? s.PurchaseReturn.Account.AccountMailingAddress.CountryId : null,
                        Tax = s.Tax,
                        TaxableValue = -s.TaxableValue,
                        IGST = -(s.IGSTTaxAmount ?? (s.PurchaseReturn.IsInterstate == true ? s.TaxAmount ?? 0 : 0)),
                        CGST = -(s.CGSTAmount ?? (s.PurchaseReturn.IsInterstate == true ? 0 : (s.TaxAmount ?? 0) / 2)),
                        SGST = -(s.SGSTAmount ?? (s.PurchaseReturn.IsInterstate == true ? 0 : (s.TaxAmount ?? 0) / 2))
                    }).ToList();
                return purchases.Concat(returns).ToList();
            }
        }

        /// <summary>
        /// Materialises the lines once, so the five sums walk a list rather than re-running the
        /// filter chain. The totals go to create in the order particulars, taxable value, IGST,
        /// CGST, SGST and cess, and an empty input gives a row of zeros.
        /// </summary>
        private static T Sum<T>(string particulars, IEnumerable<GSTLine> lines, Func<string, decimal, decimal, decimal, decimal, decimal, T> create)
        {
            var list = lines.ToList();
            return create(particulars, list.Sum(m => m.TaxableValue), list.Sum(m => m.IGST), list.Sum(m => m.CGST), list.Sum(m => m.SGST), list.Sum(m => m.Cess));
        }

        /// <summary>
        /// Section 3.1 rows (a) to (d).
        /// </summary>
        private List<GSTR3B_31_Entity> GetGSTR3B31Information(GSTR3B_31_Entity gSTR3B_31_Entity)
        {
            Func<string, decimal, decimal, decimal, decimal, decimal, GSTR3B_31_Entity> create = (p, v, i, c, s, cess) =>
                new GSTR3B_31_Entity { Particulars = p, TotalTaxableValue = v, IGSTTaxValue = i, CGSTTaxValue = c, SGSTTaxValue = s, Cess = cess };
            var sales = GetSalesLines();
            // Rows (a) and (c) take only domestic lines and split them by a rate above zero or
            // exactly zero. Row (b) takes every foreign line whatever its rate, and row (d) takes
            // reverse-charge purchases, foreign ones included.
            var domestic = sales.Where(w => !IsForeign(w)).ToList();
            return new List<GSTR3B_31_Entity>
            {
                Sum("(a) Outward Taxable  supplies  (other than zero rated, nil rated and exempted)", domestic.Where(w => (w.Tax ?? 0) > 0), create),
                Sum("(b) Outward Taxable  supplies  (zero rated )", sales.Where(IsForeign), create),
                Sum("(c) Other Outward Taxable  supplies (Nil rated, exempted)", domestic.Where(w => (w.Tax ?? 0) == 0), create),
                Sum("(d) Inward supplies (liable to reverse charge)", GetPurchaseLines().Where(w => w.IsReverseCharge), create)
            };
        }

        /// <summary>
        /// Section 3.2: interstate outward supplies to unregistered persons, composition dealers
        /// and UIN holders, one row per kind and state of supply.
        /// </summary>
        private List<GSTR3B_32_Entity> GetGSTR3B32Information(GSTR3B_32_Entity gSTR3B_32_Entity)
        {
            // Registered dealers map to null, which drops them; a missing or unlisted dealer type
            // falls through to unregistered persons.
            Func<GSTLine, string> kind = line =>
                line.DealerTypeId == (short)DealerTaxTypeEnum.CompositionTaxableDealer ? "Supplies made to Composition Taxable Persons"
                : line.DealerTypeId == (short)DealerTaxTypeEnum.UINHoldersDealer ? "Supplies made to UIN holders"
                : line.DealerTypeId == (short)DealerTaxTypeEnum.RegisteredDealer ? null
                : "Supplies made to Unregistered Persons";
            // Keeps lines with the IsInterstate flag set that are domestic and have a label, and
            // gives one row per label and state, holding only taxable value and IGST. For example,
            // two unregistered-person lines of 100 and 50 in one state give one row of 150.
            return GetSalesLines().Where(w => w.IsInterstate && !IsForeign(w) && kind(w) != null)
                .GroupBy(g => new { Particulars = kind(g), g.StateName })
                .Select(s => new GSTR3B_32_Entity
                {
                    Particulars = s.Key.Particulars,
                    StateName = s.Key.StateName,
                    TotalTaxableValue = s.Sum(m => m.TaxableValue),
                    IGSTTaxValue = s.Sum(m => m.IGST)
                }).ToList();
        }

        /// <summary>
        /// Section 4: input tax credit on imported goods and on all other purchases.
        /// </summary>
        private List<GSTR3B_4_Entity> GetGSTR3B4Information(GSTR3B_4_Entity gSTR3B_4_Entity)
        {
            Func<string, decimal, decimal, decimal, decimal, decimal, GSTR3B_4_Entity> create = (p, v, i, c, s, cess) =>
                new GSTR3B_4_Entity { Particulars = p, TotalTaxableValue = v, IGSTTaxValue = i, CGSTTaxValue = c, SGSTTaxValue = s, Cess = cess };
            // Only lines with a rate above zero count; foreign ones go to row (1) and all others
            // to row (5), with returns reducing both.
            var purchases = GetPurchaseLines().Where(w => (w.Tax ?? 0) > 0).ToList();
            return new List<GSTR3B_4_Entity>
            {
                Sum("(1)\u00A0\u00A0 Import of goods", purchases.Where(IsForeign), create),
                Sum("(5)\u00A0\u00A0 All other ITC", purchases.Where(w => !IsForeign(w)), create)
            };
        }
    }
}

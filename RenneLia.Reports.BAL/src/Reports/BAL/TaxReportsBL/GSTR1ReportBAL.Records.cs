/*
 * Turns the current business's sales and sales return lines for a date range into the GSTR-1
 * sections. GetGSTR1Records loads each table into GSTR1Line rows with one query and rewrites each
 * row's place of supply. It then splits the rows with three shared tests: domestic, registered and
 * large interstate. Taxed domestic sales go to B2B, B2CL or B2CS, taxed domestic returns go to the
 * credit note sections, zero-rated domestic sales go to the nil rated rows, and all sales feed the
 * HSN summary. Every section is built from in-memory lists, so both queries must finish before the
 * data context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Reports.Entities.TaxEntity;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    /// <summary>
    /// The GSTR-1 sections of a period, read from the sales and sales return lines of the current
    /// business and year. Lines are summed per invoice (or per state for B2CS) and tax rate.
    /// </summary>
    public partial class GSTR1ReportBAL
    {
        /// <summary>
        /// Invoices above this value to unregistered buyers in another state are B2CL.
        /// </summary>
        private const decimal B2CLLimit = 250000;

        /// <summary>
        /// One sales or sales return line, flattened with the header fields of its document. Header
        /// values such as number, date, value and party repeat on every line of the same document,
        /// so a section can read them from the first line of a group.
        /// </summary>
        private class GSTR1Line
        {
            public Guid DocumentId { get; set; }
            public string Number { get; set; }
            public DateTime Dated { get; set; }
            /// <summary>
            /// Grand total of the whole document, not of this line; every line of an invoice
            /// carries the same value, so the B2CL limit is tested once per invoice in effect.
            /// </summary>
            public decimal DocumentValue { get; set; }
            /// <summary>
            /// Taken from the document's own address when it has one, else from the account option,
            /// else empty; a null or blank value marks the party as unregistered.
            /// </summary>
            public string GSTIN { get; set; }
            public string AccountName { get; set; }
            /// <summary>
            /// Holds the bare state name after the query and is rewritten in place into the
            /// code-name form before any section is built.
            /// </summary>
            public string StateName { get; set; }
            public int? StateId { get; set; }
            /// <summary>
            /// Read only from the account's mailing address; null counts as domestic in the country
            /// test.
            /// </summary>
            public short? CountryId { get; set; }
            /// <summary>
            /// True only when the document's flag is set to true, so a null flag reads as false;
            /// the same flag decides whether unsplit tax goes to IGST.
            /// </summary>
            public bool IsInterstate { get; set; }
            public bool IsReverseCharge { get; set; }
            public string ECommerceGSTIN { get; set; }
            /// <summary>
            /// ReasonId, OriginalNumber and OriginalDate are filled only for return lines; on sales
            /// lines they keep their defaults.
            /// </summary>
            public short ReasonId { get; set; }
            public string OriginalNumber { get; set; }
            public DateTime? OriginalDate { get; set; }
            public string HSNCode { get; set; }
            public string ProductName { get; set; }
            public string Unit { get; set; }
            public decimal Quantity { get; set; }
            /// <summary>
            /// Zero when the line has no rate; zero-rated lines stay out of the taxed sections and
            /// are counted as nil rated instead.
            /// </summary>
            public decimal TaxPercentage { get; set; }
            public decimal TaxableValue { get; set; }
            public decimal IGST { get; set; }
            public decimal CGST { get; set; }
            public decimal SGST { get; set; }
            public decimal Cess { get; set; }
        }

        /// <summary>
        /// Builds every GSTR-1 section for the dates given. A buyer with no state of its own is
        /// taken to be in the business's state; a buyer in another country is left out of the
        /// domestic sections.
        /// </summary>
        public GSTR1Entity GetGSTR1Records(DateTime startDate, DateTime tillDate, int stateId, short countryId)
        {
            // DataEntity is used only inside this block; both queries call ToList, so the rows are
            // loaded before it is disposed and everything after works on memory.
            using (InitDataEntity())
            {
                // Name of the business's state, used for parties with no state of their own; empty
                // when no state has that id.
                var businessState = DataEntity.States.Where(w => w.StateId == stateId).Select(s => s.StateName).FirstOrDefault() ?? string.Empty;
                // Loads every sales line of the business and year whose invoice date lies between
                // the two dates, both ends included. When a line has no stored split, its
                // TaxAmount goes whole to IGST if the sale's flag is true, else half to CGST and
                // half to SGST: a TaxAmount of 18 gives 9 and 9. A missing Tax or Tax2Amount
                // becomes zero.
                var sales = DataEntity.SalesLineItems
                    .Where(w => w.Sale.BusinessId == BusinessId && w.Sale.YearId == YearId && w.Sale.InvoiceDate >= startDate && w.Sale.InvoiceDate <= tillDate)
                    .Select(s => new GSTR1Line
                    {
                        DocumentId = s.SalesId,
                        Number = s.Sale.InvoiceNumber,
                        Dated = s.Sale.InvoiceDate,
                        DocumentValue = s.Sale.GrandTotal,
                        GSTIN = s.Sale.SalesAccountAddress != null ? s.Sale.SalesAccountAddress.LstVatNumber : s.Sale.Account.AccountOption != null ? s.Sale.Account.AccountOption.LstVATNo : "",
                        AccountName = s.Sale.Account.AccountName,
                        StateName = s.Sale.SalesAccountAddress != null && s.Sale.SalesAccountAddress.State != null ? s.Sale.SalesAccountAddress.State.StateName
                            : s.Sale.Account.AccountMailingAddress != null && s.Sale.Account.AccountMailingAddress.State != null ? s.Sale.Account.AccountMailingAddress.State.StateName : null,
                        StateId = s.Sale.SalesAccountAddress != null && s.Sale.SalesAccountAddress.State != null ? (int?)s.Sale.SalesAccountAddress.State.StateId
                            : s.Sale.Account.AccountMailingAddress != null && s.Sale.Account.AccountMailingAddress.State != null ? (int?)s.Sale.Account.AccountMailingAddress.State.StateId : null,
                        CountryId = s.Sale.Account.AccountMailingAddress != null ? s.Sale.Account.AccountMailingAddress.CountryId : null,
                        IsInterstate = s.Sale.IsIntrastateSales.HasValue && s.Sale.IsIntrastateSales.Value,
                        IsReverseCharge = s.Sale.IsGSTReverseCharge,
                        ECommerceGSTIN = s.Sale.Account.ECommerceGSTIN,
                        HSNCode = s.ProductBatch.Product.HSNCode,
                        ProductName = s.ProductBatch.Product.ProductName,
                        Unit = s.Unit != null ? s.Unit.UnitName : "",
                        Quantity = s.Quantity,
                        TaxPercentage = s.Tax ?? 0,
                        TaxableValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.Sale.IsIntrastateSales == true ? s.TaxAmount ?? 0 : 0),
                        CGST = s.CGSTAmount ?? (s.Sale.IsIntrastateSales == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        SGST = s.SGSTAmount ?? (s.Sale.IsIntrastateSales == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        Cess = s.Tax2Amount ?? 0
                    }).ToList();
                // Loads the sales return lines the same way, picked by the return's invoice date;
                // product, unit, quantity, reverse charge and e-commerce fields are not read here
                // and keep their defaults.
                var returns = DataEntity.SalesReturnLineItems
                    .Where(w => w.SalesReturn.BusinessId == BusinessId && w.SalesReturn.YearId == YearId && w.SalesReturn.InvoiceDate >= startDate && w.SalesReturn.InvoiceDate <= tillDate)
                    .Select(s => new GSTR1Line
                    {
                        DocumentId = s.SalesReturnId,
                        Number = s.SalesReturn.InvoiceNumber,
                        Dated = s.SalesReturn.InvoiceDate,
                        DocumentValue = s.SalesReturn.GrandTotal,
                        GSTIN = s.SalesReturn.SalesReturnAccountAddress != null ? s.SalesReturn.SalesReturnAccountAddress.LstVatNumber : s.SalesReturn.Account.AccountOption != null ? s.SalesReturn.Account.AccountOption.LstVATNo : "",
                        AccountName = s.SalesReturn.Account.AccountName,
                        StateName = s.SalesReturn.SalesReturnAccountAddress != null && s.SalesReturn.SalesReturnAccountAddress.State != null ? s.SalesReturn.SalesReturnAccountAddress.State.StateName
                            : s.SalesReturn.Account.AccountMailingAddress != null && s.SalesReturn.Account.AccountMailingAddress.State != null ? s.SalesReturn.Account.AccountMailingAddress.State.StateName : null,
                        StateId = s.SalesReturn.SalesReturnAccountAddress != null && s.SalesReturn.SalesReturnAccountAddress.State != null ? (int?)s.SalesReturn.SalesReturnAccountAddress.State.StateId
                            : s.SalesReturn.Account.AccountMailingAddress != null && s.SalesReturn.Account.AccountMailingAddress.State != null ? (int?)s.SalesReturn.Account.AccountMailingAddress.State.StateId : null,
                        CountryId = s.SalesReturn.Account.AccountMailingAddress != null ? s.SalesReturn.Account.AccountMailingAddress.CountryId : null,
                        IsInterstate = s.SalesReturn.IsInterstate.HasValue && s.SalesReturn.IsInterstate.Value,
                        ReasonId = s.SalesReturn.ReturnReasonId,
                        OriginalNumber = s.SalesReturn.OriginalInvoiceNo,
                        OriginalDate = s.SalesReturn.OriginalInvoiceDate,
                        TaxPercentage = s.Tax ?? 0,
                        TaxableValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.SalesReturn.IsInterstate == true ? s.TaxAmount ?? 0 : 0),
                        CGST = s.CGSTAmount ?? (s.SalesReturn.IsInterstate == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        SGST = s.SGSTAmount ?? (s.SalesReturn.IsInterstate == true ? 0 : (s.TaxAmount ?? 0) / 2)
                    }).ToList();

                // The place of supply as GST returns write it, the state's GST code (its id) and name: "27-Maharashtra".
                foreach (var line in sales.Concat(returns))
                {
                    // Pads the id to two digits, so a party in state 7 named X gets "07-X". A
                    // party with no state name takes the business's id and name; when the business
                    // state is unknown, only the code and the dash remain.
                    line.StateName = string.IsNullOrEmpty(line.StateName) ? stateId.ToString("00") + "-" + businessState : line.StateId.Value.ToString("00") + "-" + line.StateName;
                }
                // A countryId of zero turns the test off, and a line with no country counts as
                // domestic, so only a line with a different country is dropped.
                Func<GSTR1Line, bool> domestic = line => countryId == 0 || !line.CountryId.HasValue || line.CountryId.Value == countryId;
                // A GSTIN that is null, empty or only whitespace marks the party as unregistered.
                Func<GSTR1Line, bool> registered = line => !string.IsNullOrWhiteSpace(line.GSTIN);
                // Only domestic sales lines with a positive rate feed B2B, B2CL and B2CS.
                var taxedSales = sales.Where(w => domestic(w) && w.TaxPercentage > 0).ToList();

                var result = new GSTR1Entity();
                // One row per invoice and rate: an invoice with lines at 5% and 12% gives two
                // rows. Each row sums its own lines' taxable value and cess and repeats the
                // invoice's header and grand total. Rows are sorted by date, then by number.
                result.B2B_Entity = taxedSales.Where(registered)
                    .GroupBy(g => new { g.DocumentId, g.TaxPercentage })
                    .Select(s => new GSTR1_B2B_Entity
                    {
                        GSTIN = s.First().GSTIN,
                        AccountName = s.First().AccountName,
                        InvoiceNumber = s.First().Number,
                        InvoiceDate = s.First().Dated,
                        InvoiceValue = s.First().DocumentValue,
                        StateName = s.First().StateName,
                        IsReverseCharge = s.First().IsReverseCharge,
                        IsInterstate = s.First().IsInterstate,
                        InvoiceType = "Regular",
                        ECommerceGSTIN = s.First().ECommerceGSTIN,
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        CessAmount = s.Sum(m => m.Cess)
                    }).OrderBy(o => o.InvoiceDate).ThenBy(o => o.InvoiceNumber).ToList();

                // Taxed domestic sales with no GSTIN; the test below splits them between B2CL and
                // B2CS, so each such line lands in exactly one of the two.
                var unregistered = taxedSales.Where(w => !registered(w)).ToList();
                // The flag and the document's grand total must both agree. The limit is strict, so
                // an invoice of exactly 250000 stays in B2CS, and the test is on DocumentValue
                // rather than the line's taxable value.
                Func<GSTR1Line, bool> largeInterstate = line => line.IsInterstate && line.DocumentValue > B2CLLimit;
                // Grouped per invoice and rate like B2B; the interstate flag is fixed to true
                // because the filter only lets such lines through.
                result.B2CL_Entity = unregistered.Where(largeInterstate)
                    .GroupBy(g => new { g.DocumentId, g.TaxPercentage })
                    .Select(s => new GSTR1_B2CL_Entity
                    {
                        InvoiceNumber = s.First().Number,
                        InvoiceDate = s.First().Dated,
                        InvoiceValue = s.First().DocumentValue,
                        StateName = s.First().StateName,
                        IsInterstate = true,
                        ECommerceGSTIN = s.First().ECommerceGSTIN,
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        CessAmount = s.Sum(m => m.Cess)
                    }).OrderBy(o => o.InvoiceDate).ThenBy(o => o.InvoiceNumber).ToList();

                // Takes every other unregistered line, meaning intra-state of any value and
                // inter-state up to the limit. Lines are summed per place of supply, rate,
                // interstate flag and e-commerce GSTIN. A null GSTIN is keyed as empty so it
                // merges with empty ones, and IsEcommerceType is true for any other value. The
                // invoice number and date come from the group's first line in list order.
                result.B2CS_Entity = unregistered.Where(w => !largeInterstate(w))
                    .GroupBy(g => new { g.StateName, g.TaxPercentage, g.IsInterstate, ECommerceGSTIN = g.ECommerceGSTIN ?? "" })
                    .Select(s => new GSTR1_B2CS_Entity
                    {
                        StateName = s.Key.StateName,
                        IsInterState = s.Key.IsInterstate,
                        IsEcommerceType = s.Key.ECommerceGSTIN != "",
                        ECommerceGSTIN = s.Key.ECommerceGSTIN,
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        CessAmount = s.Sum(m => m.Cess),
                        InvoiceNumber = s.First().Number,
                        InvoiceDate = s.First().Dated
                    }).OrderBy(o => o.StateName).ThenBy(o => o.TaxPercentage).ToList();

                // Returns use the same domestic and positive-rate filters as sales.
                var taxedReturns = returns.Where(w => domestic(w) && w.TaxPercentage > 0).ToList();
                // Credit notes to registered parties, one row per return and rate, with the
                // document type fixed to "C"; rows are sorted by return date only.
                result.CDNR_Entity = taxedReturns.Where(registered)
                    .GroupBy(g => new { g.DocumentId, g.TaxPercentage })
                    .Select(s => new GSTR1_CDNR_Entity
                    {
                        GSTIN = s.First().GSTIN,
                        AccountName = s.First().AccountName,
                        ReturnInvoiceNumber = s.First().Number,
                        ReturnInvoiceDate = s.First().Dated,
                        DocumentType = "C",
                        ReasonOfReturn = s.First().ReasonId,
                        InvoiceValue = s.First().DocumentValue,
                        StateName = s.First().StateName,
                        IsInterstate = s.First().IsInterstate,
                        OriginalInvoiceNo = s.First().OriginalNumber,
                        OrigialInvoiceDate = s.First().OriginalDate,
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        CessAmount = s.Sum(m => m.Cess)
                    }).OrderBy(o => o.ReturnInvoiceDate).ToList();

                // An unregistered return appears here only when it is interstate and its own grand
                // total is above the limit; other unregistered returns go to no credit note
                // section.
                result.CDNUR_Entity = taxedReturns.Where(w => !registered(w) && largeInterstate(w))
                    .GroupBy(g => new { g.DocumentId, g.TaxPercentage })
                    .Select(s => new GSTR1_CDNUR_Entity
                    {
                        URType = "B2CL",
                        ReturnInvoiceNumber = s.First().Number,
                        ReturnInvoiceDate = s.First().Dated,
                        DocumentType = "C",
                        ReasonOfReturn = s.First().ReasonId,
                        InvoiceValue = s.First().DocumentValue,
                        StateName = s.First().StateName,
                        IsInterstate = true,
                        OriginalInvoiceNumber = s.First().OriginalNumber,
                        OriginalInvoiceDate = s.First().OriginalDate,
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        CessAmount = s.Sum(m => m.Cess)
                    }).OrderBy(o => o.ReturnInvoiceDate).ToList();

                // Nil rated supplies are the domestic sales lines without tax.
                var nilRated = sales.Where(w => domestic(w) && w.TaxPercentage == 0).ToList();
                // Zero-rated domestic sales are split into four fixed rows by the interstate flag
                // and registration. The rows are always present and hold zero when no line
                // matches; returns are not netted off.
                result.Exempted_Entity = new List<GSTR1_Exempted_Entity>
                {
                    new GSTR1_Exempted_Entity { Description = "Inter-State supplies to registered persons", NilRatedValue = nilRated.Where(w => w.IsInterstate && registered(w)).Sum(m => m.TaxableValue) },
                    new GSTR1_Exempted_Entity { Description = "Intra-State supplies to registered persons", NilRatedValue = nilRated.Where(w => !w.IsInterstate && registered(w)).Sum(m => m.TaxableValue) },
                    new GSTR1_Exempted_Entity { Description = "Inter-State supplies to unregistered persons", NilRatedValue = nilRated.Where(w => w.IsInterstate && !registered(w)).Sum(m => m.TaxableValue) },
                    new GSTR1_Exempted_Entity { Description = "Intra-State supplies to unregistered persons", NilRatedValue = nilRated.Where(w => !w.IsInterstate && !registered(w)).Sum(m => m.TaxableValue) }
                };

                // A row is either IGST or CGST + SGST, as the JSON export writes it.
                result.HSN_Entity = sales.GroupBy(g => new { HSNCode = g.HSNCode ?? "", g.Unit, g.TaxPercentage, g.IsInterstate })
                    .Select(s => new GSTR1_HSN_Entity
                    {
                        HSNCode = s.Key.HSNCode,
                        ProductName = s.First().ProductName,
                        Unit = s.Key.Unit,
                        TaxPercentage = s.Key.TaxPercentage,
                        TotalQuantity = s.Sum(m => m.Quantity),
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        IGSTValue = s.Sum(m => m.IGST),
                        CGSTValue = s.Sum(m => m.CGST),
                        SGSTValue = s.Sum(m => m.SGST),
                        CessAmount = s.Sum(m => m.Cess),
                        TotalValue = s.Sum(m => m.TaxableValue + m.IGST + m.CGST + m.SGST + m.Cess)
                    }).OrderBy(o => o.HSNCode).ToList();
                // The HSN summary above takes every sales line, foreign ones included, and keys a
                // missing HSN code as empty. Each row names the product of its first line, and
                // TotalValue adds taxable value, all three taxes and cess.
                return result;
            }
        }
    }
}

/*
 * Turns the current business's purchase and purchase return lines for a date range into the GSTR-2
 * sections. GetGSTR2Records loads both tables into GSTR2Line rows and fills a missing state with
 * the business's state name. It then builds each section from these in-memory lists with one
 * shared registration test. Taxed purchases split into B2B and B2BUR, taxed returns split into the
 * debit note sections, and all purchases feed the composition and nil rated rows and the HSN
 * summary. No line is filtered by country here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Enums;
using RenneLia.Reports.Entities.TaxEntity;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    /// <summary>
    /// The GSTR-2 sections of a period, read from the purchase and purchase return lines of the
    /// current business and year. Lines are summed per invoice and tax rate.
    /// </summary>
    public partial class GSTR2ReportBAL
    {
        /// <summary>
        /// One purchase or purchase return line, flattened with its document's header fields; these
        /// repeat on every line of that document, so sections read them from a group's first line.
        /// </summary>
        private class GSTR2Line
        {
            public Guid DocumentId { get; set; }
            public string Number { get; set; }
            public DateTime Dated { get; set; }
            /// <summary>
            /// Grand total of the whole document, repeated on each of its lines.
            /// </summary>
            public decimal DocumentValue { get; set; }
            public string GSTIN { get; set; }
            public string SupplierName { get; set; }
            /// <summary>
            /// Taken from the purchase's own address when it has one, else from the account option.
            /// Return lines leave it null, so only purchases can count as composition.
            /// </summary>
            public short? DealerTypeId { get; set; }
            /// <summary>
            /// Bare state name with no code prefix; a missing one is replaced by the business's
            /// state name.
            /// </summary>
            public string StateName { get; set; }
            /// <summary>
            /// True only when the document's flag is true, so a null flag reads as false; the same
            /// flag sends unsplit tax to IGST.
            /// </summary>
            public bool IsInterstate { get; set; }
            public bool IsReverseCharge { get; set; }
            public short ReasonId { get; set; }
            public string OriginalNumber { get; set; }
            public DateTime? OriginalDate { get; set; }
            public string HSNCode { get; set; }
            public string ProductName { get; set; }
            public string Unit { get; set; }
            public decimal Quantity { get; set; }
            public decimal TaxPercentage { get; set; }
            public decimal TaxableValue { get; set; }
            public decimal IGST { get; set; }
            public decimal CGST { get; set; }
            public decimal SGST { get; set; }
            public decimal Cess { get; set; }
        }

        /// <summary>
        /// Builds every GSTR-2 section for the dates given. A supplier with no state of its own is
        /// taken to be in the business's state. Advance sections stay empty.
        /// </summary>
        public GSTR2Entity GetGSTR2Records(DateTime startDate, DateTime tillDate, int stateId, short countryId)
        {
            // Both queries end in ToList, so the rows are loaded before the data context is
            // disposed.
            using (InitDataEntity())
            {
                // Empty when no state has the given id, and parties without a state then get an
                // empty name.
                var businessState = DataEntity.States.Where(w => w.StateId == stateId).Select(s => s.StateName).FirstOrDefault() ?? string.Empty;
                // Loads the purchase lines of the business and year dated between the two dates,
                // both ends included. Unsplit tax goes whole to IGST when the purchase's flag is
                // true, otherwise half to CGST and half to SGST. A null reverse charge flag reads
                // as false.
                var purchases = DataEntity.PurchaseLineItems
                    .Where(w => w.Purchase.BusinessId == BusinessId && w.Purchase.YearId == YearId && w.Purchase.InvoiceDate >= startDate && w.Purchase.InvoiceDate <= tillDate)
                    .Select(s => new GSTR2Line
                    {
                        DocumentId = s.PurchaseId,
                        Number = s.Purchase.InvoiceNumber,
                        Dated = s.Purchase.InvoiceDate,
                        DocumentValue = s.Purchase.GrandTotal,
                        GSTIN = s.Purchase.PurchaseAccountAddress != null ? s.Purchase.PurchaseAccountAddress.LstVatNumber : s.Purchase.Account.AccountOption != null ? s.Purchase.Account.AccountOption.LstVATNo : "",
                        SupplierName = s.Purchase.Account.AccountName,
                        DealerTypeId = s.Purchase.PurchaseAccountAddress != null ? s.Purchase.PurchaseAccountAddress.DealerTypeId : s.Purchase.Account.AccountOption != null ? s.Purchase.Account.AccountOption.DealerTypeId : null,
                        StateName = s.Purchase.PurchaseAccountAddress != null && s.Purchase.PurchaseAccountAddress.State != null ? s.Purchase.PurchaseAccountAddress.State.StateName
                            : s.Purchase.Account.AccountMailingAddress != null && s.Purchase.Account.AccountMailingAddress.State != null ? s.Purchase.Account.AccountMailingAddress.State.StateName : null,
                        IsInterstate = s.Purchase.IsIntrastatePurchase.HasValue && s.Purchase.IsIntrastatePurchase.Value,
                        IsReverseCharge = s.Purchase.IsReverseChargable.HasValue && s.Purchase.IsReverseChargable.Value,
                        HSNCode = s.ProductBatch.Product.HSNCode,
                        ProductName = s.ProductBatch.Product.ProductName,
                        Unit = s.Unit != null ? s.Unit.UnitName : "",
                        Quantity = s.Quantity,
                        TaxPercentage = s.Tax ?? 0,
                        TaxableValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.Purchase.IsIntrastatePurchase == true ? s.TaxAmount ?? 0 : 0),
                        CGST = s.CGSTAmount ?? (s.Purchase.IsIntrastatePurchase == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        SGST = s.SGSTAmount ?? (s.Purchase.IsIntrastatePurchase == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        Cess = s.Tax2Amount ?? 0
                    }).ToList();
                // Returns are picked by ReturnDate, not invoice date. Product, unit, quantity,
                // cess, dealer type and reverse charge are not read here and keep their defaults.
                var returns = DataEntity.PurchaseReturnLineItems
                    .Where(w => w.PurchaseReturn.BusinessId == BusinessId && w.PurchaseReturn.YearId == YearId && w.PurchaseReturn.ReturnDate >= startDate && w.PurchaseReturn.ReturnDate <= tillDate)
                    .Select(s => new GSTR2Line
                    {
                        DocumentId = s.PurchaseRetId,
                        Number = s.PurchaseReturn.ReturnNumber,
                        Dated = s.PurchaseReturn.ReturnDate,
                        DocumentValue = s.PurchaseReturn.GrandTotal,
                        GSTIN = s.PurchaseReturn.PurchaseReturnAccountAddress != null ? s.PurchaseReturn.PurchaseReturnAccountAddress.LstVatNumber : s.PurchaseReturn.Account.AccountOption != null ? s.PurchaseReturn.Account.AccountOption.LstVATNo : "",
                        SupplierName = s.PurchaseReturn.Account.AccountName,
                        StateName = s.PurchaseReturn.PurchaseReturnAccountAddress != null && s.PurchaseReturn.PurchaseReturnAccountAddress.State != null ? s.PurchaseReturn.PurchaseReturnAccountAddress.State.StateName
                            : s.PurchaseReturn.Account.AccountMailingAddress != null && s.PurchaseReturn.Account.AccountMailingAddress.State != null ? s.PurchaseReturn.Account.AccountMailingAddress.State.StateName : null,
                        IsInterstate = s.PurchaseReturn.IsInterstate.HasValue && s.PurchaseReturn.IsInterstate.Value,
                        ReasonId = s.PurchaseReturn.ReturnReasonId,
                        OriginalNumber = s.PurchaseReturn.OriginalInvoiceNo,
                        OriginalDate = s.PurchaseReturn.OriginalInvoiceDate,
                        TaxPercentage = s.Tax ?? 0,
                        TaxableValue = s.TaxableValue,
                        IGST = s.IGSTTaxAmount ?? (s.PurchaseReturn.IsInterstate == true ? s.TaxAmount ?? 0 : 0),
                        CGST = s.CGSTAmount ?? (s.PurchaseReturn.IsInterstate == true ? 0 : (s.TaxAmount ?? 0) / 2),
                        SGST = s.SGSTAmount ?? (s.PurchaseReturn.IsInterstate == true ? 0 : (s.TaxAmount ?? 0) / 2)
                    }).ToList();

                // Only lines whose state name is null or empty are filled. The filter checks each
                // line before the loop body runs, so assigning StateName does not disturb the
                // enumeration.
                foreach (var line in purchases.Concat(returns).Where(w => string.IsNullOrEmpty(w.StateName)))
                {
                    line.StateName = businessState;
                }
                // A null, empty or whitespace GSTIN marks an unregistered supplier.
                Func<GSTR2Line, bool> registered = line => !string.IsNullOrWhiteSpace(line.GSTIN);
                // Positive-rate purchases of any country and any dealer type, composition dealers
                // included.
                var taxed = purchases.Where(w => w.TaxPercentage > 0).ToList();

                var result = new GSTR2Entity();
                // One row per purchase and rate, sorted by date and number. TaxPaidValue is IGST
                // plus CGST plus SGST without cess, so lines with CGST 9 and SGST 9 give 18.
                result.B2B_Entity = taxed.Where(registered)
                    .GroupBy(g => new { g.DocumentId, g.TaxPercentage })
                    .Select(s => new GSTR2_B2B_Entity
                    {
                        GSTIN = s.First().GSTIN,
                        InvoiceNumber = s.First().Number,
                        InvoiceDate = s.First().Dated,
                        InvoiceValue = s.First().DocumentValue,
                        StateName = s.First().StateName,
                        IsReverseCharge = s.First().IsReverseCharge,
                        IsInterstate = s.First().IsInterstate,
                        InvoiceType = "Regular",
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        TaxPaidValue = s.Sum(m => m.IGST + m.CGST + m.SGST),
                        CessAmount = s.Sum(m => m.Cess)
                    }).OrderBy(o => o.InvoiceDate).ThenBy(o => o.InvoiceNumber).ToList();

                // Every taxed purchase from an unregistered supplier, with no value limit, grouped
                // and summed like B2B.
                result.B2BUR_Entity = taxed.Where(w => !registered(w))
                    .GroupBy(g => new { g.DocumentId, g.TaxPercentage })
                    .Select(s => new GSTR2_B2BUR_Entity
                    {
                        InvoiceNumber = s.First().Number,
                        InvoiceDate = s.First().Dated,
                        InvoiceValue = s.First().DocumentValue,
                        SupplierName = s.First().SupplierName,
                        StateName = s.First().StateName,
                        IsInterstate = s.First().IsInterstate,
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        TaxPaidValue = s.Sum(m => m.IGST + m.CGST + m.SGST),
                        CessAmount = s.Sum(m => m.Cess)
                    }).OrderBy(o => o.InvoiceDate).ThenBy(o => o.InvoiceNumber).ToList();

                // Only returns with a positive rate feed the debit note sections.
                var taxedReturns = returns.Where(w => w.TaxPercentage > 0).ToList();
                // Debit notes from registered suppliers, with document type "D". The original
                // invoice number is written to RefundVoucherNumber, and rows are sorted by return
                // date only.
                result.CDNR_Entity = taxedReturns.Where(registered)
                    .GroupBy(g => new { g.DocumentId, g.TaxPercentage })
                    .Select(s => new GSTR2_CDNR_Entity
                    {
                        GSTIN = s.First().GSTIN,
                        ReturnInvoiceNumber = s.First().Number,
                        ReturnInvoiceDate = s.First().Dated,
                        RefundVoucherNumber = s.First().OriginalNumber,
                        OriginalInvoiceDate = s.First().OriginalDate,
                        DocumentType = "D",
                        ReasonOfReturn = s.First().ReasonId,
                        InvoiceValue = s.First().DocumentValue,
                        StateName = s.First().StateName,
                        IsInterstate = s.First().IsInterstate,
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        TaxPaidValue = s.Sum(m => m.IGST + m.CGST + m.SGST),
                        CessAmount = s.Sum(m => m.Cess)
                    }).OrderBy(o => o.ReturnInvoiceDate).ToList();

                // All taxed returns to unregistered suppliers, typed as B2BUR whatever their
                // value.
                result.CDNUR_Entity = taxedReturns.Where(w => !registered(w))
                    .GroupBy(g => new { g.DocumentId, g.TaxPercentage })
                    .Select(s => new GSTR2_CDNUR_Entity
                    {
                        URType = "B2BUR",
                        ReturnInvoiceNumber = s.First().Number,
                        ReturnInvoiceDate = s.First().Dated,
                        DocumentType = "D",
                        ReasonOfReturn = s.First().ReasonId,
                        InvoiceValue = s.First().DocumentValue,
                        StateName = s.First().StateName,
                        IsInterstate = s.First().IsInterstate,
                        TaxPercentage = s.Key.TaxPercentage,
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        TaxPaidValue = s.Sum(m => m.IGST + m.CGST + m.SGST),
                        CessAmount = s.Sum(m => m.Cess)
                    }).OrderBy(o => o.ReturnInvoiceDate).ToList();

                // Supplies from composition dealers, and nil rated supplies, split by inter- and
                // intra-state.
                Func<GSTR2Line, bool> composition = line => line.DealerTypeId == (short)DealerTaxTypeEnum.CompositionTaxableDealer || line.DealerTypeId == (short)DealerTaxTypeEnum.LumpsumDealer;
                // Builds two fixed rows by the interstate flag, both always present. A line from a
                // composition or lump-sum dealer counts as composition at any rate, and only
                // non-composition lines at rate zero count as nil rated, so no line is counted in
                // both columns. For example, a 5% composition line of 1000 adds 1000 to
                // CompositionValue and nothing to NilRatedValue, and it also appears in B2B or
                // B2BUR. Returns are not included.
                result.Exempted_Entity = new List<GSTR2_Exempted_Entity>
                {
                    new GSTR2_Exempted_Entity
                    {
                        Description = "Inter-State supplies",
                        CompositionValue = purchases.Where(w => w.IsInterstate && composition(w)).Sum(m => m.TaxableValue),
                        NilRatedValue = purchases.Where(w => w.IsInterstate && !composition(w) && w.TaxPercentage == 0).Sum(m => m.TaxableValue)
                    },
                    new GSTR2_Exempted_Entity
                    {
                        Description = "Intra-State supplies",
                        CompositionValue = purchases.Where(w => !w.IsInterstate && composition(w)).Sum(m => m.TaxableValue),
                        NilRatedValue = purchases.Where(w => !w.IsInterstate && !composition(w) && w.TaxPercentage == 0).Sum(m => m.TaxableValue)
                    }
                };

                // Groups every purchase line by HSN code, with a missing code keyed as empty, and
                // by unit only. Lines at different rates, or with IGST and with CGST and SGST,
                // therefore merge into one row. Each row names the product of its first line, and
                // returns are not included.
                result.HSN_Entity = purchases.GroupBy(g => new { HSNCode = g.HSNCode ?? "", g.Unit })
                    .Select(s => new GSTR2_HSN_Entity
                    {
                        HSNCode = s.Key.HSNCode,
                        ProductName = s.First().ProductName,
                        Unit = s.Key.Unit,
                        TotalQuantity = s.Sum(m => m.Quantity),
                        TaxableValue = s.Sum(m => m.TaxableValue),
                        IGSTValue = s.Sum(m => m.IGST),
                        CGSTValue = s.Sum(m => m.CGST),
                        SGSTValue = s.Sum(m => m.SGST),
                        CessAmount = s.Sum(m => m.Cess),
                        TotalValue = s.Sum(m => m.TaxableValue + m.IGST + m.CGST + m.SGST + m.Cess)
                    }).OrderBy(o => o.HSNCode).ToList();
                // Each section is a new list and stays empty when no line qualifies.
                return result;
            }
        }
    }
}

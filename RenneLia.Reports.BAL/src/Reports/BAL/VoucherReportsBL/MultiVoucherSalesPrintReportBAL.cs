/*
 * Builds print records for a batch of sales invoices of the current business and year. It first
 * lists invoice headers in a date range for the user to pick from, then returns the chosen
 * invoices with their product lines and a tax summary per rate. Both public methods pass a filter
 * to one private builder. The builder runs a header query, optionally runs a second query for the
 * lines of exactly those headers, and then joins the two in memory while the data context opened
 * by InitDataEntity is still alive. When a bill has no stored GST split, the amounts are derived
 * from the line TaxAmount by the same rule at both levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.Reports.BAL.VoucherReportsBL
{
    /// <summary>
    /// Sales invoices of the current business and year for printing several in one batch. The
    /// VoucherId of each print record is the sales invoice id.
    /// </summary>
    public class MultiVoucherSalesPrintReportBAL : ReportBaseClass, IMultiVoucherPrintReportBAL
    {
        /// <summary>
        /// Hands the user, business and year to the base class; the BusinessId and YearId that
        /// scope every query below are read from there.
        /// </summary>
        public MultiVoucherSalesPrintReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// The invoices dated in the inclusive range, headers only, for the user to pick from.
        /// </summary>
        public List<MultiVoucherPrintEntity> GetSelectRecords(DateTime startDate, DateTime endDate)
        {
            // Both bounds are inclusive. Passing false skips the line query, so these records
            // carry only header fields, TotalDiscountAmount is just the bill discount, and
            // Products and Taxes are left unset.
            return GetRecords(w => w.InvoiceDate >= startDate && w.InvoiceDate <= endDate, false);
        }

        /// <summary>
        /// The invoices asked for, each with its product lines and a tax summary per rate.
        /// </summary>
        public List<MultiVoucherPrintEntity> GetPrintRecords(List<Guid> voucherIds)
        {
            // A null list is treated as empty, so no invoice matches and an empty list comes back
            // instead of an exception.
            var ids = voucherIds ?? new List<Guid>();
            // Records come back in invoice date and sequence order, not in the order of
            // voucherIds. An id given twice still yields one record, and ids outside the current
            // business and year are dropped by the scope filter.
            return GetRecords(w => ids.Contains(w.SalesId), true);
        }

        /// <summary>
        /// The filter is an expression, so it becomes part of the database query rather than
        /// running in memory. withLines decides whether product lines are loaded and whether
        /// Products and Taxes are filled.
        /// </summary>
        private List<MultiVoucherPrintEntity> GetRecords(System.Linq.Expressions.Expression<Func<RenneLia.DAL.ReportData.ReportEntities.Sale, bool>> filter, bool withLines)
        {
            // Every query below is materialized with ToList inside this block, because the data
            // context is disposed when the block ends.
            using (InitDataEntity())
            {
                // The business and year scope is applied before the caller's filter, so neither
                // public method can return another business's or year's invoices. AccountName uses
                // the sale address's CashName unless it is null or empty, otherwise the account's
                // name. The state objects are fetched as their own fields of this query, and the
                // build step reads them from there. IsInterstate is true only when
                // IsIntrastateSales is true, and null counts as false. With no split stored, a
                // line TaxAmount of 18 gives CGST 9 and SGST 9 when the flag is false, or IGST 18
                // when it is true. Stored totals win whenever they are not null.
                var sales = DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.YearId == YearId).Where(filter)
                    .Select(s => new
                    {
                        s.SalesId,
                        s.VoucherTypeId,
                        s.VoucherType.VoucherTypeName,
                        s.InvoiceNumber,
                        s.InvoiceDate,
                        s.SequenceNumber,
                        AccountName = s.SalesAccountAddress != null && s.SalesAccountAddress.CashName != null && s.SalesAccountAddress.CashName != "" ? s.SalesAccountAddress.CashName : s.Account.AccountName,
                        Address = s.SalesAccountAddress,
                        AccountAddress = s.Account.AccountMailingAddress,
                        AddressState = s.SalesAccountAddress.State,
                        AccountState = s.Account.AccountMailingAddress.State,
                        AccountOption = s.Account.AccountOption,
                        IsInterstate = s.IsIntrastateSales.HasValue && s.IsIntrastateSales.Value,
                        s.LineItemTotal,
                        // Bills saved with only the lines' TaxAmount: halved into CGST and SGST, or all IGST across states.
                        CGSTTotal = s.CGSTTotal ?? s.SalesLineItems.Sum(l => l.CGSTAmount ?? (s.IsIntrastateSales == true ? 0 : l.TaxAmount / 2)),
                        SGSTTotal = s.SGSTTotal ?? s.SalesLineItems.Sum(l => l.SGSTAmount ?? (s.IsIntrastateSales == true ? 0 : l.TaxAmount / 2)),
                        IGSTTotal = s.IGSTTotal ?? s.SalesLineItems.Sum(l => l.IGSTTaxAmount ?? (s.IsIntrastateSales == true ? l.TaxAmount : 0)),
                        s.ExpensesCGSTTotal,
                        s.ExpensesSGSTTotal,
                        s.ExpensesIGSTTotal,
                        s.ExpensesTotal,
                        s.FixChargeTotalAmount,
                        s.ChargePerQtyTotalAmount,
                        s.BillDiscount,
                        s.RoundOffAmount,
                        s.GrandTotal
                    }).ToList();

                // Ids of the invoices just loaded, so that the lines of exactly these invoices are
                // fetched in one query rather than one query per invoice.
                var salesIds = sales.Select(s => s.SalesId).ToList();
                // Missing line splits are resolved by the same rule as the header fallbacks. With
                // withLines false, lines stays null, which the build step reads as having no
                // products.
                var lines = withLines
                    ? DataEntity.SalesLineItems.Where(w => salesIds.Contains(w.SalesId))
                        .Select(l => new
                        {
                            l.SalesId,
                            l.SerialNumber,
                            l.ProductBatch.ProductId,
                            l.ProductBatch.Product.ProductName,
                            l.ProductBatch.Product.Alias,
                            l.ProductBatch.Product.HSNCode,
                            l.AdditionalDescription,
                            l.ProductBatch.BatchNumber,
                            UnitName = l.Unit != null ? l.Unit.UnitName : "",
                            QuantityFormat = l.ProductBatch.Product.ProductOption != null ? l.ProductBatch.Product.ProductOption.QuantityFormat : "",
                            l.ProductBatch.ExpDate,
                            l.Quantity,
                            l.Deal,
                            l.SalesRate,
                            l.MRP,
                            l.TaxableValue,
                            CGSTAmount = l.CGSTAmount ?? (l.Sale.IsIntrastateSales == true ? 0 : l.TaxAmount / 2),
                            SGSTAmount = l.SGSTAmount ?? (l.Sale.IsIntrastateSales == true ? 0 : l.TaxAmount / 2),
                            IGSTTaxAmount = l.IGSTTaxAmount ?? (l.Sale.IsIntrastateSales == true ? l.TaxAmount : 0),
                            l.Tax,
                            l.TaxAmount,
                            l.Discount1,
                            l.Discount1Amount,
                            l.Discount2Amount,
                            l.LineItemAmount
                        }).ToList()
                    : null;

                // Sorting is done in memory on the loaded headers: by invoice date, then by
                // SequenceNumber for bills dated the same day.
                return sales.OrderBy(o => o.InvoiceDate).ThenBy(o => o.SequenceNumber).Select(s =>
                {
                    // Each invoice takes its own lines from the loaded set, sorted by
                    // SerialNumber. This order drives both the product numbering and the tax
                    // summary.
                    var saleLines = lines != null ? lines.Where(w => w.SalesId == s.SalesId).OrderBy(o => o.SerialNumber).ToList() : null;
                    // The sale's own address is chosen as a whole over the account's mailing
                    // address. If the sale has an address whose State is null, the state prints
                    // blank and does not fall back to the account's state.
                    var state = s.Address != null ? s.AddressState : s.AccountState;
                    // Address, licence and PAN fields follow the same choice, with an empty string
                    // when neither address exists. The tax, VAT and CST numbers fall back to the
                    // account's option record instead of the mailing address. Missing amounts
                    // become 0, so TotalTaxAmount is a plain sum of the six GST figures: CGST 9,
                    // SGST 9, expense CGST 1.5 and expense SGST 1.5 give 21. TotalDiscountAmount
                    // adds both discount amounts of every line to the bill discount.
                    var entity = new MultiVoucherPrintEntity
                    {
                        VoucherId = s.SalesId,
                        VoucherTypeId = s.VoucherTypeId,
                        VoucherType = s.VoucherTypeName,
                        VoucherNumber = s.InvoiceNumber,
                        VoucherDate = s.InvoiceDate,
                        AccountName = s.AccountName,
                        Address1 = s.Address != null ? s.Address.Address1 : s.AccountAddress != null ? s.AccountAddress.Address1 : "",
                        Address2 = s.Address != null ? s.Address.Address2 : s.AccountAddress != null ? s.AccountAddress.Address2 : "",
                        City = s.Address != null ? s.Address.City : s.AccountAddress != null ? s.AccountAddress.City : "",
                        PinCode = s.Address != null ? s.Address.PinCode : s.AccountAddress != null ? s.AccountAddress.PinCode : "",
                        Phone = s.Address != null ? s.Address.Phone1 : s.AccountAddress != null ? s.AccountAddress.Phone1 : "",
                        State = state != null ? state.StateName : "",
                        StateCode = state != null ? state.Code : "",
                        TaxNumber = s.Address != null ? s.Address.LstVatNumber : s.AccountOption != null ? s.AccountOption.LstVATNo : "",
                        Licence1 = s.Address != null ? s.Address.License1 : s.AccountAddress != null ? s.AccountAddress.License1 : "",
                        Licence2 = s.Address != null ? s.Address.License2 : s.AccountAddress != null ? s.AccountAddress.License2 : "",
                        CustomerPANNumber = s.Address != null ? s.Address.PanITNumber : s.AccountAddress != null ? s.AccountAddress.PanITNumber : "",
                        CustomerVATNumber = s.Address != null ? s.Address.LstVatNumber : s.AccountOption != null ? s.AccountOption.LstVATNo : "",
                        CustomerCSTNumber = s.Address != null ? s.Address.CSTNumber : s.AccountOption != null ? s.AccountOption.CSTNo : "",
                        IsInterstate = s.IsInterstate,
                        BasicAmount = s.LineItemTotal,
                        CGSTAmount = s.CGSTTotal ?? 0,
                        SGSTAmount = s.SGSTTotal ?? 0,
                        IGSTAmount = s.IGSTTotal ?? 0,
                        ExpensesCGSTAmount = s.ExpensesCGSTTotal ?? 0,
                        ExpensesSGSTAmount = s.ExpensesSGSTTotal ?? 0,
                        ExpensesIGSTAmount = s.ExpensesIGSTTotal ?? 0,
                        TotalExpenses = s.ExpensesTotal ?? 0,
                        OtherCharges = s.FixChargeTotalAmount + s.ChargePerQtyTotalAmount,
                        TotalTaxAmount = (s.CGSTTotal ?? 0) + (s.SGSTTotal ?? 0) + (s.IGSTTotal ?? 0)
                            + (s.ExpensesCGSTTotal ?? 0) + (s.ExpensesSGSTTotal ?? 0) + (s.ExpensesIGSTTotal ?? 0),
                        TotalDiscountAmount = (s.BillDiscount ?? 0) + (saleLines != null ? saleLines.Sum(m => (m.Discount1Amount ?? 0) + (m.Discount2Amount ?? 0)) : 0),
                        RoundOff = s.RoundOffAmount ?? 0,
                        NetAmount = s.GrandTotal
                    };
                    // Runs only when lines were loaded. An invoice without lines then gets empty
                    // Products and Taxes lists rather than null ones.
                    if (saleLines != null)
                    {
                        // SeuenceNumber renumbers the sorted lines from 1 without gaps, so serial
                        // numbers 2, 5 and 9 print as 1, 2 and 3. DiscountAmount joins both
                        // discount amounts, while DiscountPercentage shows only Discount1.
                        entity.Products = saleLines.Select((l, index) => new MultiVoucherProductPrintEntity
                        {
                            VoucherId = s.SalesId,
                            SeuenceNumber = index + 1,
                            ProductId = l.ProductId,
                            ProductName = l.ProductName,
                            ProductCode = l.Alias,
                            HSNCode = l.HSNCode,
                            Description = l.AdditionalDescription,
                            BatchNumber = l.BatchNumber,
                            Unit = l.UnitName,
                            QuantityFormat = l.QuantityFormat,
                            ExpDate = l.ExpDate,
                            Quantity = l.Quantity,
                            Deal = l.Deal,
                            Rate = l.SalesRate,
                            MRP = l.MRP,
                            AssessValue = l.TaxableValue,
                            CGSTAmount = l.CGSTAmount ?? 0,
                            SGSTAmount = l.SGSTAmount ?? 0,
                            IGSTAmount = l.IGSTTaxAmount ?? 0,
                            TaxPercentage = l.Tax ?? 0,
                            TaxAmount = l.TaxAmount ?? 0,
                            DiscountPercentage = l.Discount1 ?? 0,
                            DiscountAmount = (l.Discount1Amount ?? 0) + (l.Discount2Amount ?? 0),
                            Amount = l.LineItemAmount
                        }).ToList();
                        // Lines are grouped by tax rate, with a null rate counted as 0, and listed
                        // from the lowest rate up. For example, two lines at one rate with taxable
                        // values 100 and 200 and GST of 12 and 24 give AssessValue 300 and
                        // TaxAmount 36. The label pairs IGST or GST, chosen by IsInterstate, with
                        // the rate.
                        entity.Taxes = saleLines.GroupBy(g => g.Tax ?? 0).OrderBy(o => o.Key)
                            .Select(t => new MultiVoucherTaxPrintEntity
                            {
                                VoucherId = s.SalesId,
                                Description = string.Format("{0} @ {1}%", s.IsInterstate ? "IGST" : "GST", t.Key),
                                TaxPercentage = t.Key,
                                AssessValue = t.Sum(m => m.TaxableValue),
                                TaxAmount = t.Sum(m => (m.CGSTAmount ?? 0) + (m.SGSTAmount ?? 0) + (m.IGSTTaxAmount ?? 0))
                            }).ToList();
                    }
                    return entity;
                }).ToList();
            }
        }
    }
}

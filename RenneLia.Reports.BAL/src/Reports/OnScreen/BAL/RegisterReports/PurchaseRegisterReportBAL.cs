/*
 * Produces the purchase register of the current business and year for an inclusive invoice date
 * range, in two shapes. One is a two-level list of invoice rows with their product lines nested
 * beneath; the other is a flat list with one row per invoice. Each method runs a single query
 * inside the data context from InitDataEntity, materializes the projected columns, then sorts by
 * invoice date and SerialNumber and builds the report rows in memory. Supplier dealer type and
 * state come from the purchase's own address when it has them, otherwise from the account. Every
 * GST column is computed by GstSplit from the stored split, TaxAmount and the interstate flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.RegisterEntity;

namespace RenneLia.Reports.OnScreen.BAL
{
    /// <summary>
    /// Purchase register of the current business and year, by invoice date within an inclusive
    /// range: with the product lines under each invoice, or one line per invoice.
    /// </summary>
    public class PurchaseRegisterReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Passes the user, business and year to the base class, which supplies the BusinessId and
        /// YearId both queries filter on.
        /// </summary>
        public PurchaseRegisterReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// One parent row per purchase invoice (the supplier and the invoice totals) whose children
        /// are the invoice's product lines.
        /// </summary>
        public ReadOnlyCollection<PurchaseRegisterEntity> GetPurchaseRegister(DateTime startDate, DateTime endDate)
        {
            // The context lives only for this block, so every row, nested lists included, is fully
            // built before it is disposed.
            using (InitDataEntity())
            {
                // Lines are projected as a nested collection of the same query, so invoices and
                // their lines load together. IsInterstate is true only when IsIntrastatePurchase
                // is true, and null reads as false. DealerType falls back step by step: first the
                // purchase address's dealer type, then the account option's, then an empty string.
                // An address without a dealer type does not stop this fallback. StateName follows
                // the same chain through the purchase address and the account's mailing address.
                var purchases = DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.InvoiceDate >= startDate && w.InvoiceDate <= endDate)
                    .Select(s => new
                    {
                        s.PurchaseId,
                        s.VoucherId,
                        s.VoucherTypeId,
                        s.VoucherType.VoucherTypeName,
                        s.InvoiceDate,
                        s.InvoiceNumber,
                        s.SerialNumber,
                        s.Account.AccountName,
                        s.LineItemTotal,
                        s.BillDiscount,
                        s.IGSTTotal,
                        s.CGSTTotal,
                        s.SGSTTotal,
                        s.TaxAmount,
                        s.TaxRoundOffValue,
                        s.ExpensesTotal,
                        s.GrandTotal,
                        IsInterstate = s.IsIntrastatePurchase.HasValue && s.IsIntrastatePurchase.Value,
                        DealerType = s.PurchaseAccountAddress != null && s.PurchaseAccountAddress.TaxDealerType != null ? s.PurchaseAccountAddress.TaxDealerType.TypeName
                            : s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null ? s.Account.AccountOption.TaxDealerType.TypeName : "",
                        StateName = s.PurchaseAccountAddress != null && s.PurchaseAccountAddress.State != null ? s.PurchaseAccountAddress.State.StateName
                            : s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null ? s.Account.AccountMailingAddress.State.StateName : "",
                        Lines = s.PurchaseLineItems.Select(l => new
                        {
                            l.SerialNumber,
                            l.ProductBatch.Product.ProductName,
                            l.ProductBatch.Product.HSNCode,
                            l.Quantity,
                            l.PurchaseRate,
                            l.MRP,
                            l.Discount1,
                            l.Discount1Amount,
                            l.Discount2Amount,
                            l.Tax,
                            l.IGSTTaxAmount,
                            l.CGSTAmount,
                            l.SGSTAmount,
                            l.TaxAmount,
                            l.Tax2Amount,
                            l.TotalAmount
                        })
                    }).ToList();

                // Rows are sorted after loading, by invoice date and then SerialNumber. A parent
                // row holds the supplier name in ProductOrAccountName, only the bill discount as
                // DiscountAmount, and GrandTotal as Amount. Product columns such as HSNCode and
                // Quantity stay unset on it, as do CESS and BasicAmount. Each tax column passes
                // the stored invoice total, the invoice TaxAmount and the flag to GstSplit. Child
                // rows, in SerialNumber order, repeat the invoice's ids, type, date, number, flag,
                // dealer type and state. Their DiscountAmount adds both discount amounts, so 5 and
                // 2.5 give 7.5. CESS is Tax2Amount or 0. GstSplit receives each line's own amounts
                // with the invoice's flag.
                var register = purchases.OrderBy(o => o.InvoiceDate).ThenBy(o => o.SerialNumber).Select(s => new PurchaseRegisterEntity
                {
                    IsParent = true,
                    PurchaseId = s.PurchaseId,
                    VoucherId = s.VoucherId,
                    VoucheTypeId = s.VoucherTypeId,
                    VoucherType = s.VoucherTypeName,
                    InvoiceDate = s.InvoiceDate,
                    InvoiceNumber = s.InvoiceNumber,
                    ProductOrAccountName = s.AccountName,
                    DiscountAmount = s.BillDiscount ?? 0,
                    IGST = GstSplit.IGST(s.IGSTTotal, s.TaxAmount, s.IsInterstate),
                    CGST = GstSplit.Half(s.CGSTTotal, s.TaxAmount, s.IsInterstate),
                    SGST = GstSplit.Half(s.SGSTTotal, s.TaxAmount, s.IsInterstate),
                    TaxRoundOff = s.TaxRoundOffValue,
                    Freight = s.ExpensesTotal ?? 0,
                    Amount = s.GrandTotal,
                    IsInterstate = s.IsInterstate,
                    DealerType = s.DealerType,
                    StateName = s.StateName,
                    PurchaseRelorraDorroducts = s.Lines.OrderBy(o => o.SerialNumber).Select(l => new PurchaseRegisterEntity
                    {
                        IsParent = false,
                        PurchaseId = s.PurchaseId,
                        VoucherId = s.VoucherId,
                        VoucheTypeId = s.VoucherTypeId,
                        VoucherType = s.VoucherTypeName,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        ProductOrAccountName = l.ProductName,
                        HSNCode = l.HSNCode,
                        Quantity = l.Quantity,
                        PurchaseRate = l.PurchaseRate,
                        MRP = l.MRP,
                        DiscountPercentage = l.Discount1,
                        DiscountAmount = (l.Discount1Amount ?? 0) + (l.Discount2Amount ?? 0),
                        Tax = l.Tax,
                        IGST = GstSplit.IGST(l.IGSTTaxAmount, l.TaxAmount, s.IsInterstate),
                        CGST = GstSplit.Half(l.CGSTAmount, l.TaxAmount, s.IsInterstate),
                        SGST = GstSplit.Half(l.SGSTAmount, l.TaxAmount, s.IsInterstate),
                        CESS = l.Tax2Amount ?? 0,
                        Amount = l.TotalAmount,
                        IsInterstate = s.IsInterstate,
                        DealerType = s.DealerType,
                        StateName = s.StateName
                    }).ToList()
                }).ToList();
                // Wrapped so that callers cannot add or remove invoice rows; the child lists built
                // with ToList are not wrapped.
                return new ReadOnlyCollection<PurchaseRegisterEntity>(register);
            }
        }

        /// <summary>
        /// One row per invoice with its basic amount, discount, tax and expense totals.
        /// </summary>
        public List<PurchaseRegisterWOItemEntity> GetPurchaseRegisterWOItem(DateTime startDate, DateTime endDate)
        {
            // The query and ToList run while the context is open. Sorting and row building
            // afterwards work on the loaded objects.
            using (InitDataEntity())
            {
                // Cess sums the lines' Tax2Amount in the database. With no lines, or only null
                // values, the sum comes back null and the row shows 0. TaxNumber takes the
                // purchase address's LstVatNumber whenever that address exists, even if the number
                // is null, and uses the account option's LstVATNo only when there is no address.
                // Unlike the parent rows of the nested register, these rows carry BasicAmount from
                // LineItemTotal, CESS and RoundOff. Dealer type, state and the GST columns follow
                // the same rules as there.
                return DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.InvoiceDate >= startDate && w.InvoiceDate <= endDate)
                    .Select(s => new
                    {
                        s.PurchaseId,
                        s.VoucherId,
                        s.VoucherTypeId,
                        s.VoucherType.VoucherTypeName,
                        s.InvoiceDate,
                        s.InvoiceNumber,
                        s.SerialNumber,
                        s.Account.AccountName,
                        s.LineItemTotal,
                        s.BillDiscount,
                        s.IGSTTotal,
                        s.CGSTTotal,
                        s.SGSTTotal,
                        s.TaxAmount,
                        s.TaxRoundOffValue,
                        s.ExpensesTotal,
                        s.RoundOff,
                        s.GrandTotal,
                        Cess = s.PurchaseLineItems.Select(l => l.Tax2Amount).Sum(),
                        IsInterstate = s.IsIntrastatePurchase.HasValue && s.IsIntrastatePurchase.Value,
                        DealerType = s.PurchaseAccountAddress != null && s.PurchaseAccountAddress.TaxDealerType != null ? s.PurchaseAccountAddress.TaxDealerType.TypeName
                            : s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null ? s.Account.AccountOption.TaxDealerType.TypeName : "",
                        StateName = s.PurchaseAccountAddress != null && s.PurchaseAccountAddress.State != null ? s.PurchaseAccountAddress.State.StateName
                            : s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null ? s.Account.AccountMailingAddress.State.StateName : "",
                        TaxNumber = s.PurchaseAccountAddress != null ? s.PurchaseAccountAddress.LstVatNumber : s.Account.AccountOption != null ? s.Account.AccountOption.LstVATNo : ""
                    }).ToList()
                    .OrderBy(o => o.InvoiceDate).ThenBy(o => o.SerialNumber)
                    .Select(s => new PurchaseRegisterWOItemEntity
                    {
                        PurchaseId = s.PurchaseId,
                        VoucherId = s.VoucherId,
                        VoucherTypeId = s.VoucherTypeId,
                        VoucherType = s.VoucherTypeName,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        AccountName = s.AccountName,
                        BasicAmount = s.LineItemTotal,
                        DiscountAmount = s.BillDiscount ?? 0,
                        IGST = GstSplit.IGST(s.IGSTTotal, s.TaxAmount, s.IsInterstate),
                        CGST = GstSplit.Half(s.CGSTTotal, s.TaxAmount, s.IsInterstate),
                        SGST = GstSplit.Half(s.SGSTTotal, s.TaxAmount, s.IsInterstate),
                        TaxRoundOff = s.TaxRoundOffValue,
                        CESS = s.Cess ?? 0,
                        Freight = s.ExpensesTotal ?? 0,
                        RoundOff = s.RoundOff ?? 0,
                        Amount = s.GrandTotal,
                        IsInterstate = s.IsInterstate,
                        DealerType = s.DealerType,
                        StateName = s.StateName,
                        TaxOrGSTINNumber = s.TaxNumber
                    }).ToList();
            }
        }
    }
}

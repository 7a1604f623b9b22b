/*
 * Lists the sales returns of the current business and year whose invoice date falls in the range,
 * as register rows. The filter and a flat projection run in the database. The rows are then sorted
 * in memory by invoice date and sequence number and mapped to entities. GstSplit fills the GST
 * columns where the return has no stored split. Dealer type, state and tax number come from the
 * return's own address when it has one, and otherwise from the account.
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
    /// Sales return register of the current business and year, one line per return voucher, by
    /// date within an inclusive range.
    /// </summary>
    public class SalesReturnRegisterReportBAL : ReportBaseClass
    {
        /// <summary>
        /// The three ids go to ReportBaseClass, and the query below reads BusinessId and YearId
        /// from it to limit the rows to one business and year.
        /// </summary>
        public SalesReturnRegisterReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// One row per invoice with its basic amount, discount, tax and expense totals.
        /// </summary>
        public List<SalesReturnRegisterWOItemEntity> GetSalesReturnRegisterWOItem(DateTime startDate, DateTime endDate)
        {
            // The projection's ToList runs inside this block, so the database read finishes before
            // the context is disposed. The sorting and mapping after it work on the loaded list,
            // which lets them call GstSplit.
            using (InitDataEntity())
            {
                // Both date bounds are inclusive, and ThenBy on SequenceNumber orders returns of
                // the same day. A missing IsInterstate counts as intra-state, and a return with no
                // lines gives a null tax sum, which is taken as zero. Example: LineItemTotal 1180
                // with line tax 180 and no stored split gives BasicAmount 1000. Intra-state that
                // is CGST 90 and SGST 90; inter-state it is IGST 180.
                return DataEntity.SalesReturns.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.InvoiceDate >= startDate && w.InvoiceDate <= endDate)
                    .Select(s => new
                    {
                        s.SalesReturnId,
                        s.VoucherId,
                        s.VoucherTypeId,
                        s.VoucherType.VoucherTypeName,
                        s.InvoiceDate,
                        s.InvoiceNumber,
                        s.SequenceNumber,
                        s.Account.AccountName,
                        s.LineItemTotal,
                        s.BillDiscount,
                        s.IGSTTotal,
                        s.CGSTTotal,
                        s.SGSTTotal,
                        // The return's lines carry its tax; its LineItemTotal includes it.
                        TaxAmount = s.SalesReturnLineItems.Sum(l => l.TaxAmount),
                        s.RoundOffAmount,
                        s.GrandTotal,
                                                IsInterstate = s.IsInterstate.HasValue && s.IsInterstate.Value,
                        DealerType = s.SalesReturnAccountAddress != null && s.SalesReturnAccountAddress.TaxDealerType != null ? s.SalesReturnAccountAddress.TaxDealerType.TypeName
                            : s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null ? s.Account.AccountOption.TaxDealerType.TypeName : "",
                        StateName = s.SalesReturnAccountAddress != null && s.SalesReturnAccountAddress.State != null ? s.SalesReturnAccountAddress.State.StateName
                            : s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null ? s.Account.AccountMailingAddress.State.StateName : "",
                        TaxNumber = s.SalesReturnAccountAddress != null ? s.SalesReturnAccountAddress.LstVatNumber : s.Account.AccountOption != null ? s.Account.AccountOption.LstVATNo : ""
                    }).ToList()
                    .OrderBy(o => o.InvoiceDate).ThenBy(o => o.SequenceNumber)
                    .Select(s => new SalesReturnRegisterWOItemEntity
                    {
                        SalesId = s.SalesReturnId,
                        VoucherId = s.VoucherId,
                        VoucherTypeId = s.VoucherTypeId,
                        VoucherType = s.VoucherTypeName,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        AccountName = s.AccountName,
                        BasicAmount = s.LineItemTotal - (s.TaxAmount ?? 0),
                        DiscountAmount = s.BillDiscount ?? 0,
                        IGST = GstSplit.IGST(s.IGSTTotal, s.TaxAmount, s.IsInterstate),
                        CGST = GstSplit.Half(s.CGSTTotal, s.TaxAmount, s.IsInterstate),
                        SGST = GstSplit.Half(s.SGSTTotal, s.TaxAmount, s.IsInterstate),
                                                                                                RoundOff = s.RoundOffAmount ?? 0,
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

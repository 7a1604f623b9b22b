/*
 * Declares two ways to fetch multi-voucher print records: by a list of voucher ids, or by a start
 * and end date.
 */
#region NameSpaces
using System;
using System.Collections.Generic;

using RenneLia.Vouchers.InventoryEntities;
#endregion

namespace RenneLia.Reports.BAL.VoucherReportsBL
{
    public interface IMultiVoucherPrintReportBAL
    {
        List<MultiVoucherPrintEntity> GetPrintRecords(List<Guid> voucherIds);

        List<MultiVoucherPrintEntity> GetSelectRecords(DateTime startDate, DateTime endDate);
    }
}

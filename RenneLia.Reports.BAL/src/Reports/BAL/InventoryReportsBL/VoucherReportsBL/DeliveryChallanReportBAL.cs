/*
 * Reads the delivery challans of one business and year within a date range and flattens each into
 * a DeliveryChallanListEntity that carries the account and voucher type names. The constructor
 * hands the three ids to ReportBaseClass, whose BusinessId and YearId scope the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL
{
  public  class DeliveryChallanReportBAL:ReportBaseClass
    {
      public DeliveryChallanReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
      public List<DeliveryChallanListEntity> GetAllChallans(DateTime startDate,DateTime endDate)
      {
        // ToList runs the query inside this block, before the value returned by InitDataEntity is
        // disposed.
        using (InitDataEntity())
        {
          // Both date bounds are inclusive, so a startDate after endDate returns an empty list;
          // rows sort by voucher type name, then newest challan first.
          return DataEntity.DeliveryChallans.Where(w => w.BusinessId == BusinessId && w.YearId ==YearId && w.ChallanDate>= startDate && w.ChallanDate <= endDate)
          .Select(s => new DeliveryChallanListEntity {
              AccountName = s.Account.AccountName,
              ChallanDate=s.ChallanDate,
              ChallanNumber = s.ChallanNumber,
              Narration = s.Narration,
              NetAmount = s.GrandTotal,
              ChallanId = s.ChallanId,
              VoucherType = s.VoucherType.VoucherTypeName
            }).OrderBy(o => o.VoucherType).ThenByDescending(o => o.ChallanDate).ToList();
        }
      }
    }
}

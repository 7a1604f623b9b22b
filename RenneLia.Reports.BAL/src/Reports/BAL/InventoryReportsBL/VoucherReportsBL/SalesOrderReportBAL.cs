/*
 * Reads the sales orders of the current business and year with order dates in a range. It projects
 * each order into a SalesOrderListEntity carrying customer name, status, due date and ids, scoped
 * by ReportBaseClass's BusinessId and YearId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL
{
  public  class SalesOrderReportBAL:ReportBaseClass
    {
      public SalesOrderReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
      public List<SalesOrderListEntity> GetAllSalesOrder(DateTime startDate,DateTime endDate)
      {
        using (InitDataEntity())
        {
          // Both date bounds are inclusive, so an inverted range gives an empty list; results run
          // oldest order date first.
          return DataEntity.SalesOrders.Where(w => w.BusinessId == BusinessId && w.YearId ==YearId && w.OrderDate>= startDate && w.OrderDate <= endDate)
          .Select(s => new SalesOrderListEntity {
              CustomerName = s.Account.AccountName,
              OrderDate=s.OrderDate,
              OrderNumber = s.OrderNumber,
              Narration = s.Narration,
              OrderValue = s.OrderValue,
              OrderId = s.OrderId,
              StatusName = s.OrderStatu.StatusName,
              DueDate= s.DueDate,
              CustomerId= s.CustomerId,
              StatusId= s.StatusId
            }).OrderBy(o => o.OrderDate).ToList();
        }
      }

    }
}

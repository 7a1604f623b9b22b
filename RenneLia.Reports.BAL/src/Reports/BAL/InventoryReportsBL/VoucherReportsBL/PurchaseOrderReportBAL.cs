/*
 * Reads the purchase orders of the current business and year whose order date lies in a range. It
 * projects each order into a PurchaseOrderListEntity with supplier name, status name, due date,
 * tax total and ids, scoped by the BusinessId and YearId that the constructor passes to
 * ReportBaseClass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL
{
  public  class PurchaseOrderReportBAL:ReportBaseClass
    {
      public PurchaseOrderReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
      public List<PurchaseOrderListEntity> GetAllPurchaseOrder(DateTime startDate,DateTime endDate)
      {
        using (InitDataEntity())
        {
          // Both date bounds are inclusive, and an inverted range yields an empty list; results
          // run oldest order date first, with no grouping by voucher type.
          return DataEntity.PurchaseOrders.Where(w => w.BusinessId == BusinessId && w.YearId ==YearId && w.OrderDate>= startDate && w.OrderDate <= endDate)
          .Select(s => new PurchaseOrderListEntity {
              SupplierName = s.Account.AccountName,
              OrderDate=s.OrderDate,
              OrderNumber = s.OrderNumber,
              Narration = s.Narration,
              OrderValue = s.OrderValue,
              OrderId = s.OrderId,
              StatusName = s.OrderStatu.StatusName,
              DueDate= s.DueDate,
              TaxTotal= s.TaxTotal,
              SupplierId= s.SupplierId,
              StatusId= s.StatusId
          }).OrderBy(o => o.OrderDate).ToList();
        }
      }

    }
}

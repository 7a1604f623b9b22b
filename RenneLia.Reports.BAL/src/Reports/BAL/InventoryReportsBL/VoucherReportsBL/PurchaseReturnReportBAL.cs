/*
 * Lists the purchase returns of the current business and year whose return date lies in a range,
 * mapping ReturnDate and ReturnNumber into the entity's InvoiceDate and InvoiceNumber. Dealer
 * type, state and GST number come only from the account's option and mailing address; the return's
 * own address supplies just the ship state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL
{
  public  class PurchaseReturnReportBAL:ReportBaseClass
    {
      public PurchaseReturnReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
      public List<PurchaseReturnListEntity> GetAllPurchaseReturns(DateTime startDate,DateTime endDate)
      {
        using (InitDataEntity())
        {
          // Date bounds are inclusive. Sorting on InvoiceDate orders by return date, newest first
          // within each voucher type.
          return DataEntity.PurchaseReturns.Where(w => w.BusinessId == BusinessId && w.YearId ==YearId && w.ReturnDate>= startDate && w.ReturnDate <= endDate)
          .Select(s => new PurchaseReturnListEntity {
              AccountName = s.Account.AccountName,
              InvoiceDate=s.ReturnDate,
              InvoiceNumber = s.ReturnNumber,
              Narration = s.Narration,
              NetAmount = s.GrandTotal,
              PurchaseReturnId = s.PurchaseRetId,
              VoucherType = s.VoucherType.VoucherTypeName,

              DealerType = (s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null)
             ? s.Account.AccountOption.TaxDealerType.TypeName : "",
              StateName = (s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null)
                 ? s.Account.AccountMailingAddress.State.StateName : "",
              ShipStateName = (s.PurchaseReturnAccountAddress != null && s.PurchaseReturnAccountAddress.ShipState != null)
                  ? s.PurchaseReturnAccountAddress.ShipState.StateName : "",
              IsInterState = s.IsInterstate.HasValue && s.IsInterstate.Value ? "Yes" : "No",
              GSTTaxNumber = s.Account.AccountOption != null ? s.Account.AccountOption.LstVATNo : ""
          }).OrderBy(o => o.VoucherType).ThenByDescending(o => o.InvoiceDate).ToList();
        }
      }
    }
}

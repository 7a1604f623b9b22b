/*
 * Lists the purchase invoices of the current business and year within an invoice-date range as
 * PurchaseListEntity rows, adding tax columns for dealer type, state, ship state, GST number and
 * the interstate and reverse-charge flags. Those columns prefer the purchase's own
 * PurchaseAccountAddress and fall back to the account's option and mailing address only when that
 * address is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL
{
  public  class PurchaseReportBAL:ReportBaseClass
    {
      public PurchaseReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
      public List<PurchaseListEntity> GetAllPurchase(DateTime startDate,DateTime endDate)
      {
        using (InitDataEntity())
        {
          return DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && w.YearId ==YearId && w.InvoiceDate>= startDate && w.InvoiceDate <= endDate)
          .Select(s => new PurchaseListEntity {
              AccountName = s.Account.AccountName,
              InvoiceDate=s.InvoiceDate,
              InvoiceNumber = s.InvoiceNumber,
              Narration = s.Narration,
              NetAmount = s.GrandTotal,
              PurchaseId = s.PurchaseId,
              VoucherType = s.VoucherType.VoucherTypeName,
              DealerType= (s.PurchaseAccountAddress !=null && s.PurchaseAccountAddress.TaxDealerType != null)? s.PurchaseAccountAddress.TaxDealerType.TypeName
              : (s.PurchaseAccountAddress !=null && s.PurchaseAccountAddress.TaxDealerType == null)?""
              : (s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null) ? s.Account.AccountOption.TaxDealerType.TypeName : "",
              
              StateName= (s.PurchaseAccountAddress != null && s.PurchaseAccountAddress.State != null) ? s.PurchaseAccountAddress.State.StateName
              : (s.PurchaseAccountAddress != null && s.PurchaseAccountAddress.State == null) ? ""
              : (s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null)
                 ? s.Account.AccountMailingAddress.State.StateName : "" ,
              IsInterState = s.IsIntrastatePurchase.HasValue && s.IsIntrastatePurchase.Value ? "Yes" : "No",
              IsReverseCharge = s.IsReverseChargable.HasValue && s.IsReverseChargable.Value ? "Yes" : "No",
              GSTTaxNumber = s.PurchaseAccountAddress != null ? s.PurchaseAccountAddress.LstVatNumber : s.Account.AccountOption != null ? s.Account.AccountOption.LstVATNo : "",
              ShipStateName = (s.PurchaseAccountAddress != null && s.PurchaseAccountAddress.ShipState != null) ? s.PurchaseAccountAddress.ShipState.StateName : ""
            }).OrderBy(o => o.VoucherType).ThenByDescending(o => o.InvoiceDate).ToList();
        }
      }
    }
}

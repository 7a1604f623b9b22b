/*
 * Lists the sales returns of the current business and year within an invoice-date range as
 * SalesReturnListEntity rows with tax columns. Each tax column falls back to the account whenever
 * the return's own SalesReturnAccountAddress lacks that specific value, not only when the address
 * is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL
{
  public  class SalesReturnReportBAL:ReportBaseClass
    {
      public SalesReturnReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
      public List<SalesReturnListEntity> GetAllSalesReturn(DateTime startDate,DateTime endDate)
      {
        using (InitDataEntity())
        {
          // Date bounds are inclusive; rows sort by voucher type name, then newest first.
          return DataEntity.SalesReturns.Where(w => w.BusinessId == BusinessId && w.YearId ==YearId && w.InvoiceDate>= startDate && w.InvoiceDate <= endDate)
          .Select(s => new SalesReturnListEntity {
              AccountName = s.Account.AccountName,
              InvoiceDate=s.InvoiceDate,
              InvoiceNumber = s.InvoiceNumber,
              Narration = s.Narration,
              NetAmount = s.GrandTotal,
              SalesReturnId = s.SalesReturnId,
              VoucherType = s.VoucherType.VoucherTypeName,
              DealerType= (s.SalesReturnAccountAddress != null && s.SalesReturnAccountAddress.TaxDealerType != null)? s.SalesReturnAccountAddress.TaxDealerType.TypeName 
              : (s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null) ? s.Account.AccountOption.TaxDealerType.TypeName : "",
              StateName= (s.SalesReturnAccountAddress != null && s.SalesReturnAccountAddress.State != null) ? s.SalesReturnAccountAddress.State.StateName 
                  : (s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null) ? s.Account.AccountMailingAddress.State.StateName : "" ,
              GSTTaxNumber= s.SalesReturnAccountAddress!=null && !string.IsNullOrEmpty(s.SalesReturnAccountAddress.LstVatNumber) ? s.SalesReturnAccountAddress.LstVatNumber : s.Account.AccountOption!=null ? s.Account.AccountOption.LstVATNo : "" ,
              ShipStateName=(s.SalesReturnAccountAddress != null && s.SalesReturnAccountAddress.ShipState != null)? s.SalesReturnAccountAddress.ShipState.StateName : "",
              IsInterState = s.IsInterstate.HasValue && s.IsInterstate.Value ? "Yes" : "No"

            }).OrderBy(o => o.VoucherType).ThenByDescending(o => o.InvoiceDate).ToList();
        }
      }
    }
}

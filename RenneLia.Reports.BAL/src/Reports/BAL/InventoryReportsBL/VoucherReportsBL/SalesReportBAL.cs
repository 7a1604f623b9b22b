/*
 * Lists the sales invoices of the current business and year within an invoice-date range as
 * SalesListEntity rows with tax columns. Dealer type, state and GST number prefer the sale's own
 * SalesAccountAddress and fall back to the account's option or mailing address only when that
 * address is missing; ship state comes from the address alone.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Enums;
using RenneLia.Reports.Entities.ListReportEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL
{
  public  class SalesReportBAL:ReportBaseClass
    {
      public SalesReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
      public List<SalesListEntity> GetAllSales(DateTime startDate,DateTime endDate)
      {
        using (InitDataEntity())
        {
          return DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.YearId ==YearId && w.InvoiceDate>= startDate && w.InvoiceDate <= endDate)
                     .Select(s => new SalesListEntity
                     {
                       AccountName = s.Account.AccountName,
                       InvoiceDate = s.InvoiceDate,
                       InvoiceNumber = s.InvoiceNumber,
                       Narration = s.Narration,
                       NetAmount = s.GrandTotal,
                       SalesId = s.SalesId,
                       SequenceNumber = s.SequenceNumber,
                       VoucherType = s.VoucherType.VoucherTypeName,
                       DealerType = (s.SalesAccountAddress != null && s.SalesAccountAddress.TaxDealerType != null) ? s.SalesAccountAddress.TaxDealerType.TypeName
                      : (s.SalesAccountAddress != null && s.SalesAccountAddress.TaxDealerType == null) ? ""
                      : (s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null) ? s.Account.AccountOption.TaxDealerType.TypeName : "",
                       IsInterState = s.IsIntrastateSales.HasValue && s.IsIntrastateSales.Value ? "Yes" : "No",
                       GSTTaxNumber = s.SalesAccountAddress != null ? s.SalesAccountAddress.LstVatNumber : s.Account.AccountOption != null ? s.Account.AccountOption.LstVATNo : "",
                       StateName = (s.SalesAccountAddress!=null && s.SalesAccountAddress.State!=null)? s.SalesAccountAddress.State.StateName
                       : (s.SalesAccountAddress != null && s.SalesAccountAddress.State == null) ? ""
                       : (s.Account.AccountMailingAddress !=null && s.Account.AccountMailingAddress.State != null) ? s.Account.AccountMailingAddress.State.StateName : "",
                       ShipStateName = (s.SalesAccountAddress != null && s.SalesAccountAddress.ShipState != null) ? s.SalesAccountAddress.ShipState.StateName : ""
                     }).OrderBy(o => o.VoucherType).ThenByDescending(o => o.InvoiceDate).ThenBy(t => t.SequenceNumber).ToList();
        }
      }
    }
}

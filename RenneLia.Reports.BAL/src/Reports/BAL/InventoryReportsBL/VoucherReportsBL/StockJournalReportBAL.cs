/*
 * Returns every stock journal of the current business and year, with no date filter, as
 * StockJournalListEntity rows ordered oldest Dated first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL
{
  public  class StockJournalReportBAL:ReportBaseClass
    {
      public StockJournalReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
      public List<StockJournalListEntity> GetAllStockJournal()
      {
        using (InitDataEntity())
        {
          // ToList runs the query before the value from InitDataEntity is disposed at the end of
          // the using block, so callers receive loaded rows.
          return DataEntity.StockJournals.Where(w => w.BusinessId == BusinessId && w.YearId ==YearId)
          .Select(s => new StockJournalListEntity {
              Dated = s.Dated,
              JournalId =s.StockJournalId,
              Narration = s.Narration,
              RefNumber = s.ReferenceNumber,
              VoucherNumber = s.VoucherNumber,
          }).OrderBy(o => o.Dated).ToList();
        }
      }
    }
}

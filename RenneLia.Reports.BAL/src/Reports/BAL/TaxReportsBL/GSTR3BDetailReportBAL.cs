/*
 * Builds on ReportBaseClass with the user, business and year ids, and offers a monthly summary
 * query and a detail query, each taking a section and a date range.
 */
using System;
using System.Collections.Generic;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.TaxEntity.GSTDetailEntity;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    public class GSTR3BDetailReportBAL : ReportBaseClass
    {
        public GSTR3BDetailReportBAL(Guid userId, Guid businessId, Guid yearId) :
            base(userId, businessId, yearId)
        {

        }

        public List<GSTR3BMonthSummaryEntity> GetGSTR3BMonthlySummary(GSTR3BSectionEnum sectionEnum, DateTime startDate, DateTime endDate)
        {
            // Returns null for every section and date range, so callers must null-check before
            // iterating.
            return null;
        }

        public List<GSTR3BInvoiceDetailEntity> GetGSTR3BDetail(GSTR3BSectionEnum sectionEnum, DateTime startDate, DateTime endDate)
        {
            // Unlike the summary, this always gives a fresh empty list, never null.
            return new List<GSTR3BInvoiceDetailEntity>();
        }

        /// <summary>
        /// Values are explicit and skip 3, so integer casts must use these numbers rather than
        /// declaration order.
        /// </summary>
        public enum GSTR3BSectionEnum
        {
            Section3_1 = 1,
            Section3_2 = 2,
            Section4 = 4,
            Section5 = 5,
            Section5_1 = 6
        }

    }
}

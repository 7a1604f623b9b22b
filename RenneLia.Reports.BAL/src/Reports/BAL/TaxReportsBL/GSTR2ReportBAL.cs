/*
 * Part of a report class built on ReportBaseClass; its constructor only forwards the user,
 * business and year IDs.
 */
using RenneLia.BusinessLayer;
using System;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    public partial class GSTR2ReportBAL:ReportBaseClass
    {
        public GSTR2ReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {

        }
    }
}

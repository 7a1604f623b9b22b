/*
 * Part of a partial report class whose only member passes user, business and year identifiers to
 * its base.
 */
using System;
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using FastMapper;

namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        /// <summary>
        /// The body is empty, so this part adds no setup beyond the base constructor.
        /// </summary>
        public TaxComputationReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {

        }
    }
}

using System;
using RenneLia.BusinessLayer;
using RenneLia.DataEntities;
using RenneLia.Enums;
using RenneLia.Master.Entities;
using RenneLia.Report.Entities.ReportEntity;
using RenneLia.Reports.Entities.UIEntitities.ReportEntities.TaxReportsEntity.TaxComputation;
using RenneLia.Reports.BAL.BaseClasses;
using RenneLia.Reports.DataAccessLayer.TaxReportsDAL.TaxComputationDAL;
using FastMapper;
using RenneLia.DataAccessLayer.Masters;

namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Only forwards the user, business and year ids to ReportBaseClass; this partial class
        /// adds no setup of its own, so any scoping by those ids happens in the base.
        /// </summary>
        public TaxComputationReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {

        }
    }
}

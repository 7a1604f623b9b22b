/*
 * Looks up the stored template for one sub-menu and copies its columns into a
 * CustomReportTemplateEntity. The constructor hands the user, business and year ids to the base
 * class. Each lookup opens the base class's data context through InitDataEntity and disposes it
 * when the lookup ends.
 */
using System;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.CustomReportEntity;

namespace RenneLia.Reports.OnScreen.BAL.CustomReports
{
    public class CustomReportBAL : ReportBaseClass
    {
        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomReportBAL"/> class.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="businessId">The business id.</param>
        /// <param name="yearId">The year id.</param>
        public CustomReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }
        #endregion

        #region Methods
        #region Custom Report
        /// <summary>
        /// Returns null when no template has this sub-menu id. SingleOrDefault throws
        /// InvalidOperationException when two or more rows share the id.
        /// </summary>
        public CustomReportTemplateEntity GetCustomReport(int subMenuId)
        {
            // The query has to run before this block ends, because leaving the block disposes the
            // context; SingleOrDefault makes it run here.
            using (InitDataEntity())
            {
                return (from w in DataEntity.CustomReportTemplates
                        where w.SubMenuId == subMenuId
                        select new CustomReportTemplateEntity
                        {
                            BusinessTypeId = w.BusinessTypeId,
                            ReportId = w.ReportId,
                            IsActive = w.IsActive,
                            RdlcXML = w.RdlcXML,
                            ReportName = w.ReportName,
                            ReportParameters = w.ReportParameters,
                            SubMenuId = w.SubMenuId
                        }).SingleOrDefault();
            }
        }
        #endregion
        #endregion
    }
}

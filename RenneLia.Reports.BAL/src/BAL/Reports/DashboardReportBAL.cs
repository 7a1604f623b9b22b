/*
 * Holds part of a dashboard report class whose constructor passes user, business and year
 * identifiers to the shared report base.
 */
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities;
using System;
using System.Data.SqlClient;

namespace RenneLia.BAL.Reports
{ 
    public partial class DashboardReportBAL: BusinessLayer.ReportBaseClass
    {
        /// <summary>
        /// The base constructor receives the identifiers in the same order, and nothing here checks
        /// them for empty values.
        /// </summary>
        public DashboardReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
    }
}

/*
 * Declares a day book report class whose construction hands user, business and year identifiers to
 * ReportBaseClass.
 */
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities;
using RenneLia.DAL.ReportData;
using RenneLia.DAL.SqlHelperDAL;
using System;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Master.Account.Entities;
using RenneLia.Enums;

namespace RenneLia.BAL.Reports
{
    public partial class DayBookReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Forwards all three identifiers unchanged to the base constructor and does no other work.
        /// </summary>
        public DayBookReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }
    }
}

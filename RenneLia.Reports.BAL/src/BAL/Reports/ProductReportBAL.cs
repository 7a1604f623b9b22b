/*
 * Declares one part of a product report class whose constructor hands its user, business and year
 * identifiers unchanged to ReportBaseClass.
 */
using System;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities;
using RenneLia.DAL.SqlHelperDAL;
namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL : ReportBaseClass
    {
        public ProductReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }
    }

}

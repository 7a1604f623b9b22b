using System;
using RenneLia.BusinessLayer;
using RenneLia.Enums;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    /// <summary>
    /// BAL class to call business layer methods to 
    /// provide functionality for GSTR1 filing report
    /// </summary>
    public partial class GSTR1ReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GSTR1ReportBAL(Guid userId, Guid businessId, Guid yearId) :
            base(userId, businessId, yearId)
        {
        }
    }
}

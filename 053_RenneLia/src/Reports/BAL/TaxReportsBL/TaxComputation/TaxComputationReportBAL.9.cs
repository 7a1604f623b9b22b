namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    using RenneLia.BusinessLayer;

    public partial class TaxComputationReportBAL : ReportBaseClass
    {
    }

}

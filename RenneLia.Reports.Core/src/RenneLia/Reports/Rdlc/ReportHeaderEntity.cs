namespace RenneLia.Reports.Rdlc
{
    using System;

    /// <summary>
    /// The single business and title row every report gets as data set DataSetReportHeader.
    /// </summary>
    public class ReportHeaderEntity
    {
        public string ReportTitle { get; set; }

        public string BusinessName { get; set; }

        public string BusinessAddress1 { get; set; }

        public string BusinessAddress2 { get; set; }

        public string BusinessCity { get; set; }

        public string BusinessState { get; set; }

        public string BusinessEmail { get; set; }

        public string BusinessPhone1 { get; set; }

        public string BusinessPhone2 { get; set; }

        public string FinancialYear { get; set; }
    }
}

/*
 * Carries one custom report definition: ids for the report, business type and submenu, a report
 * name, a parameter string, the RDLC layout held as XML text, and an active flag.
 */
using System;

namespace RenneLia.Reports.Entities.CustomReportEntity
{
    public class CustomReportTemplateEntity
    {
        public Int32 ReportId { get; set; }
        public Int16 BusinessTypeId { get; set; }
        public Int32 SubMenuId { get; set; }
        public string ReportName { get; set; }
        public string ReportParameters { get; set; }
        public string RdlcXML { get; set; }

        public bool IsActive { get; set; }
    }
}

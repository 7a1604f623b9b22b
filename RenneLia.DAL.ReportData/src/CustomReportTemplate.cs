/*
 * Stores a named report definition as raw RdlcXML plus a ReportParameters string, keyed by an int
 * ReportId and linked to a business type and sub-menu, with an IsActive switch.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    public class CustomReportTemplate
    {
        public int ReportId { get; set; }
        public short BusinessTypeId { get; set; }
        public int SubMenuId { get; set; }
        public string ReportName { get; set; }
        public string ReportParameters { get; set; }
        public string RdlcXML { get; set; }
        public bool IsActive { get; set; }
    }
}

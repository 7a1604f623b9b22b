/*
 * Holds one named query string with its QueryId and the TemplateId it carries.
 */
using System;

namespace ReportBuilder.Entities
{
    public class VoucherPrintQueryEntity
    {
        #region properties

        public Guid QueryId { get; set; }
        public Guid TemplateId { get; set; }
        public string QueryName { get; set; }
        public string Query { get; set; }

        #endregion
    }
}

/*
 * Stores one report definition keyed by ReportId: name, headings and description, paper, margins
 * and print options, a SqlQuery string, and flags for active, landscape and system-defined
 * templates. Its column and parameter rows hang off it as two child collections that refer back
 * through their own ReportId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class ReportTemplate
    {
        /// <summary>
        /// Starts both child collections as empty sets, so fields and parameters can be added to a
        /// new template without a null check.
        /// </summary>
        public ReportTemplate()
        {
            this.ReportFields = new HashSet<ReportField>();
            this.ReportParameters = new HashSet<ReportParameter>();
        }
    
        public System.Guid ReportId { get; set; }
        public string ReportName { get; set; }
        public string Heading { get; set; }
        public string SubHeading { get; set; }
        public string LongDescription { get; set; }
        public short PaperId { get; set; }
        public int LeftMargin { get; set; }
        public int TopMargin { get; set; }
        public bool PrintColumnLines { get; set; }
        public bool PrintDateTime { get; set; }
        public bool PrintPageNumber { get; set; }
        public bool RepeatHeaderOnPage { get; set; }
        public string SqlQuery { get; set; }
        public bool IsActive { get; set; }
        public bool IsLandscape { get; set; }
        public bool IsSystemDefined { get; set; }
        public Nullable<int> SystemDefinedId { get; set; }
    
        public virtual ICollection<ReportField> ReportFields { get; set; }
        public virtual ICollection<ReportParameter> ReportParameters { get; set; }
    }
}

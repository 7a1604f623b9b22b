/*
 * Describes a report definition: page layout, header and footer options, a query string, its
 * columns and parameters, and a DataSet. The constructor fills in layout defaults, copies the
 * business name and financial year from GlobalVariables, and seeds four hidden parameters whose
 * defaults are placeholder strings, so every new template starts with those parameters before any
 * others are added. The ComponentModel attributes decide which properties a property editor shows
 * and how; ids, the query string and the collections are hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using RenneLia.Common;

namespace ReportBuilder.Entities
{
    public class ReportTemplateEntity
    {
        #region default const

        /// <summary>
        /// Margins start at 20, paper at A4FullPage, page numbers and header repeat on, printed
        /// date and time off, and IsActive on; PrintColumnLines, IsLandscape and IsSystemDefined
        /// stay false.
        /// </summary>
        public ReportTemplateEntity()
        {
            this.LeftMargin = 20;
            this.TopMargin = 20;
            this.PaperSizeEnum = ReportPaperSizeEnum.A4FullPage;
            this.RepeatHeaderOnPage = true;
            this.PrintDateTime = false;
            this.PrintPageNumber = true;
            this.IsActive = true;

            // Both collections are created here so the Add calls below and any caller can append
            // without a null check; assigning a new collection later discards the seeded
            // parameters.
            this.ReportParameters = new List<ReportParameterEntity>();
            this.ReportFields = new List<ReportFieldEntity>();

            // These are read once at construction, so a later change to GlobalVariables does not
            // reach templates that already exist unless the properties are set again.
            this.BusinessName = GlobalVariables.BusinessName;
            this.FinancialYear = GlobalVariables.FinancialYear;

            ReportParameterEntity _reportParameterEntity = new ReportParameterEntity();

            // The seeded parameters are added in this order: @BusinessId, @YearId, @YearStartDate,
            // @YearEndDate. Each allows null, is hidden from the UI, has an empty query, takes its
            // default from a {@GLOBAL!...} placeholder string, and keeps Sequence at 0; the two id
            // parameters share DataTypeId 5 and the two date parameters share DataTypeId 2.
            _reportParameterEntity = new ReportParameterEntity();
            _reportParameterEntity.AllowNull = true;
            _reportParameterEntity.DafaultValue = "{@GLOBAL!BUSINESSID}";
            _reportParameterEntity.DataTypeId = 5;
            _reportParameterEntity.DisplayOnUI = false;
            _reportParameterEntity.ParameterName = "@BusinessId";
            _reportParameterEntity.Query = string.Empty;
            this.ReportParameters.Add(_reportParameterEntity);

            _reportParameterEntity = new ReportParameterEntity();
            _reportParameterEntity.AllowNull = true;
            _reportParameterEntity.DafaultValue = "{@GLOBAL!YEARID}";
            _reportParameterEntity.DataTypeId = 5;
            _reportParameterEntity.DisplayOnUI = false;
            _reportParameterEntity.ParameterName = "@YearId";
            _reportParameterEntity.Query = string.Empty;
            this.ReportParameters.Add(_reportParameterEntity);

            _reportParameterEntity = new ReportParameterEntity();
            _reportParameterEntity.AllowNull = true;
            _reportParameterEntity.DafaultValue = "{@GLOBAL!YEARSTARTDATE}";
            _reportParameterEntity.DataTypeId = 2;
            _reportParameterEntity.DisplayOnUI = false;
            _reportParameterEntity.ParameterName = "@YearStartDate";
            _reportParameterEntity.Query = string.Empty;
            this.ReportParameters.Add(_reportParameterEntity);

            _reportParameterEntity = new ReportParameterEntity();
            _reportParameterEntity.AllowNull = true;
            _reportParameterEntity.DafaultValue = "{@GLOBAL!YEARENDDATE}";
            _reportParameterEntity.DataTypeId = 2;
            _reportParameterEntity.DisplayOnUI = false;
            _reportParameterEntity.ParameterName = "@YearEndDate";
            _reportParameterEntity.Query = string.Empty;
            this.ReportParameters.Add(_reportParameterEntity);


        }

        #endregion

        #region properties

        [Browsable(false)]
        public Guid ReportId { get; set; }
        [Browsable(false)]
        public Guid BusinessId { get; set; }
        [Browsable(false)]
        public string ReportName { get; set; }
        [Browsable(false)]
        public string Heading { get; set; }
        [Browsable(false)]
        public string SubHeading { get; set; }
        [Browsable(false)]
        public string LongDescription { get; set; }
        /// <summary>
        /// Shown but read-only in the editor; their values come from the constructor.
        /// </summary>
        [Browsable(true), ReadOnly(true), DisplayName("Business Name")]
        public string BusinessName { get; set; }
        [Browsable(true), ReadOnly(true), DisplayName("Financial Year Range")]
        public string FinancialYear { get; set; }
        [Browsable(true), ReadOnly(false), Description("Select paper size"), Category("Report"), DisplayName("Paper Size")]
        public ReportPaperSizeEnum PaperSizeEnum { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set true if current date and time should be printed in report footer"), Category("Footer"), DisplayName("Print DateTime")]
        public bool PrintDateTime { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set true if page number should be printed in report footer"), Category("Footer"), DisplayName("Print Page Number")]
        public bool PrintPageNumber { get; set; }
        [Browsable(true), ReadOnly(false), Description("Print header on each page"), Category("Header"), DisplayName("Repeat Header On Page")]
        public bool RepeatHeaderOnPage { get; set; }
        [Browsable(false)]
        public string SqlQuery { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set left margin of report"), Category("Report"), DisplayName("Left Margin")]
        public int LeftMargin { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set top margin of report"), Category("Report"), DisplayName("Top Margin")]
        public int TopMargin { get; set; }
        [Browsable(false), ReadOnly(false), Description("Print vertical line to seperate column"), Category("Body"), DisplayName("Print Column Lines")]
        public bool PrintColumnLines { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set visibility"), Category("Report"), DisplayName("Is Active")]
        public bool IsActive { get; set; }
        /// <summary>
        /// Shown read-only and not set by the constructor, so it stays false unless code sets it.
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("Report")]
        public bool IsSystemDefined { get; set; }
        [Browsable(true), ReadOnly(false), Category("Report"),Description("if want paper orientation as landscape"), DisplayName("Print In Landscape")]
        public bool IsLandscape { get; set; }
        [Browsable(false)]
        public int? SystemDefinedId { get; set; }
        /// <summary>
        /// ReportFields is a List while ReportParameters is typed as ICollection, so parameters
        /// cannot be indexed without a cast or conversion.
        /// </summary>
        [Browsable(false)]
        public List<ReportFieldEntity> ReportFields { get; set; }
        [Browsable(false)]
        public ICollection<ReportParameterEntity> ReportParameters { get; set; }
        [Browsable(false)]
        public DataSet ReportData { get; set; }

        #endregion
    }
}

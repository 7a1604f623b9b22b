/*
 * Describes one report column and how it is shown, grouped and totalled. The System.ComponentModel
 * attributes are honoured by property editors such as the WinForms PropertyGrid: Browsable(false)
 * hides FieldId, ReportId and OrderBy, ReadOnly(true) locks FieldName in the editor while code can
 * still set it, and Category, DisplayName and Description give each row its group, label and help
 * text.
 */
using System;
using System.ComponentModel;

namespace ReportBuilder.Entities
{
    public class ReportFieldEntity
    {
        #region default const
       

        /// <summary>
        /// DisplayOnReport starts true so a new field is visible; every other bool starts false,
        /// and Width and DisplayOrder start at 0.
        /// </summary>
        public ReportFieldEntity()
        {
            this.DisplayOnReport = true;
        }

        #endregion

        #region properties

        [Browsable(false)]
        public Guid FieldId { get; set; }
        [Browsable(false)]
        public Guid ReportId { get; set; }
        [Browsable(true), ReadOnly(true), Description("Field name"), Category("Column"), DisplayName("Field Name")]
        public string FieldName { get; set; }
        [Browsable(true), ReadOnly(false), Description("Display caption"), Category("Column"), DisplayName("Display Caption")]
        public string DisplayCaption { get; set; }
        [Browsable(true), ReadOnly(false), Description("Mark true if grouping should be added"), Category("Group"), DisplayName("Group Records")]
        public bool GroupBy { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set aggregation function"), Category("Total"), DisplayName("Aggregation Function")]
        public GrounByTypeEnum AggregationTypeEnum { get; set; }
        [Browsable(true), ReadOnly(false), Description("Show total for group, page and report"), Category("Total"), DisplayName("Show Total")]
        public bool ShowTotal { get; set; }
        /// <summary>
        /// OrderBy is hidden from the editor despite its other attributes, so it can only be
        /// changed from code.
        /// </summary>
        [Browsable(false), ReadOnly(false), Description("If ordering on this field is required"), Category("Column"), DisplayName("Order By")]
        public bool OrderBy { get; set; }
        [Browsable(true), ReadOnly(false), Description("Format e.g. 0.00 or dd-MMM-yyyy"), Category("Column"), DisplayName("Format")]
        public string Format { get; set; }
        [Browsable(true), ReadOnly(false), Description("Column width"), Category("Column"), DisplayName("Width")]
        public int Width { get; set; }
        [Browsable(true), ReadOnly(false), Description("Bold font"), Category("Column"), DisplayName("IsBold")]
        public bool IsBold { get; set; }
        /// <summary>
        /// The editor shows this property under the label "Visibile", not under the name
        /// DisplayOnReport.
        /// </summary>
        [Browsable(true), ReadOnly(false), Description("Mark false to hide column display"), Category("Column"), DisplayName("Visibile")]
        public bool DisplayOnReport { get; set; }
        [Browsable(true), ReadOnly(false), Description("Sequence to display column"), Category("Column"), DisplayName("Display Order")]
        public short DisplayOrder { get; set; }
        [Browsable(true), ReadOnly(false), Description("Text alignment"), Category("Column"), DisplayName("Is Text Right Align")]
        public bool IsRightAlign { get; set; }

        #endregion

    }
}

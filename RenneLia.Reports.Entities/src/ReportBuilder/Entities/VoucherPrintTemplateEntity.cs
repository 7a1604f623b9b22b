/*
 * Describes a voucher print layout: margins, page, header and footer sizes, body lines per page,
 * an active flag, and the queries and objects it holds. The constructor sets defaults and creates
 * both lists so callers can add queries and objects right away. The ComponentModel attributes show
 * the layout numbers in a property editor under the Margin, Size and Report categories, while the
 * ids, name and lists stay hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RenneLia.Common;

namespace ReportBuilder.Entities
{
    public class VoucherPrintTemplateEntity
    {
        #region default const

        /// <summary>
        /// Only LeftMargin and TopMargin get 20; RightMargin, BottomMargin, PageWidth, PageHeight,
        /// HeaderHeight, FooterHeight and BodyLinesPerPage stay 0 until set.
        /// </summary>
        public VoucherPrintTemplateEntity()
        {
            this.LeftMargin = 20;
            this.TopMargin = 20;
            this.IsActive = true;
            this.Queries = new List<VoucherPrintQueryEntity>();
            this.Objects = new List<VoucherPrintObjectsEntity>();
        }

        #endregion

        #region properties

        [Browsable(false)]
        public Guid TemplateId { get; set; }
        /// <summary>
        /// Like the ids and name around it, VoucherTypeId is hidden from the editor and can only be
        /// set from code.
        /// </summary>
        [Browsable(false)]
        public short VoucherTypeId { get; set; }
        [Browsable(false)]
        public Guid BusinessId { get; set; }
        [Browsable(false)]
        public string TemplateName { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set left margin of report"), Category("Margin"), DisplayName("Left Margin")]
        public int LeftMargin { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set right margin of report"), Category("Margin"), DisplayName("Right Margin")]
        public int RightMargin { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set top margin of report"), Category("Margin"), DisplayName("Top Margin")]
        public int TopMargin { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set bottom margin of report"), Category("Margin"), DisplayName("Bottom Margin")]
        public int BottomMargin { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set page width"), Category("Size"), DisplayName("Page Width")]
        public int PageWidth { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set page height"), Category("Size"), DisplayName("Page height")]
        public int PageHeight { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set page header height"), Category("Size"), DisplayName("Page header height")]
        public int HeaderHeight { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set page footer height"), Category("Size"), DisplayName("Page footer height")]
        public int FooterHeight { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set body lines per page"), Category("Report"), DisplayName("Body Lines Per Page")]
        public int BodyLinesPerPage { get; set; }
        [Browsable(true), ReadOnly(false), Description("Set visibility"), Category("Report"), DisplayName("Is Active")]
        public bool IsActive { get; set; }
        /// <summary>
        /// Queries and Objects are separate lists; each entry carries its own QueryId and
        /// TemplateId Guids.
        /// </summary>
        [Browsable(false)]
        public List<VoucherPrintQueryEntity> Queries { get; set; }
        [Browsable(false)]
        public List<VoucherPrintObjectsEntity> Objects { get; set; }

        #endregion
    }
}

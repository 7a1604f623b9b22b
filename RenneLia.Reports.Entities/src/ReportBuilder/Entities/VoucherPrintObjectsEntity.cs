/*
 * Holds one object of a voucher print template: its template and query ids, a query field name, X
 * and Y integers, grow, shrink, repeat and zero flags, and font, colour and visibility settings.
 * With no constructor, every bool starts false, IsVisible included.
 */
using System;

namespace ReportBuilder.Entities
{
    public class VoucherPrintObjectsEntity
    {
        #region properties

        public Guid ObjectId { get; set; }
        public Guid TemplateId { get; set; }
        public short ObjectType { get; set; }
        public Guid QueryId { get; set; }
        public string ObjectName { get; set; }
        public string QueryFieldName { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        public bool PrintRepeated { get; set; }
        public bool EmptyIfZero { get; set; }
        public string FontName { get; set; }
        public int FontSize { get; set; }
        public bool IsBold { get; set; }
        public bool IsUnderline { get; set; }
        public string Forecolor { get; set; }
        public bool IsVisible { get; set; }

        #endregion

    }
}

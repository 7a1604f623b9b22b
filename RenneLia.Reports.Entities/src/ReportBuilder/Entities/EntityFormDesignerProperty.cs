/*
 * Declares integer-backed enums for report design settings: grouping aggregate, text alignment,
 * column data type and paper size.
 */
using System;

namespace ReportBuilder.Entities
{
    public enum GrounByTypeEnum
    {
        /// <summary>
        /// Every member has an explicit value, and Min follows Sum at 3, not 2.
        /// </summary>
        None = 0,
        Sum = 1,
        Min = 3,
        Max = 4,
        Count = 5
    }

    public enum AlignmentEnum
    {
        Center = 1,
        Left = 2,
        Right = 3
    }

    public enum DataTypeEnum
    {
        String = 1,
        DateTime = 2,
        Decimal = 3,
        Integer = 4,
        Guid = 5,
        Boolean = 6
    }

    public enum ReportPaperSizeEnum
    {
        A4FullPage = 1,
        HalfPage = 2
    }
}

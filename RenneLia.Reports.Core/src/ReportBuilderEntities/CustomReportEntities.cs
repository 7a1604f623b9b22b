/*
 * Enumerations of report layout and data options: alignment, sort order, line style, image repeat,
 * scaling, source and MIME type, aggregate functions, and action type. None of them sets explicit
 * values, so members number from 0 in declaration order, and each enum's default is its first
 * member. Reordering members changes any stored numbers.
 */
namespace ReportBuilderEntities
{
    public enum ReportHorizantalAlign
    {
        Left,
        Right,
        Center,
        General,
        Default
    }

    public enum ReportSort
    {
        Ascending,
        Descending
    }

    public enum ReportStyle
    {
        Default,
        Dashed,
        Dotted,
        Double,
        Solid,
        None
    }

    public enum ReportVerticalAlign
    {
        Top,
        Middle,
        Bottom,
        Default
    }

    public enum ReportImageRepeat
    {
        Default,
        Repeat,
        RepeatX,
        RepeatY,
        Clip
    }

    public enum ReportImageScaling
    {
        AutoSize,
        Flip,
        FlipProportional,
        Clip
    }

    public enum ReportImageSource
    {
        External,
        Embedded,
        Database
    }

    public enum ReportImageMIMEType
    {
        Bitmap,
        JPEG,
        GIF,
        PNG,
        xPNG
    }

    public enum ReportFunctions
    {
        Avg,
        Count,
        Sum,
        Min,
        Max,
        Aggregate
    }

    public enum ReportActionType
    {
        None,
        HyperLink
    }
}

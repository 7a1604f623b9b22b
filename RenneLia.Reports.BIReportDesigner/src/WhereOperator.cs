/*
 * Lists six comparison operators, numbered one to six.
 */
namespace RenneLia.Reports.BIReportDesigner.Classes
{
    internal enum WhereOperator
    {
        /// <summary>
        /// Starting at 1 leaves the default value 0 unnamed.
        /// </summary>
        Equal = 1,
        GreaterThan = 2,
        LessThan = 3,
        GreaterThanOrEqual = 4,
        LessThanOrEqual = 5,
        NotEqual = 6
    }
}

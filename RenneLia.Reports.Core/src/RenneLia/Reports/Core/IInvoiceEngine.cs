/*
 * Contract for an object yielding a printable PrintDocument and its page count.
 */
using System.Drawing.Printing;

namespace RenneLia.Reports.Core
{
    public interface IInvoiceEngine
    {
        int GetPages { get; }
        PrintDocument GetDocument();
    }
}

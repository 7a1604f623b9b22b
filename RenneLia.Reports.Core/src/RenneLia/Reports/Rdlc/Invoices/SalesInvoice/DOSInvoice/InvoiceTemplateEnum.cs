/*
 * Header position choices numbered from 1, so default(InvoiceTemplateEnum) matches no member.
 */
namespace RenneLia.Reports.Rdlc.Invoices.SalesInvoice.DOSInvoice
{
    public enum InvoiceTemplateEnum
    {
        CenterHeader=1,
        LeftHeader=2,
        RightHeader=3
    }
}

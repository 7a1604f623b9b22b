/*
 * One named expense amount on an invoice, with an IsLess flag.
 */
namespace RenneLia.Reports.Core
{
    public class SalesInvoiceExpencesEntity
    {
        public string ExpenceName { get; set; }
        public bool IsLess { get; set; }
        public decimal ExpenceAmount { get; set; }
    }
}

namespace RenneLia.Reports.OrderInvoice
{
    using System;

    /// <summary>
    /// The single header row of a printed sales order or kitchen order ticket.
    /// </summary>
    public class SalesOrderPrintEntity
    {
        public string OrderNumber { get; set; }

        public DateTime OrderDate { get; set; }

        public string CustomerName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string CityState { get; set; }

        public string Phone { get; set; }

        public string TaxNumber { get; set; }

        public string Licence1 { get; set; }

        public string Licence2 { get; set; }

        public string TableNumber { get; set; }

        public string SalesManName { get; set; }

        public string Narration { get; set; }

        public string Terms { get; set; }

        public decimal GrossTotal { get; set; }

        public decimal ItemTaxTotal { get; set; }

        public decimal NetTotal { get; set; }

        public string BusinessName { get; set; }

        public string BusinessAddress1 { get; set; }

        public string BusinessAddress2 { get; set; }

        public string BusinessEmail { get; set; }

        public string BusinessPhone { get; set; }

        public string BusinessLicense1 { get; set; }

        public string BusinessLicense2 { get; set; }

        public string BusinessCST { get; set; }

        public string BusinessVAT { get; set; }

        public string BusinessTin { get; set; }

        public string BusinessPAN { get; set; }
    }
}

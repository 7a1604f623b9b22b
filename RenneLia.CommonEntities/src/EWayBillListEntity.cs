using System;

namespace RenneLia.CommonEntities
{
    /// <summary>
    /// This class will store eConsignment details from both Sales invoice and Sales Challan.
    /// We need base information for eWaybill as both challan and sales can contain eConsignment information.
    /// </summary>
    public class EWayBillListEntity
    {
        public string EWayBillNumber { get; set; }
        
        public DateTime? EWayBillDate { get; set; }
        
        public string TransactionType { get; set; }
        
        public string AccountName { get; set; }
        
        public DateTime InvoiceDate { get; set; }
        
        public string InvoiceNumber { get; set; }
        
        /// <summary>
        /// A raw short mode code.
        /// </summary>
        public short Mode { get; set; }
        
        public string Transporter { get; set; }
        
        public string DocumentNumber { get; set; }
        
        public Guid? SalesId { get; set; }

        public Guid? ChallanId { get; set; }

        /// <summary>
        /// Bill total of the sales invoice or challan listed.
        /// </summary>
        public decimal BillAmount { get; set; }

    }
}

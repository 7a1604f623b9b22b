/*
 * Pairs a business id and a parent voucher type id with a print confirmation type and a default
 * report file name, and links to the business configuration.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public class PrintConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public short ParentVoucherTypeId { get; set; }
        public short PrintConfirmationType { get; set; }
        public string DefaultReportFileName { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

/*
 * Receipt voucher settings for one business, linked to BusinessConfiguration: skip-date, CR/DR and
 * single-entry switches, plus nullable audit stamps that the caller must set.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class ReceiptVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool SkipDateInput { get; set; }
        public bool UseCRDR { get; set; }
        public bool SingleEntryMode { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

/*
 * Stores per-business receipt voucher settings as three flags, skipping date input, UseCRDR and
 * single-entry mode, along with audit fields and a link to the business configuration.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public partial class ReceiptVoucherConfiguration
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

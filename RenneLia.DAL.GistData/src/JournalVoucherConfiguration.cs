/*
 * Stores journal voucher options for a business as two flags with nullable creation and update
 * stamps, plus a reference to the business configuration. Both flags start false on a new
 * instance.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class JournalVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool SkipDateInput { get; set; }
        public bool UseCRDR { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

/*
 * Holds one business's contra voucher options, keyed by BusinessId alone: skipping date input,
 * Cr/Dr use, negative balance warnings and single entry mode.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class ContraVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool SkipDateInput { get; set; }
        public bool UseCRDR { get; set; }
        public bool WarnOnNegativeBalance { get; set; }
        public bool SingleEntryMode { get; set; }
        /// <summary>
        /// The audit fields are all nullable, so the created and updated times and users may each
        /// be missing.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

/*
 * Holds one business's contra voucher options: four plain bool switches for date input, CR/DR use,
 * negative-balance warnings and single-entry mode, plus nullable audit stamps and a reference back
 * to BusinessConfiguration.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class ContraVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool SkipDateInput { get; set; }
        public bool UseCRDR { get; set; }
        public bool WarnOnNegativeBalance { get; set; }
        public bool SingleEntryMode { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

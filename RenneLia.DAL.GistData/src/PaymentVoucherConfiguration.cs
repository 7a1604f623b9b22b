/*
 * Holds eight boolean payment voucher options for the business given by BusinessId, plus a
 * reference to its configuration. Each option starts false on a new instance until it is set.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class PaymentVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool SkipDateInput { get; set; }
        public bool SingleEntryMode { get; set; }
        public bool UseCRDR { get; set; }
        public bool WarnOnNegativeCash { get; set; }
        public bool NarrationWithEveryEntry { get; set; }
        public bool ConfirmChequePrint { get; set; }
        public bool BillWiseAdjustment { get; set; }
        public bool UsePaymentAsContra { get; set; }
        
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

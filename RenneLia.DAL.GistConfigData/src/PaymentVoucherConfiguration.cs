/*
 * Payment voucher settings for one business: eight boolean switches covering date input, entry
 * mode, CR/DR, negative-cash warning, narration, cheque print confirmation, bill-wise adjustment
 * and use as contra. The row is linked to BusinessConfiguration and, unlike the receipt and
 * journal settings, has no audit stamps.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class PaymentVoucherConfiguration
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

/*
 * Defines a voucher type for a business. It holds the prefix, suffix and start numbers for its
 * numbering, which kind of tax or excise invoice it is, and links to excise accounts and print
 * settings.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class VoucherType
    {
        public short VoucherTypeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string VoucherTypeName { get; set; }
        public string Prefix { get; set; }
        public string Sufix { get; set; }
        public long StartNumber { get; set; }
        public string EstimateMarkChar { get; set; }
        public long StartEstimateNumber { get; set; }
        /// <summary>
        /// ParentVoucherTypeId is non-nullable, so every row holds some parent value, and this
        /// class has no reference object for it.
        /// </summary>
        public short ParentVoucherTypeId { get; set; }
        public bool IsTaxInvoice { get; set; }
        public Nullable<short> TaxTypeId { get; set; }
        public Nullable<bool> IsExciseInvoice { get; set; }
        /// <summary>
        /// Three excise account ids sit beside three Account references, and nothing in this class
        /// says which reference goes with which id.
        /// </summary>
        public Nullable<System.Guid> ExciseAccountId { get; set; }
        public Nullable<System.Guid> ExciseCess1AccountId { get; set; }
        public Nullable<System.Guid> ExciseCess2AccountId { get; set; }
        public bool IsPOS { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual PrintVoucherConfiguration PrintVoucherConfiguration { get; set; }
    }
}

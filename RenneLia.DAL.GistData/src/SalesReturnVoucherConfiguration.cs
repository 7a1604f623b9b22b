/*
 * Holds settings for sales return vouchers tied to a business by BusinessId: optional switches,
 * default accounts for return, discount, round-off and tax, and whether the return account can be
 * chosen. Each Nullable<bool> has three states, so code reading one must decide what null means,
 * whereas EnableSalesReturnAccountSelection is a plain bool defaulting to false.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class SalesReturnVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public Nullable<bool> SkipDateInput { get; set; }
        public Nullable<bool> UseCRDR { get; set; }
        public Nullable<bool> WarnOnNegativeStock { get; set; }
        public Nullable<bool> AllowNegativeSaleStock { get; set; }
        public Nullable<bool> CantChangeSalePrice { get; set; }
        /// <summary>
        /// The return, discount and round-off defaults are required Guids, while the tax default
        /// may be null.
        /// </summary>
        public System.Guid DefaultSalesReturnAccountId { get; set; }
        public System.Guid DefaultDiscountAccountId { get; set; }
        public System.Guid DefaultRoundOffAccountId { get; set; }
        public Nullable<System.Guid> DefaultTaxAccountId { get; set; }
        public bool EnableSalesReturnAccountSelection { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}

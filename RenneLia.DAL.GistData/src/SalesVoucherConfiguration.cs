/*
 * Holds settings for sales vouchers tied to a business by BusinessId: optional switches, discount
 * and tax limits, default accounts, column and selection flags, card and cheque accounts, an
 * invoice report name and audit stamps. Nothing here enforces the limits or flags; they are stored
 * values for other code to read. Seven Account references sit beside several account ids, and the
 * class does not state which reference follows which id.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class SalesVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// Each Nullable&lt;bool&gt; switch can be true, false or null, so readers must pick a
        /// meaning for null, while the plain bool flags further down start as false.
        /// </summary>
        public Nullable<bool> SkipDateInput { get; set; }
        public Nullable<bool> UseCRDR { get; set; }
        public Nullable<bool> SeperateBuyerConsignee { get; set; }
        public Nullable<bool> AdditionalDescriptionForProduct { get; set; }
        public Nullable<bool> AdditionalDescriptionForAccount { get; set; }
        public Nullable<bool> ShowExportDetails { get; set; }
        public Nullable<bool> MarksContainerNumber { get; set; }
        public Nullable<bool> KindOfPackages { get; set; }
        public Nullable<bool> WarnOnNegativeStock { get; set; }
        public Nullable<bool> WarnOnLossSale { get; set; }
        public Nullable<bool> CantChangeSalePrice { get; set; }
        public Nullable<bool> CounterWiseSales { get; set; }
        /// <summary>
        /// Both limits are nullable, so a missing limit can be told apart from a limit of 0.
        /// </summary>
        public Nullable<decimal> MaxDiscountPercentage { get; set; }
        public Nullable<decimal> MaxTaxPercentage { get; set; }
        public System.Guid DefaultSalesAccountId { get; set; }
        public System.Guid DefaultDiscountAccountId { get; set; }
        public System.Guid DefaultRoundOffAccountId { get; set; }
        public Nullable<System.Guid> DefaultTaxAccountId { get; set; }
        public bool EnableSalesAccountSelection { get; set; }
        public bool EnableBrokerSelection { get; set; }
        public bool ShowTaxColumn { get; set; }
        public bool ShowDiscountColumn { get; set; }
        public bool ShowDoctor { get; set; }
        /// <summary>
        /// EnableCardCheque is separate from CardAccountId and ChequeAccountId, which may be null
        /// even when it is true; nothing here ties them together.
        /// </summary>
        public bool EnableCardCheque { get; set; }
        public Nullable<System.Guid> CardAccountId { get; set; }
        public Nullable<System.Guid> ChequeAccountId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public string InvoiceRdlcName { get; set; }
        public Nullable<bool> ShowTax2Column { get; set; }
        public Nullable<System.Guid> DefaultTax2AccountId { get; set; }
        public Nullable<bool> BackCalculation { get; set; }
        public Nullable<bool> ShowAddress { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Account Account5 { get; set; }
        public virtual Account Account6 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
